/*
 * Picks the culture used for formatting: the current culture, or the invariant culture when the
 * current one is null or neutral.
 */
using System.Globalization;

namespace Infragistics
{
	public static class CultureInfoHelper
	{
		public static CultureInfo CultureToUse
		{
			get 
			{
				CultureInfo result = null;
				if (CultureInfo.CurrentCulture == null || CultureInfo.CurrentCulture.IsNeutralCulture)
				{ 
					result = CultureInfo.InvariantCulture; 
				}
				else
				{
					result = CultureInfo.CurrentCulture;
				}
	
				return result;
			}
		}
	}
}
