/*
 * Describes one suggested series as plain data: name and title, the data and its path, a priority,
 * axis and series-kind hints, and an ordered list of member path hints. Each hint ties a column
 * path to a role such as X or Y. Rules build a series, add hints, and hand it to the run context,
 * which fills in any missing priority, path and data. Equals compares every field and the hints in
 * order, so two suggestions built the same way over the same data object compare equal.
 */
using System.Collections.Generic;
using Infragistics.Controls.DataSource;

namespace Infragistics.Controls.Charts.DataAdapters
{
	/// <summary>
	/// Encapsulates instructions for configuring a data series.
	/// </summary>
	[System.Runtime.CompilerServices.DontObfuscate]
	[System.Runtime.CompilerServices.DontHide]
	public class DataSeries
	{
		List<DataSeriesMemberPathHint> _memberPathHints;

		/// <summary>
		/// Creates a new instance of <see cref="DataSeries"/>.
		/// </summary>
		public DataSeries()
		{
			// Hints start as an empty list rather than null, so the hint methods never need a null
			// check.
			_memberPathHints = new List<DataSeriesMemberPathHint>();
			// -1 marks the priority as unset, so the run context gives the series its rule's priority.
			Priority = -1;
		}
		/// <summary>
		/// Gets/sets the name of the series.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets/sets the title of the series.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Gets/sets the data used to populate the series.
		/// </summary>
		public object Data { get; set; }

		/// <summary>
		/// Gets/sets the priority of the series (higher values are drawn on top of lower ones.)
		/// </summary>
		public int Priority { get; set; }

		/// <summary>
		/// Gets/sets a hint describing the desired primary axis.
		/// </summary>
		public DataSeriesAxisType SuggestedPrimaryAxis { get; set; }

		/// <summary>
		/// Gets/sets a hint describing the desired secondary axis.
		/// </summary>
		public DataSeriesAxisType SuggestedSecondaryAxis { get; set; }

		/// <summary>
		/// Gets/sets a hint describing the suggested type of series to use.
		/// </summary>
		public DataSeriesType SuggestedSeries { get; set; }

		/// <summary>
		/// Gets the data path used to retrieve data for this series.
		/// </summary>
		public string DataPath { get; internal set; }

		/// <summary>
		/// Adds a member path hint to the collection.
		/// </summary>
		public void AddMemberPathHint(DataSeriesMemberPathHint hint)
		{
			_memberPathHints.Add(hint);
		}

		/// <summary>
		/// Removes a member path hint from the collection.
		/// </summary>
		public void RemoveMemberPathHint(DataSeriesMemberPathHint hint)
		{
			// List.Remove uses the hint's overridden Equals, so it removes the first hint with the
			// same Path and Intent, not only the same instance.
			_memberPathHints.Remove(hint);
		}
		/// <summary>
		/// Clears all member path hints.
		/// </summary>
		public void ClearMemberPathHints()
		{
			_memberPathHints.Clear();
		}

		/// <summary>
		/// Gets the number of member path hints.
		/// </summary>
		public int GetMemberPathHintCount()
		{
			return _memberPathHints.Count;
		}
		/// <summary>
		/// Gets the member path hint at the specified index.
		/// </summary>
		public DataSeriesMemberPathHint GetMemberPathHintAt(int index)
		{
			return _memberPathHints[index];
		}

		/// <summary>
		/// Finds the first path hint that matches the parameter.
		/// </summary>
		public DataSeriesMemberPathHint FindMatchingHint(DataSeriesMemberIntentType intent)
		{
			// Scans in the order hints were added, so when several share an intent the earliest
			// one wins; null when none match.
			for (int i = 0; i < _memberPathHints.Count; i++)
			{
				if (_memberPathHints[i].Intent == intent)
				{
					return _memberPathHints[i];
				}
			}
			return null;
		}

		internal IList<DataSeriesMemberPathHint> GetAllPathHints()
		{
			// Returns the live list rather than a copy, so changes through it alter this series'
			// hints.
			return _memberPathHints;
		}

		/// <summary>
		/// Overridden method that performs a member by member comparison of the other object vs this.
		/// </summary>
		public override bool Equals(object obj)
		{
			DataSeries other = obj as DataSeries;
			if (other == null)
			{
				return false;
			}

			if (!string.Equals(this.Name, other.Name))
			{
				return false;
			}

			if (!string.Equals(this.Title, other.Title))
			{
				return false;
			}

			// Data is compared with != on object, which is a reference check, so two series over
			// equal but separate collections are unequal.
			if (this.Data != other.Data)
			{
				return false;
			}
			if (this.Priority != other.Priority)
			{
				return false;
			}
			if (this.SuggestedPrimaryAxis != other.SuggestedPrimaryAxis)
			{
				return false;
			}
			if (this.SuggestedSecondaryAxis != other.SuggestedSecondaryAxis)
			{
				return false;
			}
			if (this.SuggestedSeries != other.SuggestedSeries)
			{
				return false;
			}
			if (!string.Equals(this.DataPath, other.DataPath))
			{
				return false;
			}
			var thisHints = this.GetAllPathHints();
			var otherHints = other.GetAllPathHints();
			// Hint lists must match in length and order; the same hints added in a different order
			// compare unequal.
			if (thisHints.Count != otherHints.Count)
			{
				return false;
			}
			for (int i = 0; i < thisHints.Count; i++)
			{
				if (!thisHints[i].Equals(otherHints[i]))
				{
					return false;
				}
			}

			return true;
		}

	}

	/// <summary>
	/// Encapsulates a property path path hint.
	/// </summary>
	[System.Runtime.CompilerServices.DontObfuscate]
	[System.Runtime.CompilerServices.DontHide]
	public class DataSeriesMemberPathHint
	{
		/// <summary>
		/// Gets/sets the path of the member. May be blank. Cannot be null.
		/// </summary>
		public string Path { get; set; }

		/// <summary>
		/// Gets/sets the intent of the path.
		/// </summary>
		public DataSeriesMemberIntentType Intent { get; set; }

		/// <summary>
		/// Overridden method that performs a member by member comparison of the other object vs this.
		/// </summary>
		public override bool Equals(object obj)
		{
			DataSeriesMemberPathHint other = obj as DataSeriesMemberPathHint;
			if (other == null)
			{
				return false;
			}

			// Static string.Equals treats two null paths as equal and a null against a non-null as
			// unequal.
			if (!string.Equals(this.Path, other.Path))
			{
				return false;
			}

			if (this.Intent != other.Intent)
			{
				return false;
			}

			return true;
		}
	}
}
