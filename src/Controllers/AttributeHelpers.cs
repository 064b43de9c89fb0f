using System;
using System.Linq;

namespace MelmeRen.Mvc.Controllers
{
    public static class AttributeHelpers
    {
        /// <summary>
        /// Returns the value of the first public property of the instance that carries an
        /// attribute of the given type, or default(T) where none does.
        /// </summary>
        public static T GetAttributeValue<T>(object instance, Type attributeType)
        {
            var property = instance.GetType().GetProperties().FirstOrDefault(p => p.IsDefined(attributeType, true));

            return property == null ? default(T) : (T)property.GetValue(instance);
        }
    }
}
