/*
 * Tests TriangulationSource on two point sets and through a save and load. A square with its
 * centre gives a known small result. For seeded random points, the tests check the
 * empty-circumcircle property, that edges owned by one triangle lie on the convex hull, and the
 * triangle count. The last test checks that SaveItf and LoadItf keep points, values and triangles
 * in order.
 */
using Infragistics.Controls.Charts;
using Windows.Foundation;
using Xunit;

public class TriangulationTests
{
    static TriangulationSource Create(Point[] points)
    {
        // Each point's value is half its index, so point 3 carries 1.5.
        return TriangulationSource.Create(points.Length, i => points[i], i => i * 0.5f);
    }

    [Fact]
    public void SquareWithCentreGivesFourTrianglesAroundTheCentre()
    {
        var source = Create(new[] { new Point(0, 0), new Point(4, 0), new Point(4, 4), new Point(0, 4), new Point(2, 2) });

        // Using 2n - 2 - h with five points, four of them on the hull, gives 10 - 2 - 4 = 4
        // triangles.
        Assert.Equal(4, source.Triangles.Count);
        Assert.All(source.Triangles, t => Assert.Contains(4, new[] { t.V1, t.V2, t.V3 }));
        Assert.Equal(1.5f, source.Points[3].Value);
    }

    [Fact]
    public void RandomPointsGiveEmptyCircumcirclesOverTheWholeHull()
    {
        // The fixed seed keeps the run repeatable; integer coordinates can repeat, so the triangle
        // count uses distinct points.
        var random = new Random(7);
        var points = Enumerable.Range(0, 300).Select(_ => new Point(random.Next(1000), random.Next(1000))).ToArray();
        var source = Create(points);
        var vertices = points.Distinct().Count();

        foreach (var t in source.Triangles)
        {
            Point a = points[t.V1], b = points[t.V2], c = points[t.V3];
            // Here d is twice the signed area of the triangle, (ux, uy) is its circumcentre and r2
            // the squared radius. Each point must lie on or outside the circle, with a relative
            // tolerance of 1e-9 for rounding.
            double d = 2 * (a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y));
            double ux = ((a.X * a.X + a.Y * a.Y) * (b.Y - c.Y) + (b.X * b.X + b.Y * b.Y) * (c.Y - a.Y) + (c.X * c.X + c.Y * c.Y) * (a.Y - b.Y)) / d;
            double uy = ((a.X * a.X + a.Y * a.Y) * (c.X - b.X) + (b.X * b.X + b.Y * b.Y) * (a.X - c.X) + (c.X * c.X + c.Y * c.Y) * (b.X - a.X)) / d;
            double r2 = (a.X - ux) * (a.X - ux) + (a.Y - uy) * (a.Y - uy);
            Assert.All(points, p => Assert.True((p.X - ux) * (p.X - ux) + (p.Y - uy) * (p.Y - uy) >= r2 * (1 - 1e-9)));
        }

        // Every edge that only one triangle has lies on the convex hull: all points on one side.
        var edges = source.Triangles.SelectMany(t => new[] { (t.V1, t.V2), (t.V2, t.V3), (t.V3, t.V1) })
            .GroupBy(e => (Math.Min(e.Item1, e.Item2), Math.Max(e.Item1, e.Item2))).Where(g => g.Count() == 1);
        foreach (var edge in edges)
        {
            Point a = points[edge.Key.Item1], b = points[edge.Key.Item2];
            // A sign of zero means a point on the edge's own line, which belongs to neither side.
            var sides = points.Select(p => Math.Sign((b.X - a.X) * (p.Y - a.Y) - (b.Y - a.Y) * (p.X - a.X))).Where(s => s != 0).Distinct();
            Assert.Single(sides);
        }
        // A triangulation of n points with h on the hull has 2n - 2 - h triangles.
        var hull = edges.Count();
        Assert.Equal(2 * vertices - 2 - hull, source.Triangles.Count);
    }

    [Fact]
    public void ItfRoundTripKeepsPointsValuesAndTriangles()
    {
        var source = Create(new[] { new Point(0, 0), new Point(4, 0), new Point(4, 4), new Point(0, 4), new Point(2, 2) });
        var stream = new MemoryStream();
        source.SaveItf(stream);
        var bytes = stream.ToArray();
        // The file takes a fixed 31 bytes plus 20 per point and 12 per triangle: 179 for five
        // points and four triangles.
        Assert.Equal(31 + 5 * 20 + 4 * 12, bytes.Length);

        var loaded = TriangulationSource.LoadItf(new MemoryStream(bytes));

        Assert.Equal(source.Points.Select(p => (p.Point, p.Value)), loaded.Points.Select(p => (p.Point, p.Value)));
        Assert.Equal(source.Triangles.Select(t => (t.V1, t.V2, t.V3)), loaded.Triangles.Select(t => (t.V1, t.V2, t.V3)));
    }
}
