/*
 * Lets an eager-loading path be requested on any IQueryable: an Entity Framework ObjectQuery gets
 * ObjectQuery.Include, while any other source comes back unchanged, ignoring the path.
 */
using System.Data.Common;
using System.Data.SQLite;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace ToolManager.Database.Utilities
{
    public static class ObjectQueryExtensions
    {
        public static IQueryable<TEntity> Include<TEntity>(this IQueryable<TEntity> source, string path) 
        { 
            ObjectQuery<TEntity> objectQuery = source as ObjectQuery<TEntity>; 
            if (objectQuery == null)
            {
                return source;
            }
            return objectQuery.Include(path); 
        } 

    }
}
