/*
 * XAML setters that SafeSetters applies to the element they are attached to. Each setter is applied
 * on its own: one whose property or value does not fit the element is skipped and the rest still
 * apply.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;

namespace Infragistics
{
	public class SafeSetterCollection : List<Setter>
	{
		public void Apply(DependencyObject target)
		{
			foreach (Setter setter in this)
			{
				try
				{
					target.SetValue(setter.Property, setter.Value);
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
