using System;
using Infragistics.Controls.Grid;

namespace Infragistics.Controls
{
	/// <summary>
	/// Event args for ResponsiveStateEntering
	/// </summary>
	public class ResponsiveStateEnteringEventArgs : EventArgs
	{
		private Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventArgs _innerArgs;

        /// <summary>
        /// Constructor
        /// </summary>
		internal ResponsiveStateEnteringEventArgs(Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventArgs innerArgs)
		{
			_innerArgs = innerArgs;
		}
	}

	/// <summary>
	/// Event args for ResponsiveStateEntered
	/// </summary>
	public class ResponsiveStateEnteredEventArgs : EventArgs
	{
		private Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventArgs _innerArgs;

        /// <summary>
        /// Constructor
        /// </summary>
		internal ResponsiveStateEnteredEventArgs(Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventArgs innerArgs)
		{
			_innerArgs = innerArgs;
		}
	}

	/// <summary>
	/// Event args for ResponsiveStateExited
	/// </summary>
	public class ResponsiveStateExitedEventArgs : EventArgs
	{
		private Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventArgs _innerArgs;

        /// <summary>
        /// Constructor
        /// </summary>
		internal ResponsiveStateExitedEventArgs(Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventArgs innerArgs)
		{
			_innerArgs = innerArgs;
		}
	}
}
