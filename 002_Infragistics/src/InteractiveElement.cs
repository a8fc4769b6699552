/*
 * Keeps two flags that only the pointer hooks change: entering and leaving set and clear the hover
 * flag, and a left press and release set and clear the pressed flag. The other hooks do nothing,
 * so a derived element overrides only the events it reacts to.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Windows.UI.Xaml.Input;
using Windows.Foundation;

namespace Infragistics
{
    internal abstract class InteractiveElement : VisualElement
    {
        #region Fields

        private bool _isMouseOver;
        private bool _isMouseCaptured;

        #endregion
        #region Constructors

        protected InteractiveElement()
        {
        }

        #endregion
        #region Methods

        #region Public Methods

        public bool IsMouseOver
        {
            get
            {
                return this._isMouseOver;
            }
            // Private, so a derived element can change this flag only through the enter and leave
            // hooks.
            private set
            {
                this._isMouseOver = value;
            }
        }

        public bool IsMouseCaptured
        {
            get
            {
                return this._isMouseCaptured;
            }
            private set
            {
                this._isMouseCaptured = value;
            }
        }

        public virtual void OnMouseMove(PointerRoutedEventArgs e)
        {

        }

        /// <summary>
        /// An override that skips the base call leaves IsMouseOver stale.
        /// </summary>
        public virtual void OnMouseEnter(PointerRoutedEventArgs e)
        {
            this.IsMouseOver = true;
        }

        public virtual void OnMouseLeave(PointerRoutedEventArgs e)
        {
            this.IsMouseOver = false;
        }

        /// <summary>
        /// As with enter, an override must call the base to keep IsMouseCaptured current; nothing
        /// here captures the pointer itself.
        /// </summary>
        public virtual void OnMouseLeftButtonDown(PointerRoutedEventArgs e)
        {
            this.IsMouseCaptured = true;
        }

        /// <summary>
        /// A release with no earlier press just leaves the flag false.
        /// </summary>
        public virtual void OnMouseLeftButtonUp(PointerRoutedEventArgs e)
        {
            this.IsMouseCaptured = false;
        }

        public virtual void OnMouseLeftButtonDoubleClick(PointerRoutedEventArgs e)
        {

        }

        public virtual void OnKeyDown(KeyRoutedEventArgs e)
        {

        }

        public virtual void OnKeyUp(KeyRoutedEventArgs e)
        {

        }

        public virtual void OnGotSelection(EventArgs e)
        {

        }

        public virtual void OnLostSelection(EventArgs e)
        {

        }

        #endregion // Public Methods

        #endregion // Methods
    }
}
