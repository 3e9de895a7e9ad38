/*
 * Exposes a work-material entity's hardness, hardness unit, ISO group and density as localized,
 * categorized fields for a property grid, on top of the base material view model. Each setter
 * writes to the underlying entity only when the new value differs from the stored one. It then
 * raises a change notification under the property's name and sets MaterialIsDirty. All reads and
 * writes go through a private cast of the base Entity.
 */
using MastercamExtensions.Localization;
using System.ComponentModel;
using System.Data.Entity;
using ToolManager.Database.Converters;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Resources;

namespace ToolManager.Database.ViewModels
{
    public class TlWorkMaterialViewModel : TlMaterialViewModel
    {
        public TlWorkMaterialViewModel() : base() { }

        public TlWorkMaterialViewModel(TlMaterial ent) : base(ent) { }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Material_Category")]
        [LocalizedDisplayName(typeof(TlWorkMaterialViewModelStrings), "Hardness_Name")]
        [LocalizedDescription(typeof(TlWorkMaterialViewModelStrings), "Hardness_Desc")]
        public double HardnessValue
        {
            // A null stored hardness reads as 0.0, so an unset value and an explicit zero look the
            // same here.
            get { return WorkMaterialEntity.HardnessValue ?? 0.0; }
            set
            {
                // The comparison is lifted to nullable. With a stored null and an incoming 0.0,
                // null != 0.0 is true, so 0.0 is written and the material is marked dirty even
                // though the getter already showed 0.0.
                if (WorkMaterialEntity.HardnessValue != value)
                {
                    WorkMaterialEntity.HardnessValue = value;
                    this.RaisePropertyChanged("HardnessValue");
                    this.MaterialIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Material_Category")]
        [LocalizedDisplayName(typeof(TlWorkMaterialViewModelStrings), "Hardness_Units_Name")]
        [LocalizedDescription(typeof(TlWorkMaterialViewModelStrings), "Hardness_Units_Desc")]
        [TypeConverter(typeof(TMEnumToDescriptionConverter))]
        public MaterialHardness HardnessUnit
        {
            // The entity keeps the unit as a nullable int; null reads as the enum member whose
            // value is 0.
            get { return (MaterialHardness)(WorkMaterialEntity.HardnessUnit ?? 0); }
            set
            {
                // Only the integer value of the enum is stored, so renumbering MaterialHardness
                // changes how saved units read back.
                int newValue = (int)value;
                if (WorkMaterialEntity.HardnessUnit != newValue)
                {
                    WorkMaterialEntity.HardnessUnit = newValue;
                    this.RaisePropertyChanged("HardnessUnit");
                    this.MaterialIsDirty = true;
                }
            }
        }

        /// <summary>
        /// Always reads null and discards assignments; Browsable(false) keeps it out of the
        /// property grid.
        /// </summary>
        [Browsable(false)]
        public TlWorkMaterial TlWorkMaterial
        {
            get { return null; }
            set { }
        }

        [Browsable(false)]
        public TlToolMaterial TlToolMaterial
        {
            get { return null; }
            set { }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Material_Category")]
        [LocalizedDisplayName(typeof(TlWorkMaterialViewModelStrings), "Group_Value_Name")]
        [LocalizedDescription(typeof(TlWorkMaterialViewModelStrings), "Group_Value_Desc")]
        [TypeConverter(typeof(TMEnumToDescriptionConverter))]
        public ISOGroupValueList ISOGroup
        {
            // A null group maps to the ISOGroupValueList member with value 0.
            get { return (ISOGroupValueList)(WorkMaterialEntity.ISOGroup ?? 0); }
            set
            {
                int newValue = (int)value;
                if (WorkMaterialEntity.ISOGroup != newValue)
                {
                    WorkMaterialEntity.ISOGroup = newValue;
                    this.RaisePropertyChanged("ISOGroup");
                    this.MaterialIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Material_Category")]
        [LocalizedDisplayName(typeof(TlWorkMaterialViewModelStrings), "Density_Name")]
        [LocalizedDescription(typeof(TlWorkMaterialViewModelStrings), "Density_Desc")]
        public double Density
        {
            // A null density reads as 0.0, with the same nullable comparison in the setter as
            // HardnessValue.
            get { return WorkMaterialEntity.Density ?? 0.0; }
            set
            {
                if (WorkMaterialEntity.Density != value)
                {
                    WorkMaterialEntity.Density = value;
                    this.RaisePropertyChanged("Density");
                    this.MaterialIsDirty = true;
                }
            }
        }

        [Browsable(false)]
        [DisplayName("")]
        private TlWorkMaterial WorkMaterialEntity
        {
            // The as-cast yields null when Entity is not a TlWorkMaterial, so every public
            // property above requires the base Entity to be one.
            get { return this.Entity as TlWorkMaterial; }
            set { this.Entity = value; }
        }
    }
}
