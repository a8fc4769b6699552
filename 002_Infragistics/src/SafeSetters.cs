/*
 * Defines an attached Setters property that holds a SafeSetterCollection; whenever a non-null
 * collection is assigned to an element, the change callback calls its Apply method with that
 * element.
 */
using System.Runtime;
using Windows.UI.Xaml;

namespace Infragistics
{
    public static class SafeSetters
    {
        public static readonly DependencyProperty SettersProperty = DependencyProperty.RegisterAttached(
            "Setters",
            typeof(SafeSetterCollection),
            typeof(SafeSetters),
            new PropertyMetadata(null, (o, e) => {
                OnSettersChanged(o, e.OldValue as SafeSetterCollection, e.NewValue as SafeSetterCollection);
            }));

        public static void SetSetters(DependencyObject target, SafeSetterCollection setters)
        {
            target.SetValue(SettersProperty, setters);
        }

        public static SafeSetterCollection GetSetters(DependencyObject target)
        {
            return (SafeSetterCollection)target.GetValue(SettersProperty);
        }

        private static void OnSettersChanged(DependencyObject o, SafeSetterCollection oldValue, SafeSetterCollection newValue)
        {
            // Clearing or replacing the value does nothing to the old collection's effects; only
            // the new collection is applied.
            if(newValue != null)
            {
                newValue.Apply(o);
            }
        }
    }
}
