/*
 * Offers six catalog lists through Get methods: manufacturers, tool grades, work materials,
 * operation types, operation groups and tool materials. Add, remove and update operations exist
 * only for manufacturers and tool grades.
 */
using System;
using System.Collections.Generic;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Services.DatabaseConnectionManagement;

namespace ToolManager.Database.Services.CatalogDataManager
{
    /// <summary>
    /// This interface provides a contract for catalog data services implemented by this module.
    /// </summary>
    public interface ICatalogDataManager
    {
        List<TlManufacturer> GetManufacturers();

        List<TlToolGrade> GetToolGrades();

        List<TlMaterial> GetWorkMaterials();

        List<TlOpType> GetOpTypes();

        List<TlOpGroup> GetOpGroups();

        List<TlMaterial> GetToolMaterials();

        /// <summary>
        /// Add returns a Guid and Remove returns a bool, while Update returns nothing for the
        /// caller to check.
        /// </summary>
        Guid AddManufacturer(TlManufacturer value);

        Guid AddToolGrade(TlToolGrade value);

        bool RemoveManufacturer(TlManufacturer value);

        bool RemoveToolGrade(TlToolGrade value);

        void UpdateManufacturer(TlManufacturer value);

        void UpdateToolGrade(TlToolGrade value);
    }
}
