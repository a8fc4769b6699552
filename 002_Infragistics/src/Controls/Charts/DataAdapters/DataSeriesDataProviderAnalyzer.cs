/*
 * Answers schema questions for the rules: which columns of a local data provider are numeric, text
 * or date-time, whether an X column only rises or only falls, and which text column has no
 * repeated values. Every column query runs through GetMatchingProperties, which applies a type
 * predicate, skips columns carrying a DontPlot intent, and returns names in schema order. The
 * First variants take element 0 of that result, and the Has variants test it for being non-empty.
 * A provider whose first item is itself a collection yields no columns at all, leaving such data
 * to the sub-collection recursion.
 */
using Infragistics.Controls.DataSource;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.DataAdapters
{
	/// <summary>
	/// Provides logic to query a <see cref="IDataSourceLocalDataProvider"/> with common queries.
	/// </summary>
	[System.Runtime.CompilerServices.DontHide]
	[System.Runtime.CompilerServices.DontObfuscate]
	public class DataSeriesDataProviderAnalyzer
	{

		/// <summary>
		/// Returns whether the data provider has string values.
		/// </summary>
		public bool HasStringProperties(IDataSourceLocalDataProvider dataProvider)
		{
			return GetAllStringProperties(dataProvider).Length > 0;
		}
		/// <summary>
		/// Gets all string values.
		/// </summary>
		public string[] GetAllStringProperties(IDataSourceLocalDataProvider dataProvider)
		{
			return GetMatchingProperties(dataProvider, (p) =>
			{
				return p == DataSourceSchemaPropertyType.StringValue;
			});
		}
		/// <summary>
		/// Returns whether the specific item is a collection.
		/// </summary>
		public bool IsCollection(object item)
		{
			// Only the non-generic interfaces are tested. IList and arrays are also ICollection,
			// so a type that implements only ICollection<T> gives false, and so does a string.
			if (item is IList)
			{
				return true;
			}
			if (item is ICollection)
			{
				return true;
			}
			if (item is Array)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns all numeric values.
		/// </summary>
		public string[] GetAllNumericProperties(IDataSourceLocalDataProvider dataProvider)
		{
			return GetMatchingProperties(dataProvider, IsNumericType);
		}

		/// <summary>
		/// Returns the first numeric value, or null if none found.
		/// </summary>
		public string GetFirstNumericProperty(IDataSourceLocalDataProvider dataProvider)
		{
			var props = GetAllNumericProperties(dataProvider);
			if (props.Length == 0)
			{
				return null;
			}
			return props[0];
		}

		/// <summary>
		/// Returns whether there are any numeric values at all.
		/// </summary>
		public bool HasNumericProperties(IDataSourceLocalDataProvider dataProvider)
		{
			return GetAllNumericProperties(dataProvider).Length > 0;
		}

		bool IsDateTimeType(DataSourceSchemaPropertyType type)
		{
			if (type == DataSourceSchemaPropertyType.DateTimeValue
				|| type == DataSourceSchemaPropertyType.DateTimeOffsetValue)
			{
				return true;
			}
			return false;
		}

		string[] GetMatchingProperties(IDataSourceLocalDataProvider dataProvider, Func<DataSourceSchemaPropertyType, bool> match)
		{
			// Only the first item is sampled: if it is a collection, the whole provider counts as
			// a list of lists and no column matches. The count check keeps an empty provider from
			// being indexed.
			if (dataProvider.ActualCount > 0 && IsCollection(dataProvider.GetItemAtIndex(0)))
			{
				return new string[0];
			}

			var schema = dataProvider.ActualSchema;
			if (schema == null)
			{
				return new string[0];
			}
			// Two passes are made, the first counting matches to size the array exactly and the
			// second filling it, so both must apply the same tests. For example, types [Double,
			// String, Int] with DontPlot on column 2 and the numeric predicate give a length of 1
			// and return only column 0's name.
			int len = 0;
			for (int i = 0; i < schema.PropertyTypes.Length; i++)
			{
				if (match.Invoke(schema.PropertyTypes[i]))
				{
					if (ShouldPlot(schema.PropertyDataIntents, i))
					{
						len++;
					}
				}
			}

			var matchingProps = new string[len];
			len = 0;
			for (int i = 0; i < schema.PropertyTypes.Length; i++)
			{
				if (match.Invoke(schema.PropertyTypes[i]))
				{
					if (ShouldPlot(schema.PropertyDataIntents, i))
					{
						matchingProps[len] = schema.PropertyNames[i];
						len++;
					}
				}
			}
			return matchingProps;
		}

		bool ShouldPlot(string[][] propertyDataIntents, int index)
		{
			// With no intents array, every column may be plotted.
			if (propertyDataIntents == null)
			{
				return true;
			}
			return !this.ContainsIntent(propertyDataIntents, index, "DontPlot");
		}

		bool ContainsIntent(string[][] propertyDataIntents, int index, string intentName)
		{
			if (propertyDataIntents == null)
			{
				return false;
			}
			// Both sides are lowered before comparing, so "dontplot" and "DONTPLOT" also exclude a
			// column.
			for (int i = 0; i < propertyDataIntents[index].Length; i++)
			{
				if (string.Equals(propertyDataIntents[index][i].ToLower(), intentName.ToLower()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns all values that are datetime.
		/// </summary>
		public string[] GetAllDateTimeProperties(IDataSourceLocalDataProvider dataProvider)
		{
			return GetMatchingProperties(dataProvider, IsDateTimeType);
		}

		/// <summary>
		/// Returns the first datetime value, or null if none found.
		/// </summary>
		public string GetFirstDateTimeProperty(IDataSourceLocalDataProvider dataProvider)
		{
			var props = GetAllDateTimeProperties(dataProvider);
			if (props.Length == 0)
			{
				return null;
			}
			return props[0];
		}

		/// <summary>
		/// Returns whether there are any datetime values at all.
		/// </summary>
		public bool HasDateTimeProperties(IDataSourceLocalDataProvider dataProvider)
		{
			return GetAllDateTimeProperties(dataProvider).Length > 0;
		}

		bool IsNumericType(DataSourceSchemaPropertyType type)
		{
			switch (type)
			{
				// Only these seven kinds count as numeric; date-time, string and every other kind
				// give false.
				case DataSourceSchemaPropertyType.DoubleValue:
				case DataSourceSchemaPropertyType.LongValue:
				case DataSourceSchemaPropertyType.ShortValue:
				case DataSourceSchemaPropertyType.IntValue:
				case DataSourceSchemaPropertyType.DecimalValue:
				case DataSourceSchemaPropertyType.ByteValue:
				case DataSourceSchemaPropertyType.SingleValue:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Checks whether the specific dataprovider is monotonic for the specified X value propert. It may check all values so the monotonicCheckAmount is useful for limiting this number.
		/// </summary>
		public bool IsMonotonic(IDataSourceLocalDataProvider provider, string xValue, int monotonicCheckAmount)
		{
			if (provider == null)
			{
				return false;
			}

			// Equal neighbours are ignored. The first change in X fixes the direction, and any
			// later change the other way returns false. For X = 1,1,3,2, the step 1→3 sets
			// increasing and 3→2 fails. X = 5,5,5 or fewer than two rows gives true.
			bool checkIncreasing = false;
			bool firstDeltaSeen = false;
			int actualCount = provider.ActualCount;
			// Reads at most monotonicCheckAmount rows. Starting at 0 and skipping it lets each
			// step compare row i with row i-1.
			for (int i = 0; i < Math.Min(actualCount, monotonicCheckAmount); i++)
			{
				if (i == 0)
				{
					continue;
				}

				double xPrev = Convert.ToDouble(provider.GetItemValue(provider.GetItemAtIndex(i - 1), xValue));
				double xCurr = Convert.ToDouble(provider.GetItemValue(provider.GetItemAtIndex(i), xValue));
				if (!firstDeltaSeen)
				{
					if (xPrev != xCurr)
					{
						checkIncreasing = xCurr > xPrev;
						firstDeltaSeen = true;
					}
				}

				if (xPrev != xCurr)
				{
					var currImpliesIncreasing = xCurr > xPrev;
					if (firstDeltaSeen && currImpliesIncreasing != checkIncreasing)
					{
						// nonmonotonic..
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Finds the first string property that has distinct values.
		/// </summary>
		public string GetFirstDistinctStringProperty(IDataSourceLocalDataProvider dataProvider, int distinctCheckThreshold)
		{
			if (dataProvider.ActualSchema == null)
			{
				return null;
			}

			var props = GetAllStringProperties(dataProvider);
			if (props.Length == 0)
			{
				return null;
			}
			// Above the threshold, no column is scanned and null comes back, so large sources
			// never get a distinct column from here.
			if (dataProvider.ActualCount > distinctCheckThreshold)
			{
				// we cannot enumerate this.
				return null;
			}

			for (int i = 0; i < props.Length; i++)
			{
				if (this.IsStringPropertyDistinct(dataProvider, props[i]))
				{
					return props[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first distinct string property, favoring distinctive properties and returning the first string property if none are found.
		/// </summary>
		public string GetFirstStringPropertyPreferringDistinct(IDataSourceLocalDataProvider dataProvider, int distinctCheckThreshold)
		{
			// Falls back to the first text column in schema order when none is distinct or the
			// source exceeds the threshold; null only when there are no text columns.
			string firstDistinct = this.GetFirstDistinctStringProperty(dataProvider, distinctCheckThreshold);
			if (firstDistinct != null)
			{
				return firstDistinct;
			}

			var names = this.GetAllStringProperties(dataProvider);
			if (names.Length == 0)
			{
				return null;
			}
			return names[0];
		}

		bool IsStringPropertyDistinct(IDataSourceLocalDataProvider dataProvider, string propertyName)
		{
			HashSet<string> strings = new HashSet<string>();
			for (int i = 0; i < dataProvider.ActualCount; i++)
			{
				// Each value is cast to string, so a non-string value throws InvalidCastException.
				// Nulls go into the set too, so two null values count as a repeat. The scan stops
				// at the first repeat.
				var value = (string)dataProvider.GetItemValue(dataProvider.GetItemAtIndex(i), propertyName);
				if (strings.Contains(value))
				{
					return false;
				}
				strings.Add(value);
			}
			return true;
		}
	}
}
