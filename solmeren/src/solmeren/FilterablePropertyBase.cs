/*
 * Implements ICustomTypeDescriptor so a PropertyGrid reading this object gets a filtered property
 * list. Every other member forwards to TypeDescriptor with noCustomTypeDesc set to true, which
 * reads the class's own metadata instead of calling back into these methods. The filter uses the
 * controlling property's value at the moment of the call, so the list reflects current values only
 * when properties are queried again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace solmeren
{
    /// <summary>
    /// Base of objects edited in a PropertyGrid: a property marked with DynamicPropertyFilter is
    /// shown only while the property it names has the value the attribute gives (ShowOn).
    /// </summary>
    [Serializable()]
    class FilterablePropertyBase : ICustomTypeDescriptor
    {
        /// <summary>
        /// Example: a property whose filter names "Mode" with ShowOn "Thumbnails" stays only while
        /// Mode's value prints exactly "Thumbnails" (case-sensitive). If Mode is null or no
        /// property of that name exists, it is dropped. Properties without the attribute always
        /// pass.
        /// </summary>
        protected PropertyDescriptorCollection GetFilteredProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection all = TypeDescriptor.GetProperties(this, attributes, true);
            List<PropertyDescriptor> shown = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor pd in all)
            {
                DynamicPropertyFilterAttribute filter = (DynamicPropertyFilterAttribute)pd.Attributes[typeof(DynamicPropertyFilterAttribute)];
                if (filter != null)
                {
                    // The owner is looked up in the unfiltered, attribute-free list, so it is
                    // found even when the caller's attributes or its own filter would hide it.
                    PropertyDescriptor owner = TypeDescriptor.GetProperties(this, true)[filter.PropertyName];
                    object value = owner == null ? null : owner.GetValue(this);
                    if (value == null || value.ToString() != filter.ShowOn)
                        continue;
                }
                shown.Add(pd);
            }
            return new PropertyDescriptorCollection(shown.ToArray());
        }

        #region ICustomTypeDescriptor
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetFilteredProperties(attributes);
        }

        /// <summary>
        /// Passing null means no attribute filter, so only the dynamic filter removes properties.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return GetFilteredProperties(null);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Returning this makes the grid read and write values on this object.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion
    }
}
