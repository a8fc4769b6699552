/*
 * Holds a property name and a direction as one sort criterion, with value equality so that equal
 * criteria compare and hash alike. It also declares an observable collection type for ordered
 * lists of these criteria.
 */
using System;
using System.ComponentModel;

namespace Infragistics.Controls.DataSource
{
	#region SortDescription Class

	/// <summary>
	/// Describes how the items in a collection should be sorted.
	/// </summary>
	[System.Runtime.CompilerServices.DontHideAttribute]
	public class SortDescription
	{
		#region Constructor

		/// <summary>
		/// Direction keeps its default, the first ListSortDirection member, Ascending.
		/// </summary>
		public SortDescription(string propertyName)
		{
			this.PropertyName = propertyName;
		}
		public SortDescription(string propertyName, ListSortDirection direction)
		{
			this.PropertyName = propertyName;
			this.Direction = direction;
		}

		#endregion
		#region Properties

		#region Name

		public string PropertyName { get; set; }

		#endregion
		#region Direction

		public ListSortDirection Direction { get; set; }

		#endregion

		#endregion
		#region Object

		/// <summary>
		/// Compares the given object instance to a SortDescription object
		/// </summary>
		/// <returns>True of both objects are the same, false otherwise</returns>
		public override bool Equals(object other)
		{
			// Any argument that is not a SortDescription, including null, goes to object.Equals,
			// which compares references and so returns false for it.
			SortDescription description = other as SortDescription;
			if (description == null)
				return base.Equals(other);

			return description.PropertyName == this.PropertyName
				&& description.Direction == this.Direction;
		}

		#endregion
		#region Methods

		/// <summary>
		/// A method to determine hashcodes for particular sorting strategies
		/// </summary>
		public override int GetHashCode()
		{
			// The hash combines the same two fields that Equals compares, so equal descriptions
			// get equal hashes. Descending, whose value is 1, adds one to the scaled name hash.
			return this.PropertyName.GetHashCode() * 17 + (int) this.Direction;
		}

		#endregion
	}

	#endregion
	#region SortDescriptionCollection

	/// <summary>
	/// Represents a set of sorting criteria to be used for sorting data for an underlying collection.
	/// </summary>
	[System.Runtime.CompilerServices.DontHideAttribute]
	public class SortDescriptionCollection : SyncableObservableCollection<SortDescription>
	{
		#region Constructor

		public SortDescriptionCollection() : base()
		{
		}

		#endregion
	}

	#endregion
}
