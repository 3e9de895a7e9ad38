/*
 * Defines an Entity Framework entity that stores one set of coolant settings: a nullable int value
 * and a matching "Pos" value for Flood, Mist, Tool and Custom1 to Custom7, plus OldStyle, all
 * keyed by a Guid ID. New instances start from fixed defaults, and copies made by the copy
 * constructor or DeepCopy always get a fresh ID. CopyValues overwrites the settings of an existing
 * instance and keeps its ID. Equality and the hash code cover the 21 setting fields but ignore ID
 * and the related TlOpParams, so two rows with different keys compare equal when their settings
 * match. Every setter reports the change to the tracker, and related TlOpParams rows are reached
 * through the relationship manager.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ToolManager.Database.ToolDatabase
{
    /// <summary>
    /// Serializable and DataContract allow binary and data-contract serialization, and the EDM
    /// attribute maps the class to the TlCoolant type of the ToolDatabaseModel model. IsReference =
    /// true makes the data-contract serializer keep shared references and cycles, such as those
    /// that can arise through TlOpParams, rather than duplicating objects.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute( NamespaceName = "ToolDatabaseModel", Name = "TlCoolant" )]
    [DataContract(IsReference = true)]
    public class TlCoolant : EntityObject
    {
        #region Clone

        /// <summary>
        /// Every setting goes through its property setter, so each default raises change
        /// notifications. Each value field starts at 2, each Pos field at 0, and OldStyle at 8.
        /// </summary>
        public TlCoolant()
        {
            // A fresh Guid gives each new entity its own key; CreateTlCoolant replaces it when the
            // caller supplies one.
            ID = Guid.NewGuid();
            Flood = 2;
            FloodPos = 0;
            Mist = 2;
            MistPos = 0;
            Tool = 2;
            ToolPos = 0;
            Custom1 = 2;
            Custom1Pos = 0;
            Custom2 = 2;
            Custom2Pos = 0;
            Custom3 = 2;
            Custom3Pos = 0;
            Custom4 = 2;
            Custom4Pos = 0;
            Custom5 = 2;
            Custom5Pos = 0;
            Custom6 = 2;
            Custom6Pos = 0;
            Custom7 = 2;
            Custom7Pos = 0;
            OldStyle = 8;
        }

        /// <summary>
        /// Copies all 21 settings but not the ID or the TlOpParams collection, so the copy can be
        /// added as a separate row. A null argument throws NullReferenceException at the first
        /// read.
        /// </summary>
        public TlCoolant( TlCoolant coolant )
        {
            // A new key, not the source's, so the copy never collides with the original in the
            // same context.
            ID = Guid.NewGuid();

            Custom1 = coolant.Custom1;
            Custom1Pos = coolant.Custom1Pos;

            Custom2 = coolant.Custom2;
            Custom2Pos = coolant.Custom2Pos;

            Custom3 = coolant.Custom3;
            Custom3Pos = coolant.Custom3Pos;

            Custom4 = coolant.Custom4;
            Custom4Pos = coolant.Custom4Pos;

            Custom5 = coolant.Custom5;
            Custom5Pos = coolant.Custom5Pos;

            Custom6 = coolant.Custom6;
            Custom6Pos = coolant.Custom6Pos;

            Custom7 = coolant.Custom7;
            Custom7Pos = coolant.Custom7Pos;

            Flood = coolant.Flood;
            FloodPos = coolant.FloodPos;

            Mist = coolant.Mist;
            MistPos = coolant.MistPos;

            OldStyle = coolant.OldStyle;

            Tool = coolant.Tool;
            ToolPos = coolant.ToolPos;
        }

        /// <summary>
        /// The static object.Equals returns true when both sides are the same reference or both are
        /// null, and false when only one is null. Otherwise it calls the Equals(object) override,
        /// so this operator never throws on null operands.
        /// </summary>
        public static bool operator ==( TlCoolant left, TlCoolant right )
        {
            return Equals( left, right );
        }

        public static bool operator !=( TlCoolant left, TlCoolant right )
        {
            return !Equals( left, right );
        }

        /// <summary>
        /// Compares settings only, never the ID. The exact type check means an instance of a
        /// derived type never equals a TlCoolant, even when every setting matches.
        /// </summary>
        public override bool Equals( object obj )
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals( this, obj ))
            {
                return true;
            }

            if (obj.GetType() != typeof(TlCoolant))
            {
                return false;
            }

            // The cast is safe here because the type check above proved obj is exactly TlCoolant.
            return Equals( (TlCoolant)obj );
        }

        /// <summary>
        /// Hashes the same 21 fields that Equals compares, so equal instances always hash alike.
        /// Because those fields are mutable, an instance must not be edited while it is a key in a
        /// hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply wrap on overflow instead of throwing when the
            // project enables overflow checking.
            unchecked
            {
                // A null nullable hashes to 0. Example: with OldStyle 8 and Flood 2, the first
                // step gives 8, and the next gives 8 * 397 = 3176, then 3176 ^ 2 = 3178.
                var hashCode = _OldStyle.GetHashCode();
                hashCode = (hashCode * 397) ^ _Flood.GetHashCode();
                hashCode = (hashCode * 397) ^ _FloodPos.GetHashCode();
                hashCode = (hashCode * 397) ^ _Mist.GetHashCode();
                hashCode = (hashCode * 397) ^ _MistPos.GetHashCode();
                hashCode = (hashCode * 397) ^ _Tool.GetHashCode();
                hashCode = (hashCode * 397) ^ _ToolPos.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom1.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom1Pos.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom2.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom2Pos.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom3.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom3Pos.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom4.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom4Pos.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom5.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom5Pos.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom6.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom6Pos.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom7.GetHashCode();
                hashCode = (hashCode * 397) ^ _Custom7Pos.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Virtual so derived types can return their own copy. Here the copy constructor supplies a
        /// new ID and leaves TlOpParams empty.
        /// </summary>
        public virtual TlCoolant DeepCopy()
        {
            return new TlCoolant( this );
        }

        /// <summary>
        /// Updates this instance in place and keeps its ID, so a tracked entity is modified rather
        /// than duplicated. The setters do not compare old and new values, so every field reports a
        /// change even when the value is the same. A null argument throws.
        /// </summary>
        public void CopyValues( TlCoolant coolant )
        {
            Custom1 = coolant.Custom1;
            Custom1Pos = coolant.Custom1Pos;

            Custom2 = coolant.Custom2;
            Custom2Pos = coolant.Custom2Pos;

            Custom3 = coolant.Custom3;
            Custom3Pos = coolant.Custom3Pos;

            Custom4 = coolant.Custom4;
            Custom4Pos = coolant.Custom4Pos;

            Custom5 = coolant.Custom5;
            Custom5Pos = coolant.Custom5Pos;

            Custom6 = coolant.Custom6;
            Custom6Pos = coolant.Custom6Pos;

            Custom7 = coolant.Custom7;
            Custom7Pos = coolant.Custom7Pos;

            Flood = coolant.Flood;
            FloodPos = coolant.FloodPos;

            Mist = coolant.Mist;
            MistPos = coolant.MistPos;

            OldStyle = coolant.OldStyle;

            Tool = coolant.Tool;
            ToolPos = coolant.ToolPos;
        }

        /// <summary>
        /// Expects a non-null other; the public callers guarantee this. Reads the backing fields
        /// directly, and nullable == treats two nulls as equal and null versus a value as unequal.
        /// </summary>
        protected bool Equals( TlCoolant other )
        {
            return _OldStyle == other._OldStyle
                && _Flood == other._Flood
                && _FloodPos == other._FloodPos
                && _Mist == other._Mist
                && _MistPos == other._MistPos
                && _Tool == other._Tool
                && _ToolPos == other._ToolPos
                && _Custom1 == other._Custom1
                && _Custom1Pos == other._Custom1Pos
                && _Custom2 == other._Custom2
                && _Custom2Pos == other._Custom2Pos
                && _Custom3 == other._Custom3
                && _Custom3Pos == other._Custom3Pos
                && _Custom4 == other._Custom4
                && _Custom4Pos == other._Custom4Pos
                && _Custom5 == other._Custom5
                && _Custom5Pos == other._Custom5Pos
                && _Custom6 == other._Custom6
                && _Custom6Pos == other._Custom6Pos
                && _Custom7 == other._Custom7
                && _Custom7Pos == other._Custom7Pos;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// EntityKeyProperty marks ID as the entity key, and IsNullable = false matches the
        /// non-nullable Guid.
        /// </summary>
        [EdmScalarPropertyAttribute( EntityKeyProperty = true, IsNullable = false )]
        [DataMember]
        public Guid ID
        {
            get => _ID;
            // Unlike the setting setters, ID reports a change only when the value actually
            // differs, so assigning the same key is a no-op for the tracker.
            set
            {
                if (_ID != value)
                {
                    // The changing report must come before the field write and the changed report
                    // after it, so the tracker can see both the original and the new value.
                    ReportPropertyChanging( "ID" );
                    _ID = StructuralObject.SetValidValue( value, "ID" );
                    ReportPropertyChanged( "ID" );
                }
            }
        }
        private Guid _ID;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? OldStyle
        {
            get => _OldStyle;
            // Reports a change on every assignment, even with an unchanged value. The setters of
            // all the other settings follow this same pattern.
            set
            {
                ReportPropertyChanging( "OldStyle" );
                // Null is accepted, as IsNullable = true on the attribute states.
                _OldStyle = StructuralObject.SetValidValue( value, "OldStyle" );
                ReportPropertyChanged( "OldStyle" );
            }
        }
        private int? _OldStyle;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Flood
        {
            get => _Flood;
            set
            {
                ReportPropertyChanging( "Flood" );
                _Flood = StructuralObject.SetValidValue( value, "Flood" );
                ReportPropertyChanged( "Flood" );
            }
        }
        private int? _Flood;

        /// <summary>
        /// Each Pos property pairs with the value property of the same name above it. Equals,
        /// GetHashCode, the copy constructor and CopyValues all handle the two together.
        /// </summary>
        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? FloodPos
        {
            get => _FloodPos;
            set
            {
                ReportPropertyChanging( "FloodPos" );
                _FloodPos = StructuralObject.SetValidValue( value, "FloodPos" );
                ReportPropertyChanged( "FloodPos" );
            }
        }
        private int? _FloodPos;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Mist
        {
            get => _Mist;
            set
            {
                ReportPropertyChanging( "Mist" );
                _Mist = StructuralObject.SetValidValue( value, "Mist" );
                ReportPropertyChanged( "Mist" );
            }
        }
        private int? _Mist;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? MistPos
        {
            get => _MistPos;
            set
            {
                ReportPropertyChanging( "MistPos" );
                _MistPos = StructuralObject.SetValidValue( value, "MistPos" );
                ReportPropertyChanged( "MistPos" );
            }
        }
        private int? _MistPos;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Tool
        {
            get => _Tool;
            set
            {
                ReportPropertyChanging( "Tool" );
                _Tool = StructuralObject.SetValidValue( value, "Tool" );
                ReportPropertyChanged( "Tool" );
            }
        }
        private int? _Tool;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? ToolPos
        {
            get => _ToolPos;
            set
            {
                ReportPropertyChanging( "ToolPos" );
                _ToolPos = StructuralObject.SetValidValue( value, "ToolPos" );
                ReportPropertyChanged( "ToolPos" );
            }
        }
        private int? _ToolPos;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom1
        {
            get => _Custom1;
            set
            {
                ReportPropertyChanging( "Custom1" );
                _Custom1 = StructuralObject.SetValidValue( value, "Custom1" );
                ReportPropertyChanged( "Custom1" );
            }
        }
        private int? _Custom1;

        /// <summary>
        /// Custom1 through Custom7 repeat the Flood pattern exactly; a new custom pair must also be
        /// added to both constructors, CopyValues, Equals and GetHashCode.
        /// </summary>
        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom1Pos
        {
            get => _Custom1Pos;
            set
            {
                ReportPropertyChanging( "Custom1Pos" );
                _Custom1Pos = StructuralObject.SetValidValue( value, "Custom1Pos" );
                ReportPropertyChanged( "Custom1Pos" );
            }
        }
        private int? _Custom1Pos;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom2
        {
            get => _Custom2;
            set
            {
                ReportPropertyChanging( "Custom2" );
                _Custom2 = StructuralObject.SetValidValue( value, "Custom2" );
                ReportPropertyChanged( "Custom2" );
            }
        }
        private int? _Custom2;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom2Pos
        {
            get => _Custom2Pos;
            set
            {
                ReportPropertyChanging( "Custom2Pos" );
                _Custom2Pos = StructuralObject.SetValidValue( value, "Custom2Pos" );
                ReportPropertyChanged( "Custom2Pos" );
            }
        }
        private int? _Custom2Pos;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom3
        {
            get => _Custom3;
            set
            {
                ReportPropertyChanging( "Custom3" );
                _Custom3 = StructuralObject.SetValidValue( value, "Custom3" );
                ReportPropertyChanged( "Custom3" );
            }
        }
        private int? _Custom3;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom3Pos
        {
            get => _Custom3Pos;
            set
            {
                ReportPropertyChanging( "Custom3Pos" );
                _Custom3Pos = StructuralObject.SetValidValue( value, "Custom3Pos" );
                ReportPropertyChanged( "Custom3Pos" );
            }
        }
        private int? _Custom3Pos;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom4
        {
            get => _Custom4;
            set
            {
                ReportPropertyChanging( "Custom4" );
                _Custom4 = StructuralObject.SetValidValue( value, "Custom4" );
                ReportPropertyChanged( "Custom4" );
            }
        }
        private int? _Custom4;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom4Pos
        {
            get => _Custom4Pos;
            set
            {
                ReportPropertyChanging( "Custom4Pos" );
                _Custom4Pos = StructuralObject.SetValidValue( value, "Custom4Pos" );
                ReportPropertyChanged( "Custom4Pos" );
            }
        }
        private int? _Custom4Pos;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom5
        {
            get => _Custom5;
            set
            {
                ReportPropertyChanging( "Custom5" );
                _Custom5 = StructuralObject.SetValidValue( value, "Custom5" );
                ReportPropertyChanged( "Custom5" );
            }
        }
        private int? _Custom5;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom5Pos
        {
            get => _Custom5Pos;
            set
            {
                ReportPropertyChanging( "Custom5Pos" );
                _Custom5Pos = StructuralObject.SetValidValue( value, "Custom5Pos" );
                ReportPropertyChanged( "Custom5Pos" );
            }
        }
        private int? _Custom5Pos;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom6
        {
            get => _Custom6;
            set
            {
                ReportPropertyChanging( "Custom6" );
                _Custom6 = StructuralObject.SetValidValue( value, "Custom6" );
                ReportPropertyChanged( "Custom6" );
            }
        }
        private int? _Custom6;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom6Pos
        {
            get => _Custom6Pos;
            set
            {
                ReportPropertyChanging( "Custom6Pos" );
                _Custom6Pos = StructuralObject.SetValidValue( value, "Custom6Pos" );
                ReportPropertyChanged( "Custom6Pos" );
            }
        }
        private int? _Custom6Pos;

        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom7
        {
            get => _Custom7;
            set
            {
                ReportPropertyChanging( "Custom7" );
                _Custom7 = StructuralObject.SetValidValue( value, "Custom7" );
                ReportPropertyChanged( "Custom7" );
            }
        }
        private int? _Custom7;

        /// <summary>
        /// The last pair, Custom7 and Custom7Pos, is the last term in both Equals and GetHashCode;
        /// their field lists must stay in step.
        /// </summary>
        [EdmScalarPropertyAttribute( EntityKeyProperty = false, IsNullable = true )]
        [DataMember]
        public int? Custom7Pos
        {
            get => _Custom7Pos;
            set
            {
                ReportPropertyChanging( "Custom7Pos" );
                _Custom7Pos = StructuralObject.SetValidValue( value, "Custom7Pos" );
                ReportPropertyChanged( "Custom7Pos" );
            }
        }
        private int? _Custom7Pos;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the collection out of XML and SOAP serialization, while
        /// DataMember keeps it in data-contract serialization. The relationship attribute ties it
        /// to FK_TlOpParams_0_0 in the model.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute ( "ToolDatabaseModel", "FK_TlOpParams_0_0", "TlOpParams" )]
        public System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TlOpParams> TlOpParams
        {
            // Asks the relationship manager for the collection by the qualified relationship name
            // and target role. Both strings must match the model exactly or the lookup fails.
            get => ((System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlOpParams>( "ToolDatabaseModel.FK_TlOpParams_0_0", "TlOpParams" );
            set
            {
                // A null value is ignored, so the collection can never be detached by assigning
                // null. A non-null value is wired into the relationship manager as the related
                // collection, rather than being stored in a field.
                if (value != null)
                {
                    ( (System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this ).RelationshipManager.InitializeRelatedCollection<TlOpParams>( "ToolDatabaseModel.FK_TlOpParams_0_0", "TlOpParams", value );
                }
            }
        }

        #endregion

        #region Factory Methods
        /// <summary>
        /// Runs the default constructor, so the settings keep their defaults. Only the generated
        /// Guid is replaced by the supplied id, which goes through the ID setter and is reported as
        /// a change.
        /// </summary>
        public static TlCoolant CreateTlCoolant( System.Guid id )
        {
            TlCoolant tlCoolant = new TlCoolant();
            tlCoolant.ID = id;
            return tlCoolant;
        }
        #endregion


    }
}
