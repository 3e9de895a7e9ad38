/*
 * Runs the load action synchronously and returns only after it finishes.
 */
using System;

namespace ToolManager.Database.Services.DatabaseLoadHelper
{
    public class DatabaseLoadHelper: IDatabaseLoadHelper
    {
        public void Load(Action loadAction)
        {
            loadAction.Invoke();
        }
    }
}
