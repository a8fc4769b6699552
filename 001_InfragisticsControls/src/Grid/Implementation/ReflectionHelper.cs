/*
 * Lists a type's public instance properties that have a public getter, copied into a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace Infragistics.Controls.Grid.Implementation
{
	internal class ReflectionHelper
	{
        public static IEnumerable<PropertyInfo> GetProperties(System.Type classType)
        {
            return classType.GetProperties().Where(p => p.GetGetMethod() != null && p.GetGetMethod().IsPublic && !p.GetGetMethod().IsStatic).ToList();
        }

        /// <summary>
        /// Returns the same property list as GetProperties; it does not inspect fields.
        /// </summary>
        public static IEnumerable<PropertyInfo> GetFields(System.Type classType)
        {
            return classType.GetProperties().Where(p => p.GetGetMethod() != null && p.GetGetMethod().IsPublic && !p.GetGetMethod().IsStatic).ToList();
        }
    }
}
