using System;
using System.ComponentModel;

namespace Orathor.Reports.Interfaz
{
    /// <summary>
    /// Base of the objects shown in the property grid: every property is handed out wrapped in a
    /// GlobalizedPropertyDescriptor so the grid shows translated names, descriptions and categories.
    /// </summary>
    public class GlobalizedObject : ICustomTypeDescriptor
    {
        private PropertyDescriptorCollection globalizedProps;

        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        /// <summary>
        /// Property values are read and written on this object itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Built once on the first call and reused afterwards, so the attributes passed on
            // later calls are ignored and the grid always gets the same wrapped descriptors.
            if (globalizedProps == null)
            {
                // Passing true skips this object's own ICustomTypeDescriptor, so the reflected
                // properties are read without recursing back into this method.
                PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, attributes, true);
                globalizedProps = new PropertyDescriptorCollection(null);
                foreach (PropertyDescriptor oProp in baseProps)
                    globalizedProps.Add(new GlobalizedPropertyDescriptor(oProp));
            }
            return globalizedProps;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // An empty filter asks for every property.
            return GetProperties(new Attribute[0]);
        }
    }
}
