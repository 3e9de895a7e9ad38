/*
 * Exposes manufacturers and tool grades as list properties. Each has add, delete and update
 * methods that take one entity and return nothing.
 */
using System.Collections.Generic;

using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services.UserCatalogDatabaseManager
{
    public interface IUserCatalogDatabaseManager
    {
        List<TlManufacturer> Manufacturers { get; }

        List<TlToolGrade> ToolGrades { get; }

        void AddManufacturer(TlManufacturer value);

        void DeleteManufacturer(TlManufacturer value);

        void UpdateManufacturer(TlManufacturer value);

        void AddToolGrade(TlToolGrade value);

        void DeleteToolGrade(TlToolGrade value);

        void UpdateToolGrade(TlToolGrade value);
    }
}
