/*
 * The values of several sources as one sequence: enumerating it walks each source's ValueColumn in
 * turn, through AggregateValueEnumerator.
 */
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Collections
{
	internal class AggregateValueCollection : IEnumerable
	{
		/// <summary>
		/// The sources, in the order their values are enumerated; null gives no values.
		/// </summary>
		public IList<IAggregateValueSource> ItemsSources { get; set; }

		public IEnumerator GetEnumerator()
		{
			return new AggregateValueEnumerator(this);
		}
	}

	/// <summary>
	/// One source of an AggregateValueCollection: the column holding its values.
	/// </summary>
	internal interface IAggregateValueSource
	{
		IEnumerable ValueColumn { get; }
	}
}
