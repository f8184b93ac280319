/*
 * Presents a list of properties defined at run time to anything that reads objects through
 * ICustomTypeDescriptor, such as a PropertyGrid. Each PropertySpec in Properties is wrapped in a
 * SpecDescriptor whenever properties are requested, and the bag stores no values itself. Reading a
 * property raises GetValue with a PropertySpecEventArgs whose Value starts as null, and the
 * handler fills Value in. Writing a property raises SetValue, which carries the new value. The
 * other ICustomTypeDescriptor members fall back to the TypeDescriptor defaults for the bag's own
 * type.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace WelmeLio.Core.DynamicTable.ReportSource.Template
{
    /// <summary>One property shown by a PropertyBag.</summary>
    public class PropertySpec
    {
        public PropertySpec(string name, Type type, string category, string description)
        {
            Name = name;
            Type = type;
            Category = category;
            Description = description;
        }

        public string Name { get; }

        public Type Type { get; }

        public string Category { get; }

        public string Description { get; }

        /// <summary>Extra attributes, e.g. ReadOnlyAttribute.</summary>
        public Attribute[] Attributes { get; set; }
    }

    public class PropertySpecEventArgs : EventArgs
    {
        public PropertySpecEventArgs(PropertySpec property, object value)
        {
            Property = property;
            Value = value;
        }

        public PropertySpec Property { get; }

        /// <summary>
        /// Value has a setter so that a GetValue handler can hand the property's value back through
        /// the same args object.
        /// </summary>
        public object Value { get; set; }
    }

    public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);

    /// <summary>
    /// An object for a PropertyGrid whose properties are the specs in Properties; their values are
    /// read and written through the GetValue and SetValue events.
    /// </summary>
    public class PropertyBag : ICustomTypeDescriptor
    {
        /// <summary>
        /// The specs are read again each time descriptors are built, so specs added or removed
        /// later appear on the next GetProperties call.
        /// </summary>
        public Collection<PropertySpec> Properties { get; } = new Collection<PropertySpec>();

        public event PropertySpecEventHandler GetValue;

        public event PropertySpecEventHandler SetValue;

        /// <summary>
        /// The attribute filter is ignored, so every spec is returned whatever attributes the
        /// caller asks for.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes) => GetProperties();

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() => GetProperties();

        /// <summary>
        /// These members call TypeDescriptor with noCustomTypeDesc set to true, which makes it read
        /// the bag's real type instead of calling back into this descriptor.
        /// </summary>
        AttributeCollection ICustomTypeDescriptor.GetAttributes() => TypeDescriptor.GetAttributes(this, true);

        string ICustomTypeDescriptor.GetClassName() => TypeDescriptor.GetClassName(this, true);

        string ICustomTypeDescriptor.GetComponentName() => TypeDescriptor.GetComponentName(this, true);

        TypeConverter ICustomTypeDescriptor.GetConverter() => TypeDescriptor.GetConverter(this, true);

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);

        /// <summary>
        /// Returns null, so no property is marked as the default one.
        /// </summary>
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() => null;

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(this, attributes, true);

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() => TypeDescriptor.GetEvents(this, true);

        /// <summary>
        /// Every property is owned by the bag itself, because values live with the event handlers
        /// and not in a separate component.
        /// </summary>
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) => this;

        /// <summary>
        /// New descriptors are built on each call, in the order of Properties.
        /// </summary>
        private PropertyDescriptorCollection GetProperties() =>
            new PropertyDescriptorCollection(Properties.Select(p => (PropertyDescriptor)new SpecDescriptor(this, p)).ToArray());

        private class SpecDescriptor : PropertyDescriptor
        {
            private readonly PropertyBag _bag;
            private readonly PropertySpec _spec;

            /// <summary>
            /// Category and Description are appended after the spec's own Attributes, and a null
            /// Attributes array counts as empty.
            /// </summary>
            public SpecDescriptor(PropertyBag bag, PropertySpec spec)
                : base(spec.Name, (spec.Attributes ?? new Attribute[0]).Concat(new Attribute[] { new CategoryAttribute(spec.Category), new DescriptionAttribute(spec.Description) }).ToArray())
            {
                _bag = bag;
                _spec = spec;
            }

            public override Type ComponentType => typeof(PropertyBag);

            /// <summary>
            /// The property is read-only only when the spec's attributes include
            /// ReadOnlyAttribute(true); without one it is editable.
            /// </summary>
            public override bool IsReadOnly => Attributes.Matches(ReadOnlyAttribute.Yes);

            public override Type PropertyType => _spec.Type;

            public override bool CanResetValue(object component) => false;

            public override object GetValue(object component)
            {
                var e = new PropertySpecEventArgs(_spec, null);
                _bag.GetValue?.Invoke(_bag, e);
                // When no GetValue handler is attached, the value returned is null.
                return e.Value;
            }

            /// <summary>
            /// When no SetValue handler is attached, the written value is dropped.
            /// </summary>
            public override void SetValue(object component, object value) => _bag.SetValue?.Invoke(_bag, new PropertySpecEventArgs(_spec, value));

            /// <summary>
            /// Values cannot be reset, since CanResetValue is false, so this does nothing.
            /// </summary>
            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component) => false;
        }
    }
}
