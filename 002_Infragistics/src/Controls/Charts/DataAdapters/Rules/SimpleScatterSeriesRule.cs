/*
 * Suggests scatter series from the numeric columns of the current data source. Columns named x or
 * xvalue and y or yvalue, in any case, are pulled out and paired in order. Unpaired X or Y columns
 * join the other numeric columns, which are then paired two at a time in list order, and an odd
 * one left over is dropped. Each pair becomes a series with X and Y member hints and linear axes.
 * It is suggested as a line only when the source is small enough to check and its X values never
 * reverse direction.
 */
using System;
using System.Collections.Generic;
using Infragistics.Controls.DataSource;

namespace Infragistics.Controls.Charts.DataAdapters.Rules
{
	/// <summary>
	/// Provides a rule that creates instructions to build scatter and scatter lines.
	/// </summary>
	[System.Runtime.CompilerServices.DontObfuscate]
	[System.Runtime.CompilerServices.DontHide]
	public class SimpleScatterSeriesRule : IDataSeriesAdapterRule
	{
		/// <summary>
		/// Creates a new instance of <see cref="SimpleScatterSeriesRule"/>. 
		/// </summary>
		public SimpleScatterSeriesRule()
		{
			this.Priority = 9;
			// This single value both caps the rows IsMonotonic reads and marks the row count above
			// which CreateScatterSeries picks plain scatter without checking.
			this.MonotonicCheckAmount = 10000;
		}

		/// <summary>
		/// Gets/sets the priority. 
		/// </summary>
		public int Priority { get; set; }

		/// <summary>
		/// Gets/sets how many points should be checked for monotonicity.
		/// </summary>
		public int MonotonicCheckAmount { get; set; }

		/// <summary>
		/// Creates scatter series instructions.
		/// </summary>
		public void Evaluate(DataSeriesAdapterRunContext context)
		{
			var props = context.Analyzer.GetAllNumericProperties(context.GetCurrentDataSource());
			if (props.Length == 0)
			{
				return;
			}

			var rowCount = context.GetCurrentDataSource().ActualCount;

			List<string> remainingProps = new List<string>();
			for (int i = 0; i < props.Length; i++)
			{
				remainingProps.Add(props[i]);
			}
			// X columns are taken out first and Y second, so remainingProps keeps only the other
			// numeric columns in schema order.
			var xProps = this.GetXProps(remainingProps);
			var yProps = this.GetYProps(remainingProps);

			int index = 0;
			index = 0;
			// For example, numeric columns X, Y, xValue, Price and Cost give xProps [X, xValue],
			// yProps [Y] and remaining [Price, Cost], so X is paired with Y here.
			for (; index < Math.Min(xProps.Count, yProps.Count); index++)
			{
				this.CreateScatterSeries(context, xProps[index], yProps[index]);
			}
			// Both loops continue from the shorter list's length, so only the longer list's
			// unpaired names are appended, at the end. In the example, xValue is appended to make
			// [Price, Cost, xValue].
			for (; index < xProps.Count; index++)
			{
				remainingProps.Add(xProps[index]);
			}
			for (; index < yProps.Count; index++)
			{
				remainingProps.Add(yProps[index]);
			}

			// Steps two at a time; an odd final name has no partner and gets no series. In the
			// example, Price is paired with Cost and xValue is dropped.
			for (int i = 0; i < remainingProps.Count; i += 2)
			{
				if (i + 1 < remainingProps.Count)
				{
					CreateScatterSeries(context, remainingProps[i], remainingProps[i + 1]);
				}
			}

		}

		private List<string> GetYProps(List<string> remainingProps)
		{
			List<string> result = new List<string>();
			for (int i = 0; i < remainingProps.Count; i++)
			{
				if (this.IsYProp(remainingProps[i]))
				{
					result.Add(remainingProps[i]);
					// After RemoveAt, the next element shifts into slot i, so i is stepped back to
					// check it too.
					remainingProps.RemoveAt(i);
					i--;
				}
			}

			return result;
		}

		private bool IsYProp(string v)
		{
			if (string.Equals(v.ToLower(), "y") || string.Equals(v.ToLower(), "yvalue"))
			{
				return true;
			}
			return false;
		}

		private List<string> GetXProps(List<string> remainingProps)
		{
			List<string> result = new List<string>();
			for (int i = 0; i < remainingProps.Count; i++)
			{
				if (this.IsXProp(remainingProps[i]))
				{
					result.Add(remainingProps[i]);
					remainingProps.RemoveAt(i);
					i--;
				}
			}

			return result;
		}

		private bool IsXProp(string v)
		{
			if (string.Equals(v.ToLower(), "x") || string.Equals(v.ToLower(), "xvalue"))
			{
				return true;
			}
			return false;
		}

		private void CreateScatterSeries(DataSeriesAdapterRunContext context, string xValue, string yValue)
		{
			var dataSeriesScatter = new DataSeries();
			// For the pair Price and Cost, the name is "Price_Cost" and the title is "Price -
			// Cost".
			dataSeriesScatter.Name = xValue + "_" + yValue; // ie xvalue_yvalue
			dataSeriesScatter.Title = xValue + " - " + yValue;

			var xPathSeriesIntent = new DataSeriesMemberPathHint();
			xPathSeriesIntent.Intent = DataSeriesMemberIntentType.XAxisSeriesValue;
			xPathSeriesIntent.Path = xValue;

			var yPathSeriesIntent = new DataSeriesMemberPathHint();
			yPathSeriesIntent.Intent = DataSeriesMemberIntentType.YAxisSeriesValue;
			yPathSeriesIntent.Path = yValue;

			dataSeriesScatter.AddMemberPathHint(xPathSeriesIntent);
			dataSeriesScatter.AddMemberPathHint(yPathSeriesIntent);

			var dataS = context.GetCurrentDataSource();
			// Sources larger than MonotonicCheckAmount skip the monotonic check and get plain
			// scatter. Otherwise the series is ScatterLine only when X never changes direction
			// over the rows checked.
			if (dataS.ActualCount > this.MonotonicCheckAmount)
			{
				dataSeriesScatter.SuggestedSeries = DataSeriesType.Scatter;
			}
			else if (context.Analyzer.IsMonotonic(dataS, xValue, this.MonotonicCheckAmount))
			{
				dataSeriesScatter.SuggestedSeries = DataSeriesType.ScatterLine;
			}
			else
			{
				dataSeriesScatter.SuggestedSeries = DataSeriesType.Scatter;
			}

			dataSeriesScatter.SuggestedPrimaryAxis = DataSeriesAxisType.Linear;
			dataSeriesScatter.SuggestedSecondaryAxis = DataSeriesAxisType.Linear;

			context.AddDataSeries(dataSeriesScatter, this);
		}
	}
}
