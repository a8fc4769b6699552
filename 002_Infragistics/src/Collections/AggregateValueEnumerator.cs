/*
 * Enumerates the values of several item sources in order, running each source's ValueColumn
 * enumerator to its end before moving on to the next source's. For example, sources whose columns
 * hold [1, 2] and [3] yield 1, 2, 3.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Infragistics.Collections
{
	internal class AggregateValueEnumerator : IEnumerator
	{
		public AggregateValueEnumerator( AggregateValueCollection parent )
		{
			if ( parent == null )
				throw new ArgumentNullException( "parent" );

			this.Parent = parent;
		}

		private AggregateValueCollection Parent { get; set; }
		private int CurrentValueSourceIndex { get; set; }
		private IEnumerator CurrentValueSourceEnumerator { get; set; }

		/// <summary>
		/// Null before the first MoveNext and after Reset, because no column enumerator exists yet.
		/// </summary>
		public object Current
		{
			get
			{
				if ( this.CurrentValueSourceEnumerator != null )
					return this.CurrentValueSourceEnumerator.Current;

				return null;
			}
		}

		public bool MoveNext()
		{
			if ( this.Parent.ItemsSources == null )
				return false;

			if ( this.CurrentValueSourceEnumerator != null )
			{
				if (this.CurrentValueSourceEnumerator.MoveNext())
					return true;

				this.CurrentValueSourceIndex++;
			}

			if (this.Parent.ItemsSources.Count > this.CurrentValueSourceIndex)
			{
				var valueSource = this.Parent.ItemsSources[this.CurrentValueSourceIndex];

				if (valueSource.ValueColumn != null)
				{
					this.CurrentValueSourceEnumerator = valueSource.ValueColumn.GetEnumerator();

					// Recursing lets the new column enumerator advance to its first value, or move
					// on to the next source when that column is empty.
					return MoveNext();
				}

				// A source without a column has no values: the next source is tried.
				this.CurrentValueSourceEnumerator = null;
				this.CurrentValueSourceIndex++;
				return MoveNext();
			}

			return false;
		}

		/// <summary>
		/// Clearing the enumerator makes the next MoveNext begin again at the first source.
		/// </summary>
		public void Reset()
		{
			this.CurrentValueSourceEnumerator = null;
			this.CurrentValueSourceIndex = 0;
		}
	}
}
