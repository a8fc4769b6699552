/*
 * Looks up the library's interface strings by key in the embedded SR string resource (SR.resx).
 * A key the resource does not hold gives null.
 */
using System.Resources;

internal static class SR
{
    private static readonly ResourceManager Resources = new ResourceManager("SR", typeof(SR).Assembly);

    public static string GetString(string key)
    {
        return Resources.GetString(key);
    }
}
