/*
 * Wraps a TlAssembly model for a property grid, showing its fields with localized category, name
 * and description attributes. Getters read through AssemblyModelObject (ModelObject cast to
 * TlAssembly) and, for milling tool details, through ToolMillObject. Editable setters compare
 * before writing, so notifications and the ToolIsDirty flag follow only real changes. Setting the
 * tool number cascades into both offset numbers, on the assembly and on a milling tool.
 * Tool-derived properties have empty setters and are refreshed through FlagToolPropertiesAsChanged
 * once the underlying tool has been changed elsewhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using MastercamExtensions;
using MastercamExtensions.Localization;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ViewModels
{
    public class TlAssemblyViewModel : DatabaseViewModelBase
    {
        #region Fields

        /// <summary>
        /// Holder view models for this assembly. Entry 0 is kept in step with the main holder name
        /// by the MainHolderName setter.
        /// </summary>
        List<TlHolderViewModel> holderList;
        /// <summary>
        /// Held only in this view model, not in TlAssembly. The ToolProjection setter clamps it to
        /// zero or above, while the constructor assigns its argument directly.
        /// </summary>
        [Browsable(false)]
        private double toolProjection;

        #endregion

        /// <summary>
        /// Starts with a new, empty TlAssembly and an empty holder list. The projection keeps its
        /// default of 0.
        /// </summary>
        public TlAssemblyViewModel() {
            ModelObject = new TlAssembly();
            holderList = new List<TlHolderViewModel>();
        }

        /// <summary>
        /// Hands the assembly to the base class and also assigns it to ModelObject. When no
        /// projection is given, it stays 0.0.
        /// </summary>
        public TlAssemblyViewModel(TlAssembly assembly, double toolProjection = 0.0)
            : base(assembly) {
            ModelObject = assembly;
            this.toolProjection = toolProjection;
            holderList = new List<TlHolderViewModel>();
        }

        #region Properties

        /// <summary>
        /// Returns the same object as AssemblyModelObject. It is null when ModelObject is not a
        /// TlAssembly.
        /// </summary>
        [Browsable(false)]
        public TlAssembly Entity { get { return AssemblyModelObject; } }

        /// <summary>
        /// Unlike the user-editable fields, changing the ID raises a notification but does not set
        /// ToolIsDirty.
        /// </summary>
        [Browsable(false)]
        public Guid ID {
            get { return AssemblyModelObject.ID; }
            set {
                if (AssemblyModelObject.ID != value) {
                    AssemblyModelObject.ID = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
        [LocalizedDisplayName(typeof(TlAssemblyViewModelStrings), "Assembly_Name_Name")]
        [LocalizedDescription(typeof(TlAssemblyViewModelStrings), "Assembly_Name_Desc")]
        public string Name {
            get { return AssemblyModelObject.Name; }
            set {
                if (AssemblyModelObject.Name != value) {
                    AssemblyModelObject.Name = value;
                    RaisePropertyChanged(nameof(Name));
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
        [LocalizedDisplayName(typeof(TlAssemblyViewModelStrings), "Part_Description_Name")]
        [LocalizedDescription(typeof(TlAssemblyViewModelStrings), "Assembly_Part_Description_Desc")]
        public string Description {
            get { return AssemblyModelObject.Description; }
            set {
                if (AssemblyModelObject.Description != value) {
                    AssemblyModelObject.Description = value;
                    RaisePropertyChanged(nameof(Description));
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
        [LocalizedDisplayName(typeof(TlAssemblyViewModelStrings), "Holder_Name_Name")]
        [LocalizedDescription(typeof(TlAssemblyViewModelStrings), "Holder_Name_Desc")]
        public string MainHolderName {
            // Returns an empty string when the assembly has no holder object, so bound text never
            // receives null.
            get {
                if (AssemblyModelObject.TlHolder != null)
                    return AssemblyModelObject.TlHolder.Name;
                else
                    return string.Empty;
            }
            set {
                // Has no effect when there is no holder object, because there is nowhere to store
                // the name.
                if (AssemblyModelObject.TlHolder != null && AssemblyModelObject.TlHolder.Name != value) {
                    AssemblyModelObject.TlHolder.Name = value;
                    if (HolderList != null && HolderList.Count != 0)
                        HolderList[0].Name = MainHolderName;
                    RaisePropertyChanged(nameof(MainHolderName));
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
        [LocalizedDisplayName(typeof(TlAssemblyViewModelStrings), "Tool_Name_Name")]
        [LocalizedDescription(typeof(TlAssemblyViewModelStrings), "Tool_Name_Desc")]
        public string MainToolName {
            get {
                // Uses the same pattern as MainHolderName, but no list needs updating.
                if (AssemblyModelObject.TlTool != null)
                    return AssemblyModelObject.TlTool.Name;
                else
                    return string.Empty;
            }
            set {
                if (AssemblyModelObject.TlTool != null && AssemblyModelObject.TlTool.Name != value) {
                    AssemblyModelObject.TlTool.Name = value;
                    RaisePropertyChanged(nameof(MainToolName));
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
        [LocalizedDisplayName(typeof(TlAssemblyViewModelStrings), "Tool_Number_Name")]
        [LocalizedDescription(typeof(TlAssemblyViewModelStrings), "Assembly_Tool_Number_Desc")]
        public int ToolNumber {
            // A null tool number is shown as 0.
            get { return AssemblyModelObject.ToolNumber.GetValueOrDefault(0); }
            set {
                // Compares the raw nullable value. A null number therefore differs from 0, so
                // setting 0 still writes 0 to the assembly and the offsets and marks the tool
                // dirty.
                if (AssemblyModelObject.ToolNumber != value) {
                    // Only a milling tool gets its own number and offsets mirrored. Other tool
                    // types keep their values. For example, setting 12 gives the assembly and a
                    // mill tool a tool number, length offset and diameter offset of 12 each.
                    if (AssemblyModelObject.TlTool is TlToolMill) {
                        TlToolMill tool = (TlToolMill)AssemblyModelObject.TlTool;
                        tool.ToolNumber = value;
                        tool.LengthOffsetNum = value;
                        tool.DiameterOffsetNum = value;
                    }
                    AssemblyModelObject.ToolNumber = value;
                    AssemblyModelObject.LengthOffsetNum = value;
                    AssemblyModelObject.DiameterOffsetNum = value;
                    RaisePropertyChanged(nameof(ToolNumber));
                    // The offsets were overwritten along with the tool number, so their bindings
                    // must re-read them too.
                    RaisePropertyChanged(nameof(LengthOffsetNum));
                    RaisePropertyChanged(nameof(DiameterOffsetNum));
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
        [LocalizedDisplayName(typeof(TlAssemblyViewModelStrings), "Machine_Group_Name")]
        [LocalizedDescription(typeof(TlAssemblyViewModelStrings), "Machine_Group_Desc")]
        [Browsable(false)]
        public int MachineGroup {
            // A null machine group is shown as 0.
            get { return AssemblyModelObject.MachineGroup ?? 0; }
            set {
                if (AssemblyModelObject.MachineGroup != value) {
                    AssemblyModelObject.MachineGroup = value;
                    RaisePropertyChanged(nameof(MachineGroup));
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
        [LocalizedDisplayName(typeof(TlAssemblyViewModelStrings), "Length_Offset_Name")]
        [LocalizedDescription(typeof(TlAssemblyViewModelStrings), "Length_Offset_Desc")]
        public int LengthOffsetNum {
            get { return AssemblyModelObject.LengthOffsetNum.GetValueOrDefault(0); }
            set {
                // Compares through the getter, where null counts as 0. Setting 0 while the stored
                // value is null therefore does nothing, unlike ToolNumber.
                if (LengthOffsetNum != value) {
                    // Keeps a milling tool's length offset equal to the assembly's. The tool
                    // number is left unchanged.
                    if (AssemblyModelObject.TlTool is TlToolMill) {
                        TlToolMill tool = (TlToolMill)AssemblyModelObject.TlTool;
                        tool.LengthOffsetNum = value;
                    }
                    AssemblyModelObject.LengthOffsetNum = value;
                    RaisePropertyChanged(nameof(LengthOffsetNum));
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
        [LocalizedDisplayName(typeof(TlAssemblyViewModelStrings), "Diameter_Offset_Name")]
        [LocalizedDescription(typeof(TlAssemblyViewModelStrings), "Diameter_Offset_Desc")]
        public int DiameterOffsetNum {
            get { return AssemblyModelObject.DiameterOffsetNum.GetValueOrDefault(0); }
            set {
                // Same null-as-0 comparison as LengthOffsetNum.
                if (DiameterOffsetNum != value) {
                    // Only the diameter offset is mirrored to a milling tool.
                    if (AssemblyModelObject.TlTool is TlToolMill) {
                        TlToolMill tool = (TlToolMill)AssemblyModelObject.TlTool;
                        tool.DiameterOffsetNum = value;
                    }
                    AssemblyModelObject.DiameterOffsetNum = value;
                    RaisePropertyChanged(nameof(DiameterOffsetNum));
                    ToolIsDirty = true;
                }
            }
        }

        [Browsable(false)]
        public string RelationshipHierarchyXML {
            // A plain pass-through with no comparison, no notification and no dirty flag.
            get { return AssemblyModelObject.RelationshipHierarchyXML; }
            set {
                AssemblyModelObject.RelationshipHierarchyXML = value;
            }
        }

        [Browsable(false)]
        public Guid MainHolder {
            // The getter tolerates a missing model and returns Guid.Empty, but the setter reads
            // the model without a null check.
            get { return AssemblyModelObject?.MainHolder ?? Guid.Empty; }
            set {
                if (AssemblyModelObject.MainHolder != value) {
                    AssemblyModelObject.MainHolder = value;
                    RaisePropertyChanged(nameof(MainHolder));
                    // Also notifies MainHolderName so a bound holder name display re-reads its
                    // value. Changing this identifier does not set ToolIsDirty.
                    RaisePropertyChanged(nameof(MainHolderName));
                }
            }
        }

        [Browsable(false)]
        public Guid MainTool {
            get { return AssemblyModelObject?.MainTool ?? Guid.Empty; }
            set {
                if (AssemblyModelObject.MainTool != value) {
                    AssemblyModelObject.MainTool = value;
                    RaisePropertyChanged(nameof(MainTool));
                    // Also notifies MainToolName. As with MainHolder, the tool is not marked
                    // dirty.
                    RaisePropertyChanged(nameof(MainToolName));
                }
            }
        }

        [Browsable(false)]
        public List<TlHolderViewModel> HolderList { get { return holderList; } set { if (value != null) holderList = value; } }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
        [LocalizedDisplayName(typeof(TlAssemblyViewModelStrings), "Tool_Projection_Name")]
        [LocalizedDescription(typeof(TlAssemblyViewModelStrings), "Tool_Projection_Desc")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double ToolProjection {
            get { return toolProjection; }
            set {
                // Changes smaller than 0.001 are ignored. Going from 10.0 to 10.0005 does nothing,
                // while going from 10.0 to -2 passes the check and stores 0 because of the clamp.
                if (System.Math.Abs(toolProjection - value) >= 0.001) {
                    toolProjection = value < 0 ? 0 : value;
                    ToolIsDirty = true;
                    RaisePropertyChanged(nameof(ToolProjection));
                }
            }
        }        

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
        [LocalizedDisplayName(typeof(TlAssemblyViewModelStrings), "Max_Ramp_Name")]
        [LocalizedDescription(typeof(TlAssemblyViewModelStrings), "Max_Ramp_Desc")]
        [Browsable(false)]
        public double MaxRamp {
            // A null maximum ramp is shown as 0.0.
            get { return AssemblyModelObject.MaxRamp.GetValueOrDefault(0.0); }
            set {
                // Compares the nullable value, so null differs from 0.0 and setting 0.0 stores it.
                if (AssemblyModelObject.MaxRamp != value) {
                    AssemblyModelObject.MaxRamp = value;
                    RaisePropertyChanged(nameof(MaxRamp));
                    ToolIsDirty = true;
                }
            }

        }

        /// <summary>
        /// Cutting Depth displayed in UDP
        /// Overwriten here to be not editable
        /// </summary>
        [Browsable(false)]
        public double CuttingDepth {
            // Reads 0.0 when the tool is missing or is not a milling tool. The empty setter
            // discards anything the grid writes.
            get { return ToolMillObject?.CuttingDepth ?? 0.0; }
            set { }
        }

        /// <summary>
        /// Overall Diameter displayed in UDP
        /// Overwriten here to be not editable
        /// </summary>
        [Browsable(false)]
        public double OverallDiameter {
            // Reads 0.0 when there is no milling tool. Writes are discarded.
            get { return ToolMillObject?.OverallDiameter ?? 0.0; }
            set { }
        }

        /// <summary>
        /// Tool Type displayed in UDP
        /// Overwriten here to be not editable
        /// </summary>
        [Browsable(false)]
        public ToolTypeList McToolType {
            get {
                // Any tool that is not a milling tool, including a missing one, is reported as
                // CustomTool.
                if (ToolMillObject == null)
                    return ToolTypeList.CustomTool;

                // A null MCToolType is cast from 0 to the enum.
                return (ToolTypeList)ToolMillObject.MCToolType.GetValueOrDefault(0);
            }
            set { }
        }

        /// <summary>
        /// Flute Count displayed in UDP
        /// Overwriten here to be not editable
        /// </summary>
        [Browsable(false)]
        public int FluteCount {
            // Reads 0 when there is no milling tool. Writes are discarded.
            get { return ToolMillObject?.FluteCount ?? 0; }
            set { }
        }

        /// <summary>
        /// Overall Length displayed in UDP
        /// Overwriten here to be not editable
        /// </summary>
        [Browsable(false)]
        public double OverallLength {
            // Reads 0.0 when there is no milling tool. Writes are discarded.
            get { return ToolMillObject?.OverallLength ?? 0.0; }
            set { }
        }

        /// <summary>
        /// Grade Name displayed in UDP
        /// Overwriten here to be not editable
        /// </summary>
        [Browsable(false)]
        public string TlGradeName {
            get {
                // Returns an empty string unless there is both a milling tool and a grade attached
                // to it.
                if (ToolMillObject != null && ToolMillObject.TlToolGrade != null)
                    return ToolMillObject.TlToolGrade.Name;
                else
                    return string.Empty;
            }
            set { }
        }

        #endregion

        #region Methods

        protected TlAssembly AssemblyModelObject {
            // Uses an as cast, so this is null when ModelObject holds another type. Most members
            // here dereference it without checking.
            get { return ModelObject as TlAssembly; }
        }

        protected TlToolMill ToolMillObject {
            get {
                // Null when TlTool is absent or is a tool other than TlToolMill. The derived
                // read-only properties fall back to defaults in that case.
                return AssemblyModelObject.TlTool as TlToolMill;
            }
        }

        /// <summary>
        /// Raise property changed to actively track for changes.
        /// </summary>
        /// <param name="componentName">Name of the property causing the notification</param>
        public void ComponentPropertyChanged(string componentName) {
            // Forwards the name unchanged. It does not set ToolIsDirty and does not check that the
            // name matches a property.
            RaisePropertyChanged(componentName);
        }

        /// <summary>
        /// Needed when the Tool object within Assy had the properties 
        /// changed and that needs to raise the VM notification for UDP.
        /// </summary>
        public void FlagToolPropertiesAsChanged() {
            // Covers exactly the six tool-derived properties with empty setters. Changes to the
            // tool object never pass through them, so the grid would keep stale values without
            // this call. It does not mark the tool dirty.
            RaisePropertyChanged(nameof(CuttingDepth));
            RaisePropertyChanged(nameof(OverallDiameter));
            RaisePropertyChanged(nameof(McToolType));
            RaisePropertyChanged(nameof(FluteCount));
            RaisePropertyChanged(nameof(OverallLength));
            RaisePropertyChanged(nameof(TlGradeName));
        }

        #endregion
    }
}
