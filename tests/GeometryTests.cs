/*
 * Checks the rectangle helpers for intersection, overlap area and squared gap, the bounds of rects
 * rotated about their center or about a point, and Matrix mapping of rects along with inversion.
 * Near compares each edge to nine decimal places, so rounding in the trigonometry does not fail a
 * test.
 */
using Infragistics;
using Windows.Foundation;
using Windows.UI.Xaml.Media;
using Xunit;

public class GeometryTests
{
    static void Near(Rect expected, Rect actual)
    {
        Assert.Equal(expected.X, actual.X, 9);
        Assert.Equal(expected.Y, actual.Y, 9);
        Assert.Equal(expected.Width, actual.Width, 9);
        Assert.Equal(expected.Height, actual.Height, 9);
    }

    [Fact]
    public void RectsIntersectAndMeasureTheirGap()
    {
        var rect = new Rect(0, 0, 10, 10);
        // Rects that share only the edge x = 10 count as intersecting but have zero overlap area.
        Assert.True(rect.IntersectsWith(new Rect(10, 0, 5, 5)));
        Assert.Equal(0, rect.IntersectionArea(new Rect(10, 0, 5, 5)));
        // The overlap of (6, 8, 10, 10) with (0, 0, 10, 10) is 4 wide and 2 high, an area of 8.
        Assert.Equal(8, rect.IntersectionArea(new Rect(6, 8, 10, 10)));
        Assert.False(rect.IntersectsWith(new Rect(11, 0, 5, 5)));

        // The gap to (13, 14) runs 3 across and 4 down from corner (10, 10), so 9 + 16 = 25.
        Assert.Equal(25, rect.GetDistanceSquared(new Rect(13, 14, 2, 2)));
        // The second rect spans y from -5 to 15, so only x differs: 20 - 10 = 10, squared 100.
        Assert.Equal(100, rect.GetDistanceSquared(new Rect(20, -5, 5, 20)));
        // A bar crossing the rect holds none of its corners, and the rect none of the bar's.
        Assert.Equal(0, rect.GetDistanceSquared(new Rect(4, -5, 2, 20)));
        // The point lies level with the rect and 3 to the right of its edge, so the squared gap is
        // 9.
        Assert.Equal(9, rect.GetDistanceSquared(new Point(13, 4)));
    }

    [Fact]
    public void RotatedRectsGiveTheirBounds()
    {
        // A turn of 450 degrees acts as 90: the 10 by 4 rect centred at (5, 2) becomes 4 by 10
        // about the same centre.
        Near(new Rect(3, -3, 4, 10), new Rect(0, 0, 10, 4).RotateAboutCenter(450));
        Near(new Rect(0, 0, 10, 4), new Rect(0, 0, 10, 4).RotateAboutCenter(-180));
        double half = Math.Sqrt(2);
        // A 45 degree turn of the 2 by 2 square gives bounds 2√2 wide, still centred at (1, 1).
        Near(new Rect(1 - half, 1 - half, 2 * half, 2 * half), new Rect(0, 0, 2, 2).RotateAboutCenter(45));
        // A quarter turn about the origin carries the square to x from -2 to 0.
        Near(new Rect(-2, 0, 2, 2), new Rect(0, 0, 2, 2).RotateAboutPoint(0, 0, 90));
    }

    [Fact]
    public void MatrixMapsRectsAndInverts()
    {
        // An eighth turn stands the square on its corner (0, 0).
        double c = Math.Sqrt(0.5), d = 2 * Math.Sqrt(2);
        Near(new Rect(-d / 2, 0, d, d), new Matrix(c, c, -c, c, 0, 0).Transform(new Rect(0, 0, 2, 2)));

        var scale = new Matrix(2, 0, 0, 2, 4, 6);
        var inverse = scale.GetInverse();
        Assert.Equal(new Matrix(0.5, 0, 0, 0.5, -2, -3), inverse);
        Assert.Equal(new Rect(1, 1, 2, 2), inverse.Transform(new Rect(6, 8, 4, 4)));
        Assert.Equal(new Matrix(), new Matrix(1, 2, 2, 4, 0, 0).GetInverse());
    }
}
