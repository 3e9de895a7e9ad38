/*
 * Accepts the load work as an Action delegate; when and how it runs is left to the implementation.
 */
using System;

namespace ToolManager.Database.Services.DatabaseLoadHelper
{
    public interface IDatabaseLoadHelper
    {
        void Load(Action loadAction);
    }
}
