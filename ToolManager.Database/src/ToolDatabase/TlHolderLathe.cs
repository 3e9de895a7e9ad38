/*
 * Models a lathe tool holder as an Entity Framework entity derived from TlAssemblyItem, adding
 * nullable text, numeric and flag properties for the holder's shape and dimensions plus an
 * optional navigation to a TlHolderLatheLiveCenter. Each scalar setter announces the change,
 * passes the value through StructuralObject.SetValidValue and announces completion, so the object
 * context sees every assignment. The constructors, including the one that forwards a metric flag
 * to the base, give the holder empty strings, zero numbers, a round shank and cleared flags.
 * Duplication comes in two forms: the copy constructor, reached through DeepCopy, builds a new
 * holder, while CopyFrom overwrites an existing one, in each case after the base class has handled
 * its own state.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ToolManager.Database.ToolDatabase
{
    /// <summary>
    /// IsReference=true keeps shared or cyclic references intact during data contract
    /// serialization, and KnownType lets the serializer accept TlHolderLatheLiveCenter instances
    /// wherever these holders are serialized.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlHolderLathe")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TlHolderLatheLiveCenter))]
    public class TlHolderLathe : TlAssemblyItem
    {
        #region Factory Method
        /// <summary>
        /// Exception safe factory method to return a new TlHolderLathe instance.
        /// </summary>
        public static TlHolderLathe CreateTlHolderLathe(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID)
        {
            // MachineSideConnectionID, WorkpieceSideConnectionMapID and TlGraphicsFileCollectionID
            // are not declared in this class and come through the TlAssemblyItem base; the
            // parameterless constructor applies the default values before these four IDs are
            // assigned.
            TlHolderLathe tlHolderLathe = new TlHolderLathe();
            tlHolderLathe.ID = id;
            tlHolderLathe.MachineSideConnectionID = machineSideConnectionID;
            tlHolderLathe.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlHolderLathe.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            return tlHolderLathe;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Class
        {
            get
            {
                return _Class;
            }
            set
            {
                // Unlike an equality-guarded key setter, scalar setters here report a change on
                // every assignment, even when the new value equals the old one, so the
                // constructors' default assignments also pass through change tracking.
                ReportPropertyChanging("Class");
                // The true argument tells SetValidValue that null is allowed, matching
                // IsNullable=true in the mapping attribute, so null and empty string remain
                // distinct stored values.
                _Class = StructuralObject.SetValidValue(value, true, "Class");
                ReportPropertyChanged("Class");
            }
        }
        private string _Class;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Version
        {
            get
            {
                return _Version;
            }
            set
            {
                ReportPropertyChanging("Version");
                // Nullable numbers pass through SetValidValue unchanged, and null is accepted
                // because the column is nullable.
                _Version = StructuralObject.SetValidValue(value, "Version");
                ReportPropertyChanged("Version");
            }
        }
        private Nullable<int> _Version;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                ReportPropertyChanging("Tag");
                _Tag = StructuralObject.SetValidValue(value, true, "Tag");
                ReportPropertyChanged("Tag");
            }
        }
        private string _Tag;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AnsiShapeCode
        {
            get
            {
                return _AnsiShapeCode;
            }
            set
            {
                ReportPropertyChanging("AnsiShapeCode");
                _AnsiShapeCode = StructuralObject.SetValidValue(value, true, "AnsiShapeCode");
                ReportPropertyChanged("AnsiShapeCode");
            }
        }
        private string _AnsiShapeCode;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Type
        {
            get
            {
                // Type is stored as a plain nullable integer code; no range is enforced here, and
                // the constructors default it to 0.
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, "Type");
                ReportPropertyChanged("Type");
            }
        }
        private Nullable<int> _Type;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string InsertShapes
        {
            get
            {
                return _InsertShapes;
            }
            set
            {
                ReportPropertyChanging("InsertShapes");
                _InsertShapes = StructuralObject.SetValidValue(value, true, "InsertShapes");
                ReportPropertyChanged("InsertShapes");
            }
        }
        private string _InsertShapes;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Length
        {
            get
            {
                // No sign or range check is made on dimensions, so negative or NaN values are
                // stored as given.
                return _Length;
            }
            set
            {
                ReportPropertyChanging("Length");
                _Length = StructuralObject.SetValidValue(value, "Length");
                ReportPropertyChanged("Length");
            }
        }
        private Nullable<double> _Length;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Width
        {
            get
            {
                return _Width;
            }
            set
            {
                ReportPropertyChanging("Width");
                _Width = StructuralObject.SetValidValue(value, "Width");
                ReportPropertyChanged("Width");
            }
        }
        private Nullable<double> _Width;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ShankWidth
        {
            get
            {
                return _ShankWidth;
            }
            set
            {
                ReportPropertyChanging("ShankWidth");
                _ShankWidth = StructuralObject.SetValidValue(value, "ShankWidth");
                ReportPropertyChanged("ShankWidth");
            }
        }
        private Nullable<double> _ShankWidth;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ShankHeight
        {
            get
            {
                return _ShankHeight;
            }
            set
            {
                ReportPropertyChanging("ShankHeight");
                _ShankHeight = StructuralObject.SetValidValue(value, "ShankHeight");
                ReportPropertyChanged("ShankHeight");
            }
        }
        private Nullable<double> _ShankHeight;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> HeadLength
        {
            get
            {
                return _HeadLength;
            }
            set
            {
                ReportPropertyChanging("HeadLength");
                _HeadLength = StructuralObject.SetValidValue(value, "HeadLength");
                ReportPropertyChanged("HeadLength");
            }
        }
        private Nullable<double> _HeadLength;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> HeadWidth
        {
            get
            {
                return _HeadWidth;
            }
            set
            {
                ReportPropertyChanging("HeadWidth");
                _HeadWidth = StructuralObject.SetValidValue(value, "HeadWidth");
                ReportPropertyChanged("HeadWidth");
            }
        }
        private Nullable<double> _HeadWidth;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ChamferWidth
        {
            get
            {
                return _ChamferWidth;
            }
            set
            {
                ReportPropertyChanging("ChamferWidth");
                _ChamferWidth = StructuralObject.SetValidValue(value, "ChamferWidth");
                ReportPropertyChanged("ChamferWidth");
            }
        }
        private Nullable<double> _ChamferWidth;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ChamferHeight
        {
            get
            {
                return _ChamferHeight;
            }
            set
            {
                ReportPropertyChanging("ChamferHeight");
                _ChamferHeight = StructuralObject.SetValidValue(value, "ChamferHeight");
                ReportPropertyChanged("ChamferHeight");
            }
        }
        private Nullable<double> _ChamferHeight;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> EndCuttingEdgeAngle
        {
            get
            {
                return _EndCuttingEdgeAngle;
            }
            set
            {
                ReportPropertyChanging("EndCuttingEdgeAngle");
                _EndCuttingEdgeAngle = StructuralObject.SetValidValue(value, "EndCuttingEdgeAngle");
                ReportPropertyChanged("EndCuttingEdgeAngle");
            }
        }
        private Nullable<double> _EndCuttingEdgeAngle;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> SideCuttingEdgeAngle
        {
            get
            {
                return _SideCuttingEdgeAngle;
            }
            set
            {
                ReportPropertyChanging("SideCuttingEdgeAngle");
                _SideCuttingEdgeAngle = StructuralObject.SetValidValue(value, "SideCuttingEdgeAngle");
                ReportPropertyChanged("SideCuttingEdgeAngle");
            }
        }
        private Nullable<double> _SideCuttingEdgeAngle;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> RoundShank
        {
            get
            {
                // With three-state flags, a null means the value is unset; the constructors
                // replace that with true for RoundShank and false for the other flags they touch.
                return _RoundShank;
            }
            set
            {
                ReportPropertyChanging("RoundShank");
                _RoundShank = StructuralObject.SetValidValue(value, "RoundShank");
                ReportPropertyChanged("RoundShank");
            }
        }
        private Nullable<bool> _RoundShank;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> LeftHandTool
        {
            get
            {
                return _LeftHandTool;
            }
            set
            {
                ReportPropertyChanging("LeftHandTool");
                _LeftHandTool = StructuralObject.SetValidValue(value, "LeftHandTool");
                ReportPropertyChanged("LeftHandTool");
            }
        }
        private Nullable<bool> _LeftHandTool;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsCustom
        {
            get
            {
                return _IsCustom;
            }
            set
            {
                ReportPropertyChanging("IsCustom");
                _IsCustom = StructuralObject.SetValidValue(value, "IsCustom");
                ReportPropertyChanged("IsCustom");
            }
        }
        private Nullable<bool> _IsCustom;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> VerticallyMountedTool
        {
            get
            {
                return _VerticallyMountedTool;
            }
            set
            {
                ReportPropertyChanging("VerticallyMountedTool");
                _VerticallyMountedTool = StructuralObject.SetValidValue(value, "VerticallyMountedTool");
                ReportPropertyChanged("VerticallyMountedTool");
            }
        }
        private Nullable<bool> _VerticallyMountedTool;
        #endregion
        #region Navigation Properties
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this navigation out of XML and SOAP serialization, while
        /// DataMember keeps it in data contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlHolderLatheLiveCenter_0_0", "TlHolderLatheLiveCenter")]
        public TlHolderLatheLiveCenter TlHolderLatheLiveCenter
        {
            get
            {
                // The related live center is looked up through the relationship manager each time,
                // so the result is null when none is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlHolderLatheLiveCenter>("ToolDatabaseModel.FK_TlHolderLatheLiveCenter_0_0", "TlHolderLatheLiveCenter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlHolderLatheLiveCenter>("ToolDatabaseModel.FK_TlHolderLatheLiveCenter_0_0", "TlHolderLatheLiveCenter").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlHolderLatheLiveCenter> TlHolderLatheLiveCenterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlHolderLatheLiveCenter>("ToolDatabaseModel.FK_TlHolderLatheLiveCenter_0_0", "TlHolderLatheLiveCenter");
            }
            set
            {
                // Assigning null leaves the current reference object untouched instead of clearing
                // the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlHolderLatheLiveCenter>("ToolDatabaseModel.FK_TlHolderLatheLiveCenter_0_0", "TlHolderLatheLiveCenter", value);
                }
            }
        }
        #endregion
        #region Whole Entity Members

        public TlHolderLathe()
        {
            // Strings start empty instead of null and numbers start at zero, so a freshly created
            // holder has concrete values in every column these assignments cover; every assignment
            // raises change notifications through its setter.
            AnsiShapeCode = String.Empty;
            ChamferHeight = 0.0;
            ChamferWidth = 0.0;
            Class = String.Empty;
            EndCuttingEdgeAngle = 0.0;
            HeadLength = 0.0;
            HeadWidth = 0.0;
            InsertShapes = String.Empty;
            LeftHandTool = false;
            Length = 0.0;
            // A new holder defaults to a round shank, the only flag that starts out true.
            RoundShank = true;
            ShankHeight = 0.0;
            ShankWidth = 0.0;
            SideCuttingEdgeAngle = 0.0;
            Tag = String.Empty;
            Type = 0;
            Width = 0.0;
            Version = 0;
            VerticallyMountedTool = false;
        }

        /// <summary>
        /// The metric flag reaches only the base constructor; the zero defaults below do not depend
        /// on units, so they mean the same thing in metric and inch mode.
        /// </summary>
        public TlHolderLathe(bool metric)
            : base(metric)
        {
            AnsiShapeCode = String.Empty;
            ChamferHeight = 0.0;
            ChamferWidth = 0.0;
            Class = String.Empty;
            EndCuttingEdgeAngle = 0.0;
            HeadLength = 0.0;
            HeadWidth = 0.0;
            InsertShapes = String.Empty;
            LeftHandTool = false;
            Length = 0.0;
            RoundShank = true;
            ShankHeight = 0.0;
            ShankWidth = 0.0;
            SideCuttingEdgeAngle = 0.0;
            Tag = String.Empty;
            Type = 0;
            Width = 0.0;
            Version = 0;
            VerticallyMountedTool = false;
        }

        /// <summary>
        /// The base copy runs first, then the holder values are taken from the source; the nullable
        /// values are copied as values, and strings are immutable, so the two holders do not stay
        /// linked through these fields.
        /// </summary>
        public TlHolderLathe(TlHolderLathe other)
            : base(other)
        {
            AnsiShapeCode = other.AnsiShapeCode;
            ChamferHeight = other.ChamferHeight;
            ChamferWidth = other.ChamferWidth;
            Class = other.Class;
            EndCuttingEdgeAngle = other.EndCuttingEdgeAngle;
            HeadLength = other.HeadLength;
            HeadWidth = other.HeadWidth;
            InsertShapes = other.InsertShapes;
            LeftHandTool = other.LeftHandTool;
            Length = other.Length;
            RoundShank = other.RoundShank;
            ShankHeight = other.ShankHeight;
            ShankWidth = other.ShankWidth;
            SideCuttingEdgeAngle = other.SideCuttingEdgeAngle;
            Tag = other.Tag;
            Type = other.Type;
            Width = other.Width;
            Version = other.Version;
            VerticallyMountedTool = other.VerticallyMountedTool;
        }

        /// <summary>
        /// The return type is TlAssemblyItem, but the object built is a TlHolderLathe, so callers
        /// that need holder members must cast the result.
        /// </summary>
        public override TlAssemblyItem DeepCopy()
        {
            return new TlHolderLathe(this);
        }

        public override void CopyFrom(TlAssemblyItem item)
        {
            // The base state is always copied first, so a source of another TlAssemblyItem type
            // still updates the shared fields.
            base.CopyFrom(item);
            // The holder values are copied only when the source is a TlHolderLathe; for any other
            // item they keep their current values, for example a source of a different assembly
            // item type changes the base fields but leaves Length as it was.
            if (item is TlHolderLathe other)
            {
                AnsiShapeCode = other.AnsiShapeCode;
                ChamferHeight = other.ChamferHeight;
                ChamferWidth = other.ChamferWidth;
                Class = other.Class;
                EndCuttingEdgeAngle = other.EndCuttingEdgeAngle;
                HeadLength = other.HeadLength;
                HeadWidth = other.HeadWidth;
                InsertShapes = other.InsertShapes;
                LeftHandTool = other.LeftHandTool;
                Length = other.Length;
                RoundShank = other.RoundShank;
                ShankHeight = other.ShankHeight;
                ShankWidth = other.ShankWidth;
                SideCuttingEdgeAngle = other.SideCuttingEdgeAngle;
                Tag = other.Tag;
                Type = other.Type;
                Width = other.Width;
                Version = other.Version;
                VerticallyMountedTool = other.VerticallyMountedTool;
            }
        }

        #endregion
    }
}
