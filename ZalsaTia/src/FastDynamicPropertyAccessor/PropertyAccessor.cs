/*
 * Reads and writes one named property of a type by reflection, for callers that walk a type's
 * properties by name.
 */
using System;
using System.Reflection;

namespace ZalsaTia.FastDynamicPropertyAccessor
{
    public class PropertyAccessor : IPropertyAccessor
    {
        private readonly PropertyInfo property;

        public PropertyAccessor(Type targetType, string propertyName)
        {
            property = targetType.GetProperty(propertyName);
            if (property == null)
            {
                throw new PropertyAccessorException(string.Format("Property \"{0}\" does not exist for type {1}.", propertyName, targetType));
            }
        }

        public object Get(object target)
        {
            return property.GetValue(target, null);
        }

        public void Set(object target, object value)
        {
            property.SetValue(target, value, null);
        }
    }
}
