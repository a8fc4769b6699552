using System;

#if WINDOWS_PHONE
#endif

namespace Infragistics.Controls.Grid.Implementation
{
    internal interface IDelayedExecutionManager
    {
        int ExecuteIn( Action action, int delayInMS );
        void CancelPending( int id );
    }
}
