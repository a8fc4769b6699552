namespace Infragistics.Controls
{
	/// <summary>
	/// Tells of a changed property with its old and new values.
	/// </summary>
	public class PropertyChangedEventArgs<T> : System.ComponentModel.PropertyChangedEventArgs
	{
		public PropertyChangedEventArgs(string propertyName, T oldValue, T newValue)
			: base(propertyName)
		{
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		public T OldValue { get; private set; }

		public T NewValue { get; private set; }
	}
}
