/*
 * Shows a list of holder segment view models in a property grid, with each element as its own
 * property named by its position. The collection implements ICustomTypeDescriptor so that
 * GetProperties can replace the real properties with one HolderSegmentCollectionPropertyDescriptor
 * per element. Each descriptor keeps the collection and a fixed index, and it reads whatever
 * segment sits at that index each time it is asked. Two ExpandableObjectConverter subclasses
 * supply the text a grid shows for a segment and for the collection. The descriptor list is
 * rebuilt on every GetProperties call, so it follows the current element count.
 */
using System;
using System.Collections;
using System.ComponentModel;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.Converters
{
    /// <summary>
    /// RefreshProperties.All tells a designer to query every property again when this value
    /// changes, so the per-index entries are rebuilt after the list changes.
    /// </summary>
    [RefreshProperties(RefreshProperties.All)]
    public class HolderSegmentCollection : CollectionBase, ICustomTypeDescriptor
    {
        /// <summary>
        /// The untyped CollectionBase.List stores objects, so each read casts back to the view
        /// model type; an element of another type would throw InvalidCastException here.
        /// </summary>
        public TlHolderSegmentViewModel this[int index] => (TlHolderSegmentViewModel) this.List[index];

        public void Add(TlHolderSegmentViewModel segment)
            => this.List.Add(segment);

        public void Remove(TlHolderSegmentViewModel segment)
            => this.List.Remove(segment);

        /// <summary>
        /// Each TypeDescriptor call passes true for noCustomTypeDesc so that it reads the class's
        /// own metadata instead of calling back into this ICustomTypeDescriptor, which would
        /// recurse without end.
        /// </summary>
        public string GetClassName() => TypeDescriptor.GetClassName(this, true);

        public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(this, true);

        public string GetComponentName() => TypeDescriptor.GetComponentName(this, true);

        public TypeConverter GetConverter() => TypeDescriptor.GetConverter(this, true);

        public EventDescriptor GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);

        public PropertyDescriptor GetDefaultProperty() => TypeDescriptor.GetDefaultProperty(this, true);

        public object GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);

        public EventDescriptorCollection GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(this, attributes, true);

        public EventDescriptorCollection GetEvents() => TypeDescriptor.GetEvents(this, true);

        /// <summary>
        /// The collection itself owns every element descriptor, which matches the component those
        /// descriptors ignore in GetValue.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) => this;

        /// <summary>
        /// The attribute filter is ignored, so filtered and unfiltered requests return the same
        /// per-index list.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            => GetProperties();

        public PropertyDescriptorCollection GetProperties()
        {
            // The collection starts empty, so an empty list exposes no properties at all.
            PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);

            for (var i = 0; i < this.List.Count; i++)
            {
                HolderSegmentCollectionPropertyDescriptor pd = new HolderSegmentCollectionPropertyDescriptor(this, i);
                result.Add(pd);
            }
            return result;
        }
    }

    /// <summary>
    /// Formats a segment as its three sizes in braces; for example TopWidth 10, BottomWidth 8 and
    /// Height 5 give "{ 10, 8, 5 }". ToString uses the current culture, so the decimal separator
    /// follows it.
    /// </summary>
    internal class HolderSegmentConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is TlHolderSegmentViewModel)
            {
                TlHolderSegmentViewModel hsModel = (TlHolderSegmentViewModel)value;
                return "{ " + hsModel.TopWidth.ToString() + ", " + hsModel.BottomWidth.ToString() + ", " + hsModel.Height.ToString() + " }";
            }
            else
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }

    /// <summary>
    /// For a segment value converted to string it returns a fixed resource text; every other value
    /// or target type goes to the base expandable conversion.
    /// </summary>
    internal class HolderSegmentCollectionConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is TlHolderSegmentViewModel)
                return ApplicationStrings.HolderSegmentCollectionToolTip;
            else
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }

    public class HolderSegmentCollectionPropertyDescriptor : PropertyDescriptor
    {
        private HolderSegmentCollection collection = null;
        private int index = -1;
        /// <summary>
        /// The internal name is "#" plus the index, for example "#2", while DisplayName shows
        /// "[2]".
        /// </summary>
        public HolderSegmentCollectionPropertyDescriptor(HolderSegmentCollection segs, int indx)
            : base("#" + indx.ToString(), null)
        {
            collection = segs;
            index = indx;
        }
        public override AttributeCollection Attributes => new AttributeCollection(null);

        public override Type ComponentType => this.collection.GetType();

        public override string DisplayName => "[" + this.index.ToString() + "]";

        public override bool IsReadOnly => false;

        /// <summary>
        /// The type comes from the element now at the index, so the index must still be inside the
        /// list when this is read.
        /// </summary>
        public override Type PropertyType => this.collection[index].GetType();

        public override string Description
        {
            get
            {
                TlHolderSegmentViewModel s = this.collection[index];
                // Uses the same "{ top, bottom, height }" text as HolderSegmentConverter.
                return "{ " + s.TopWidth.ToString() + ", " + s.BottomWidth.ToString() + ", " + s.Height.ToString() + " }";
            }
        }

        /// <summary>
        /// The component argument is ignored; the value always comes from the stored collection and
        /// index.
        /// </summary>
        public override object GetValue(object component) => this.collection[index];

        public override bool CanResetValue(object component) => true;

        public override void ResetValue(object component)
        {
            return;
        }

        public override bool ShouldSerializeValue(object component) => true;

        public override void SetValue(object component, object value)
        {
            return;
        }
    }
}
