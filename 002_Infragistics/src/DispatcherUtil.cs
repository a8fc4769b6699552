/*
 * Runs an action on the main view's UI dispatcher at most once while a run is pending. A static
 * list records the queued delegates, and a request for a delegate already in that list is dropped.
 */
using System.Collections.Generic;

#region Namespaces

#endregion // Namespaces

namespace Infragistics
{
    public static class DispatcherUtil
    {
        public static void QueueSingleInvoke(System.Action action)
        {
            if (DispatcherUtil.QueuedActions == null)
            {
                DispatcherUtil.QueuedActions = new List<System.Action>();
            }
            if (!DispatcherUtil.QueuedActions.Contains(action))
            {
                DispatcherUtil.QueuedActions.Add(action);
                Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                    Windows.UI.Core.CoreDispatcherPriority.Normal,
                    () =>
                    {
                        action();
                        // Removal comes after the call, so until the action has finished, a second
                        // request for the same delegate is ignored.
                        DispatcherUtil.QueuedActions.Remove(action);
                    });
            }
        }

        private static List<System.Action> QueuedActions { get; set; }
    } // End of Class
} // End of Namespace
