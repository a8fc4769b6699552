/*
 * Resolves text encodings by code page or by name from a collection the caller supplies. Whenever
 * that collection changes, it raises EncodingsChanged with the removed and added items. Both
 * lookups return null while no collection is set. They throw ArgumentException with a localized
 * message when nothing matches, with one message for an empty collection and another for a missing
 * entry. Design-mode loading of encodings is gated by a static flag that is computed once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Text;
using Windows.Foundation;


namespace Infragistics
{
    /// <summary>
    /// Provides additional information for the EncodingsChanged event.
    /// </summary>
    public class EncodingsChangedEventArgs : EventArgs
    {
        IList _oldValue;
        IList _newValue;

        /// <summary>
        /// Creates a new EncodingsChangedEventArgs with the old and new values specified.
        /// </summary>
        /// <param name="oldValue">The list of Encodings previously in the collection.</param>
        /// <param name="newValue">The list of Encodings added to the collection.</param>
        public EncodingsChangedEventArgs(IList oldValue, IList newValue)
        {
            // Either list may be null, depending on the kind of collection change that produced
            // it.
            OldValue = oldValue;
            NewValue = newValue;
        }

        #region BaseProperties
        #region OldValue

        /// <summary>
        /// Returns or sets the old value being passed to OnOldValueChanged.
        /// </summary>
        public IList OldValue
        {
            get
            {
                return _oldValue;
            }
            private set
            {
                _oldValue = value;
            }
        }
        #endregion //OldValue

        #region NewValue

        /// <summary>
        /// Returns or sets the new value being passed to OnNewValueChanged.
        /// </summary>
        public IList NewValue
        {
            get
            {
                return _newValue;
            }
            private set
            {
                _newValue = value;
            }
        }
        #endregion NewValue	
        #endregion BaseProperties
    }


    /// <summary>
    /// Provides the services for managing encodings.
    /// </summary>
    public class EncodingService
    {
        #region Member Variables
        private static bool AreEncodingsInitialized = false;
        private EncodingsCollection _encodings;
        #endregion Member Variables

        #region Events / Delegates

        /// <summary>
        /// Occurs when the Encodings collection changes.
        /// </summary>
        public event EventHandler<EncodingsChangedEventArgs> EncodingsChanged;
        #endregion Events / Delegates

        /// <summary>
        /// The list of encodings available to use.
        /// </summary>
        public EncodingsCollection Encodings
        {
            get
            {
                return _encodings;
            }
            set
            {
                // The collection being replaced no longer reports its changes.
                if (_encodings != null)
                    _encodings.CollectionChanged -= _encodings_CollectionChanged;
                _encodings = value;
                // Subscribes to each non-null collection that is assigned; assigning null makes
                // the lookups return null.
                if (_encodings != null)
                    _encodings.CollectionChanged += _encodings_CollectionChanged;
            }
        }

        void _encodings_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // For an addition OldItems is null, and for a removal NewItems is null, so handlers
            // must expect either one to be missing. No event is raised when nothing is subscribed.
            if (EncodingsChanged != null)
                EncodingsChanged(this, new EncodingsChangedEventArgs(e.OldItems, e.NewItems));
        }

        /// <summary>
        /// Shared by all instances and filled on first use by IsInDesignMode; the only value this
        /// code assigns is false.
        /// </summary>
        private static bool? isInDesignMode = null;

        protected static bool IsInDesignMode()
        {
            if (!isInDesignMode.HasValue)
                isInDesignMode = false;

            return isInDesignMode.Value;
        }

        internal void InitializeEncodings()
        {
        }

        /// <summary>
        /// Loads encodings into the encoding service if it is in design mode.
        /// </summary>
        public void LoadEncodings()
        {
            // InitializeEncodings runs only when IsInDesignMode reports true.
            if (IsInDesignMode())
            {
                InitializeEncodings();
            }
        }

        /// <summary>
        /// Retrieves an Encoding based on the code page.
        /// </summary>
        /// <param name="codePage">The code page of that the encoding supports.</param>
        /// <returns>The Encoding object corresponding to the code page. As Encoding is abstract in .Net, this will be an object of a type that inherits Encoding.</returns>
        public Encoding GetEncoding(int codePage)
        {
            // The null check comes before anything else, so a missing collection gives null rather
            // than an exception.
            if (Encodings == null)
                return null;

            // A linear scan returns the first entry whose CodePage matches; the as cast yields
            // null if that entry is not an Encoding.
            foreach (IEncoding e in Encodings)
            {
                if (e.CodePage == codePage)
                    return e as Encoding;
            }

            // Example: an empty collection throws the NoEncodingsLoaded message, while a
            // collection that lacks code page N throws NotSupportedEncoding, formatted with the
            // words code page and N.
            if (Encodings.Count == 0)
                throw new ArgumentException(string.Format(CultureInfoHelper.CultureToUse, global::SR.GetString("NoEncodingsLoaded")));
            else
                throw new ArgumentException(string.Format(CultureInfoHelper.CultureToUse, global::SR.GetString("NotSupportedEncoding"), "code page", codePage));

        }

        /// <summary>
        /// Retrieves an Encoding based on the name.
        /// </summary>
        /// <param name="name">The name of the encoding, as represented by <see cref="Encoding.EncodingName"/></param>
        /// <returns>The Encoding object corresponding to the name. As Encoding is abstract in .Net, this will be an object of a type that inherits Encoding.</returns>
        public Encoding GetEncoding(string name)
        {

            // Even the two names handled below need a collection to be set; without one this
            // returns null.
            if (Encodings == null)
                return null;

            // workaround for unsupported encodings
            List<string> unSupportedEncodings = new List<string> { "ISO-10646-UCS-2", "UTF-8" };
            // These two names are served by Encoding.GetEncoding instead of the collection.
            // Contains compares case-sensitively, so a name with different casing, such as utf-8,
            // falls through to the collection scan.
            if (unSupportedEncodings.Contains(name))
            {
                return Encoding.GetEncoding(name);
            }


            foreach (IEncoding e in Encodings)
            {
                // Names are compared ordinally and case-sensitively, and the first match wins.
                if (e.Name == name)
                    return e as Encoding;
            }

            // Uses the same two failure messages as the code-page lookup, formatted with the word
            // name and the requested name.
            if (Encodings.Count == 0)
                throw new ArgumentException(string.Format(CultureInfoHelper.CultureToUse, global::SR.GetString("NoEncodingsLoaded")));
            else
                throw new ArgumentException(string.Format(CultureInfoHelper.CultureToUse, global::SR.GetString("NotSupportedEncoding"), "name", name));
        }
    }
}
