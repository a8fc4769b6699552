/*
 * Checks how a path figure made of an arc and a cubic Bezier flattens to points, how
 * ScaleByViewport maps it into the viewport's space, and how the figure serializes. Figure builds
 * the shared shape, and Flatten runs GetPointsOverride and requires exactly one point list.
 */
using Infragistics;
using Xunit;

public class PathDataTests
{
    static PathFigureData Figure()
    {
        var figure = new PathFigureData { StartPoint = new PointData(0, 0) };
        figure.Segments.Add(new ArcSegmentData { Point = new PointData(20, 0), SizeX = 10, SizeY = 10 });
        figure.Segments.Add(new BezierSegmentData { Points = { new PointData(20, 10), new PointData(10, 20), new PointData(0, 20) } });
        return figure;
    }

    static List<(double, double)> Flatten(PathFigureData figure, bool ignoreStart)
    {
        var lists = new List<List<PointData>>();
        figure.GetPointsOverride(lists, new GetPointsSettings { IgnoreFigureStartPoint = ignoreStart });
        return Assert.Single(lists).Select(p => (p.X, p.Y)).ToList();
    }

    [Fact]
    public void ArcAndBezierFigureFlattensToItsPoints()
    {
        // The arc contributes only its end point and the Bezier its three points; the start point
        // leads unless IgnoreFigureStartPoint is set.
        Assert.Equal(new[] { (0.0, 0.0), (20.0, 0.0), (20.0, 10.0), (10.0, 20.0), (0.0, 20.0) }, Flatten(Figure(), false));
        Assert.Equal((20.0, 0.0), Flatten(Figure(), true)[0]);
    }

    [Fact]
    public void FigureScalesIntoTheViewportAndSerializes()
    {
        var figure = Figure();
        figure.ScaleByViewport(new RectData { Left = -20, Top = 0, Width = 40, Height = 20 });

        // With the viewport at x = -20 and 40 wide, x maps as (x + 20) / 40 and y as y / 20, so
        // (10, 20) becomes (0.75, 1) and the arc's sizes 10 and 10 become 0.25 and 0.5.
        Assert.Equal(new[] { (0.5, 0.0), (1.0, 0.0), (1.0, 0.5), (0.75, 1.0), (0.5, 1.0) }, Flatten(figure, false));
        var arc = (ArcSegmentData)figure.Segments[0];
        Assert.Equal((0.25, 0.5), (arc.SizeX, arc.SizeY));

        // Scaling by a 0.25 by 0.5 viewport at the origin divides by those sizes, so (0.5, 0)
        // becomes (2, 0), (1, 0) becomes (4, 0) and both arc sizes become 1.
        figure.ScaleByViewport(new RectData { Left = 0, Top = 0, Width = 0.25, Height = 0.5 });
        var text = figure.Serialize();
        Assert.Contains("startPoint: { x: 2, y: 0}", text);
        Assert.Contains("type: \"Arc\"", text);
        // The arc flags not set in Figure are written as isLargeArc false and isCounterClockwise
        // true.
        Assert.Contains("point: { x: 4, y: 0 }, isLargeArc: false, isCounterClockwise: true, sizeX: 1, sizeY: 1", text);
        Assert.Contains("type: \"Bezier\"", text);
        Assert.Contains("{ x: 4, y: 1}, { x: 3, y: 2}, { x: 2, y: 2}", text);
    }
}
