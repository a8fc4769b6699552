#if WINDOWS_UWP
    using Windows.UI.Xaml.Controls;
#elif WINDOWS_PHONE
    using System.Windows;
    using System.Windows.Controls;
#else
    using System.Windows;
    using System.Windows.Controls;
#endif

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents an object with a public method used for applying properties such 
    /// as applying grid templates to the grid for visual validation.
    /// </summary>
    internal interface IPropertySetter
    {
        /// <summary>
        /// Sets the specified peroperty on the receive target to the recieve value.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        void SetProperty(object target, string propertyName, object value);
    }
}
