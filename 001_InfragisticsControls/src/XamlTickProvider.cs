/*
 * Runs registered callbacks once per rendered XAML frame through CompositionTarget.Rendering,
 * attaching that handler with the first registration and detaching it when the last one is torn
 * down.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.Foundation;
using Infragistics.Controls.Grid;

namespace Infragistics.Controls
{
	internal class XamlTickProvider : Infragistics.ITickProvider
	{
		
		public int SetupTicking(Action callback)
		{
			// Ids start at 0 and rise by one per call, so the third call returns 2.
			int id = _currentID;
			++_currentID;
			_tickingCallbacks[id] = callback;
			if(!_ticking)
			{
				CompositionTarget.Rendering += CompositionTarget_Rendering;
				_ticking = true;
			}
			return id;
		}

		void CompositionTarget_Rendering(object sender, object e)
		{
			// Copying into a list first lets a callback set up or tear down ticking mid-frame
			// without changing the dictionary being enumerated.
			_toCall.Clear();
			foreach (var item in _tickingCallbacks.Values)
			{
				_toCall.Add(item);
			}
			for(var i = 0; i < _toCall.Count; i++)
			{
				_toCall[i]();
			}
			_toCall.Clear();
		}

		public void RequestFrame(int id)
		{
		}

		public void TeardownTicking(int id)
		{
			_tickingCallbacks.Remove(id);
			if(_tickingCallbacks.Count == 0 && _ticking)
			{
				_ticking = false;
				CompositionTarget.Rendering -= CompositionTarget_Rendering;
			}
		}

		private bool _ticking = false;
		private Dictionary<int, Action> _tickingCallbacks = new Dictionary<int, Action>();
		private List<Action> _toCall = new List<Action>();
		private int _currentID = 0;
	}
}
