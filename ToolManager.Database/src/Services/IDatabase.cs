/*
 * Provides the base open and close contract that both ISearchDatabase and IToolDatabase extend.
 * IsOpen has a public setter, so the flag can change without Open or Close being called.
 */
using System.Data.Entity.Core.Objects;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Models;
using ToolManager.Database.ViewModels;
using ToolManager.Database.Resources;
using System.Windows;
using ToolManager.Database.Services.DatabaseConnectionManagement;

namespace ToolManager.Database.Services
{
    public interface IDatabase
    {
        bool IsOpen { get; set; }
        void Open();
        void Close();
    }
}
