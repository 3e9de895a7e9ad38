/*
 * Adds write access on top of the readable connection, through Add and Delete overloads that each
 * return bool, plus SaveChanges, which returns an int. Tools, holders, assemblies, work materials
 * and cut parameters get single and set forms of both. Manufacturers and tool grades get single
 * Add and Delete only. Operation types, operation groups, tool materials and coolants get a single
 * Add only.
 */
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
    public interface IWriteableDatabaseConnection : IReadableDatabaseConnection
    {
        /// <summary>
        /// With this many Add and Delete overloads, passing a bare null literal is ambiguous and
        /// fails to compile. A typed variable picks its overload, and a List or array of one entity
        /// type picks that type's IEnumerable form.
        /// </summary>
        bool Add(TlToolMill entity);

        bool Add(System.Collections.Generic.IEnumerable<TlToolMill> entitySet);

        bool Delete(TlToolMill entity);

        bool Delete(System.Collections.Generic.IEnumerable<TlToolMill> entitySet);

        bool Add(TlHolder entity);

        bool Add(System.Collections.Generic.IEnumerable<TlHolder> entitySet);

        bool Delete(TlHolder entity);

        bool Delete(System.Collections.Generic.IEnumerable<TlHolder> entitySet);

        bool Add(TlAssembly entity);

        bool Add(System.Collections.Generic.IEnumerable<TlAssembly> entitySet);

        bool Delete(TlAssembly entity);

        bool Delete(System.Collections.Generic.IEnumerable<TlAssembly> entitySet);

        bool Add(TlWorkMaterial entity);

        bool Add(System.Collections.Generic.IEnumerable<TlWorkMaterial> entitySet);

        bool Delete(TlWorkMaterial entity);

        bool Delete(System.Collections.Generic.IEnumerable<TlWorkMaterial> entitySet);

        bool Add(TlCutParam entity);

        bool Add(System.Collections.Generic.IEnumerable<TlCutParam> entitySet);

        bool Delete(TlCutParam entity);

        bool Delete(System.Collections.Generic.IEnumerable<TlCutParam> entitySet);

        bool Add(TlManufacturer entity);

        bool Delete(TlManufacturer entity);

        bool Add(TlToolGrade entity);

        bool Delete(TlToolGrade entity);

        bool Add(TlOpType entity);

        bool Add(TlOpGroup entity);

        bool Add(TlToolMaterial entity);

        bool Add(TlCoolant entity);

        int SaveChanges(int resultCodeBase = 0);
    }
}
