using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.System;
using Windows.UI.Core;

namespace Infragistics.Controls.Grid
{
    /// <summary>
    /// Represents a primary key/value pair of a collection of selected keys.
    /// </summary>
    /// <seealso cref="GridSelectedKeysCollection" />
    [System.Runtime.CompilerServices.DontHideAttribute]
    public class PrimaryKeyValue
    {
        private string[] _primaryKey;
        private object[] _primaryKeyValue;

        /// <summary>
        /// Gets the primary key fields.
        /// </summary>
        public string[] Key
        {
            get
            {
                return this._primaryKey;
            }
        }

        /// <summary>
        /// Gets the primary key field values.
        /// </summary>
        public object[] Value
        {
            get
            {
                return this._primaryKeyValue;
            }
        }
        /// <summary>
        /// Initializes a primary key value collection with a set of field names for the primary key and a collection of primary key values. 
        /// </summary>
        /// <param name="primaryKey">Collection of field names for the primary key</param>
        /// <param name="primaryKeyValue">Collection of primary key values.</param>
        public PrimaryKeyValue(string[] primaryKey, object[] primaryKeyValue)
        {
            this._primaryKey = primaryKey;
            this._primaryKeyValue = primaryKeyValue;
        }
        /// <summary>
        /// Initializes a primary key value collection with a collection of primary key values. 
        /// </summary>
        /// <param name="primaryKeyValue">Collection of primary key values.</param>
        public PrimaryKeyValue(object[] primaryKeyValue)
        {
            this._primaryKey = null;
            this._primaryKeyValue = primaryKeyValue;
        }
        /// <summary>
        /// Initializes a primary key value collection with a primary key value. 
        /// </summary>
        /// <param name="primaryKeyValue">A primary key value.</param>
        public PrimaryKeyValue(object primaryKeyValue)
        {
            this._primaryKey = null;
            this._primaryKeyValue = new object[1];
            this._primaryKeyValue[0] = primaryKeyValue;
        }

        /// <summary>
        /// Returns true if this key value is the same as the provided key value
        /// </summary>
        public override bool Equals(object obj)
        {
            // Check for null values and compare run-time types.
            PrimaryKeyValue keyValue = obj as PrimaryKeyValue;
            if (keyValue == null)
                return false;
            if ( keyValue._primaryKeyValue == null && this._primaryKeyValue == null)
                return true;
            if ( keyValue._primaryKeyValue == null || this._primaryKeyValue == null)
                return false;
            if ( keyValue._primaryKeyValue.Length != this._primaryKeyValue.Length)
                return false;

            for ( int i = 0; i < this._primaryKeyValue.Length; i++)
            {
                if (!this.AreEqual(this._primaryKeyValue[i], keyValue._primaryKeyValue[i]))
                    return false;
            }

            return true;
        }

        private bool AreEqual( object v1, object v2)
        {
            if ( v1 == null && v2 == null)
                return true;
            if ( v1 == null && v2 != null)
                return false;

            return v1.Equals(v2);
        }

        /// <summary>
        /// Returns a hashing key.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            if (this._primaryKeyValue == null || this._primaryKeyValue.Length == 0)
                return 0;

            int hashCode = 0;
            hashCode = GetSubHashCode( this._primaryKeyValue[0] );
            for (int i = 1; i < this._primaryKeyValue.Length; i++)
            {
                hashCode = (hashCode * 17) + GetSubHashCode(this._primaryKeyValue[i]);
            }
            return hashCode;
        }

        private int GetSubHashCode( object val)
        {
            if (val == null)
                return 0;
            return val.GetHashCode();
        }
    }
}
