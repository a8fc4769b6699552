using System;

namespace Infragistics
{
    /// <summary>
    /// Calls back once a frame while ticking is set up, so that animations advance with the display.
    /// </summary>
    public interface ITickProvider
    {
        /// <summary>Registers a callback to call on each frame and returns the id of that registration.</summary>
        int SetupTicking(Action callback);

        /// <summary>Asks for the next frame of the registration with the given id.</summary>
        void RequestFrame(int id);

        /// <summary>Removes the registration with the given id.</summary>
        void TeardownTicking(int id);
    }
}
