/*
 * Queues the load action on a thread-pool thread and returns at once, so the caller does not wait
 * for it to finish.
 */
using System;
using System.Threading;

namespace ToolManager.Database.Services.DatabaseLoadHelper
{
    public class ThreadedDatabaseLoadHelper: IDatabaseLoadHelper
    {
        public void Load(Action loadAction)
        {
            ThreadPool.QueueUserWorkItem((obj) =>
            {
                loadAction.Invoke();
            });
        }
    }
}
