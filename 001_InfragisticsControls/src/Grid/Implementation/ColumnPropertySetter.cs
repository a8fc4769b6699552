/*
 * Describes one property assignment for a responsive phase: a column name or key, a property name
 * and a value.
 */
using System;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid.Implementation
{
	[WidgetAttribute]
	internal class ColumnPropertySetter
	{
		internal object ExternalObject { get; set; }

		public string ColumnName { get; set; }

		public string PropertyName { get; set; }

		public Object Value { get; set; }
	}
}
