/*
 * Defines the persisted locator, which stores a metric flag, a 3x3 block of nullable doubles named
 * r00 to r22 and three more named t0 to t2, with a navigation collection of TlConnection entities.
 * The parameterless constructor gives a fresh GUID key, ones on the r diagonal, zeros elsewhere
 * and inch units. The copy constructor, and so DeepCopy, copies every value but draws a new GUID.
 * CopyFrom copies the same values into an existing locator and keeps its ID. Setters report
 * changes to Entity Framework, and the ID setter skips the report when the value is unchanged.
 */
using System;
using ToolManager.Database.Resources;

namespace ToolManager.Database.ToolDatabase
{
    /// <summary>
    /// Derives straight from EntityObject, so the key, change reporting and relationship handling
    /// all live in this class and EntityObject.
    /// </summary>
    [Serializable]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlLocator")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class TlLocator : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// A new locator has r00, r11 and r22 at 1.0 and the other six r values at 0.0, which is
        /// the identity matrix. Its t values are zero and IsMetric is false.
        /// </summary>
        public TlLocator()
        {
            // CreateTlLocator replaces this GUID immediately, so when that factory is used this
            // first key is discarded.
            this.ID = Guid.NewGuid();
            this.IsMetric = false;

            this.r00 = 1.0;
            this.r01 = 0.0;
            this.r02 = 0.0;

            this.r10 = 0.0;
            this.r11 = 1.0;
            this.r12 = 0.0;

            this.r20 = 0.0;
            this.r21 = 0.0;
            this.r22 = 1.0;

            this.t0 = 0.0;
            this.t1 = 0.0;
            this.t2 = 0.0;
        }

        /// <summary>
        /// Copies the metric flag and all twelve numbers but draws a new GUID, so the copy does not
        /// share its source's key. The TlConnection collection is not carried over. A null locator
        /// throws NullReferenceException on the first read.
        /// </summary>
        public TlLocator(TlLocator locator)
        {
            this.ID = Guid.NewGuid();
            this.IsMetric = locator.IsMetric;

            this.r00 = locator.r00;
            this.r01 = locator.r01;
            this.r02 = locator.r02;

            this.r10 = locator.r10;
            this.r11 = locator.r11;
            this.r12 = locator.r12;

            this.r20 = locator.r20;
            this.r21 = locator.r21;
            this.r22 = locator.r22;

            this.t0 = locator.t0;
            this.t1 = locator.t1;
            this.t2 = locator.t2;
        }

        /// <summary>
        /// Will instantiate and return a clone of this locator with all the same properties but different ID
        /// </summary>
        public virtual TlLocator DeepCopy()
        {
            return new TlLocator(this);
        }

        /// <summary>
        /// Overwrites the metric flag and all twelve numbers in place and leaves ID and the
        /// TlConnection collection alone, so this entity keeps its identity. This differs from the
        /// copy constructor, which gives a new key. Because the method is virtual, a subclass that
        /// adds fields has to override it and call this version to keep the copy complete.
        /// </summary>
        public virtual void CopyFrom(TlLocator locator)
        {
            this.IsMetric = locator.IsMetric;

            this.r00 = locator.r00;
            this.r01 = locator.r01;
            this.r02 = locator.r02;

            this.r10 = locator.r10;
            this.r11 = locator.r11;
            this.r12 = locator.r12;

            this.r20 = locator.r20;
            this.r21 = locator.r21;
            this.r22 = locator.r22;

            this.t0 = locator.t0;
            this.t1 = locator.t1;
            this.t2 = locator.t2;
        }

        /// <summary>
        /// Because the parameterless constructor runs first, the result is an inch locator with
        /// identity r values, zero t values and the given key.
        /// </summary>
        public static TlLocator CreateTlLocator(global::System.Guid id)
        {
            TlLocator tlLocator = new TlLocator();
            tlLocator.ID = id;
            return tlLocator;
        }

        /// <summary>
        /// Entity key of the locator, marked with EntityKeyProperty = true and non-nullable.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality test keeps a same-value assignment, such as setting the current
                // GUID again, from raising change notifications; the other setters here have no
                // such test. Entity Framework refuses a changed key on an entity its context
                // tracks, so this test lets a same-value assignment through without that error.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// Nullable flag that the constructors set to false or copy from the source, so null
        /// appears only if assigned later. Changing it only stores the flag; none of the twelve
        /// numbers is rescaled.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsMetric
        {
            get
            {
                return _IsMetric;
            }
            set
            {
                this.ReportPropertyChanging("IsMetric");
                _IsMetric = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsMetric");
                this.ReportPropertyChanged("IsMetric");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsMetric;

        /// <summary>
        /// Each r and t setter reports Changing and Changed without comparing values, so
        /// reassigning the same number still notifies change tracking.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> r00
        {
            get
            {
                return _r00;
            }
            set
            {
                this.ReportPropertyChanging("r00");
                // SetValidValue hands a nullable double back as given, so an assigned null is
                // stored, in line with IsNullable = true.
                _r00 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "r00");
                this.ReportPropertyChanged("r00");
            }
        }
        private global::System.Nullable<global::System.Double> _r00;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> r01
        {
            get
            {
                return _r01;
            }
            set
            {
                this.ReportPropertyChanging("r01");
                _r01 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "r01");
                this.ReportPropertyChanged("r01");
            }
        }
        private global::System.Nullable<global::System.Double> _r01;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> r02
        {
            get
            {
                return _r02;
            }
            set
            {
                this.ReportPropertyChanging("r02");
                _r02 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "r02");
                this.ReportPropertyChanged("r02");
            }
        }
        private global::System.Nullable<global::System.Double> _r02;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> r10
        {
            get
            {
                return _r10;
            }
            set
            {
                this.ReportPropertyChanging("r10");
                _r10 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "r10");
                this.ReportPropertyChanged("r10");
            }
        }
        private global::System.Nullable<global::System.Double> _r10;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> r11
        {
            get
            {
                return _r11;
            }
            set
            {
                this.ReportPropertyChanging("r11");
                _r11 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "r11");
                this.ReportPropertyChanged("r11");
            }
        }
        private global::System.Nullable<global::System.Double> _r11;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> r12
        {
            get
            {
                return _r12;
            }
            set
            {
                this.ReportPropertyChanging("r12");
                _r12 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "r12");
                this.ReportPropertyChanged("r12");
            }
        }
        private global::System.Nullable<global::System.Double> _r12;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> r20
        {
            get
            {
                return _r20;
            }
            set
            {
                this.ReportPropertyChanging("r20");
                _r20 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "r20");
                this.ReportPropertyChanged("r20");
            }
        }
        private global::System.Nullable<global::System.Double> _r20;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> r21
        {
            get
            {
                return _r21;
            }
            set
            {
                this.ReportPropertyChanging("r21");
                _r21 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "r21");
                this.ReportPropertyChanged("r21");
            }
        }
        private global::System.Nullable<global::System.Double> _r21;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> r22
        {
            get
            {
                return _r22;
            }
            set
            {
                this.ReportPropertyChanging("r22");
                _r22 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "r22");
                this.ReportPropertyChanged("r22");
            }
        }
        private global::System.Nullable<global::System.Double> _r22;

        /// <summary>
        /// t0, t1 and t2 default to 0.0. Both the copy constructor and CopyFrom copy them along
        /// with the r values.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> t0
        {
            get
            {
                return _t0;
            }
            set
            {
                this.ReportPropertyChanging("t0");
                _t0 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "t0");
                this.ReportPropertyChanged("t0");
            }
        }
        private global::System.Nullable<global::System.Double> _t0;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> t1
        {
            get
            {
                return _t1;
            }
            set
            {
                this.ReportPropertyChanging("t1");
                _t1 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "t1");
                this.ReportPropertyChanged("t1");
            }
        }
        private global::System.Nullable<global::System.Double> _t1;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> t2
        {
            get
            {
                return _t2;
            }
            set
            {
                this.ReportPropertyChanging("t2");
                _t2 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "t2");
                this.ReportPropertyChanged("t2");
            }
        }
        private global::System.Nullable<global::System.Double> _t2;

        /// <summary>
        /// Navigation to TlConnection over FK_TlConnection_0_0. XmlIgnore and SoapIgnore keep it
        /// out of XML and SOAP serialization, while DataMember keeps it in data contract
        /// serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlConnection_0_0", "TlConnection")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TlConnection> TlConnection
        {
            get
            {
                // Fetched from the RelationshipManager on every read; no field in this class holds
                // the collection.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlConnection>("ToolDatabaseModel.FK_TlConnection_0_0", "TlConnection");
            }
            set
            {
                // A null value is ignored and leaves the current collection in place. A non-null
                // one is passed to InitializeRelatedCollection.
                if (value != null)
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlConnection>("ToolDatabaseModel.FK_TlConnection_0_0", "TlConnection", value);
                }
            }
        }
    }
}
