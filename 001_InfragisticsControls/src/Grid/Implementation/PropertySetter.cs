/*
 * Assigns a value to a public property, chosen by name, of any object through reflection, looking
 * the property up on the target's runtime type.
 */
using System;
namespace Infragistics.Controls.Grid.Implementation
{
    internal class PropertySetter : IPropertySetter
    {
        /// <summary>
        /// Sets a value to the property <paramref name="propertyName"/> of the <paramref name="target"/>
        /// </summary>
        /// <param name="target">The target of the property set</param>
        /// <param name="propertyName">The name of the property to be set</param>
        /// <param name="value">The value to be set to the property</param>
		public void SetProperty(object target, string propertyName, object value)
		{
            Type t = target.GetType();
            var prop = t.GetProperty(propertyName);
            // If no public property has that name, prop is null and this call throws
            // NullReferenceException.
            prop.SetValue(target, value, null);
        }
    }
}
