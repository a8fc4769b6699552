/*
 * Checks how the rectangular surface grid sampler passes its point limits to the grid it owns,
 * where Update places grid points over the data, and how each interpolation mode and distance
 * measure fills a grid point's Z. Each test sets limits or modes on SurfaceGrid first, then calls
 * Update, then reads Points by row and column.
 */
using Infragistics;
using Xunit;

public class SurfaceGridTests
{
    static XYZ P(double x, double y, double z = 0) => new XYZ { X = x, Y = y, Z = z };

    [Fact]
    public void SamplerLimitsReachItsGridAndCapIt()
    {
        var sampler = new RectangularSurfaceGridDataSampler();
        Assert.Equal(100, sampler.SurfaceGrid.MaximumPointsX);
        Assert.Equal(100, sampler.SurfaceGrid.MaximumPointsY);

        // A limit set on the sampler shows up on its grid too.
        sampler.MaximumPointsX = 2;
        Assert.Equal(2, sampler.SurfaceGrid.MaximumPointsX);

        // A 3 x 3 lattice of data: three rows, but only two columns under the limit.
        sampler.SurfaceGrid.Update(new[] { P(0, 0), P(1, 0), P(2, 0), P(0, 1), P(1, 1), P(2, 1), P(0, 2), P(1, 2), P(2, 2) });
        // Three distinct x values capped at two columns, times three rows, gives six points; the
        // two columns span x from 0 to 2, so column 1 sits at x = 2.
        Assert.Equal(6, sampler.SurfaceGrid.Points.Count);
        Assert.Equal(2, sampler.SurfaceGrid.Points[new GridLocation { Row = 2, Col = 1 }].X);
    }

    // Grid point (1, 1) of a 3 x 3 grid over [0, 2]: the data lie 1, 1.4, 2 and 2 away by city block
    // and 1, 1, 1.41 and 1.41 in a straight line.
    [Theory]
    [InlineData(SurfaceGridDataInterpolation.MaxClosestNeighbors, SurfaceGridDistanceMeasure.CityBlock, 10)]
    [InlineData(SurfaceGridDataInterpolation.MaxClosestNeighbors, SurfaceGridDistanceMeasure.Pythagorean, 20)]
    [InlineData(SurfaceGridDataInterpolation.Average, SurfaceGridDistanceMeasure.CityBlock, 25)]
    [InlineData(SurfaceGridDataInterpolation.Average, SurfaceGridDistanceMeasure.Pythagorean, 25)]
    [InlineData(SurfaceGridDataInterpolation.InverseDistanceWeight, SurfaceGridDistanceMeasure.CityBlock,
        (10 + 20 / 1.96 + 30 / 4.0 + 40 / 4.0) / (1 + 1 / 1.96 + 0.5))]
    [InlineData(SurfaceGridDataInterpolation.InverseDistanceWeight, SurfaceGridDistanceMeasure.Pythagorean, 65 / 3.0)]
    public void InterpolatorFillsGridPointFromItsNeighbors(SurfaceGridDataInterpolation mode, SurfaceGridDistanceMeasure measure, double expected)
    {
        var sampler = new RectangularSurfaceGridDataSampler { MaximumPointsX = 3, MaximumPointsY = 3 };
        var grid = sampler.SurfaceGrid;
        grid.DataInterpolation = mode;
        grid.DistanceMeasure = measure;

        // Inverse distance weights use the squared distance. Straight-line weights are 1, 1, 0.5
        // and 0.5, so (10 + 20 + 15 + 20) / 3 = 65/3. Nearest neighbours gives 20 where 10 and 20
        // tie at distance 1, and Average gives the mean of all four values, 25.
        grid.Update(new[] { P(1, 0, 10), P(0.4, 0.2, 20), P(2, 2, 30), P(0, 2, 40) });

        Assert.Equal(expected, grid.Points[new GridLocation { Row = 1, Col = 1 }].Z, 9);
    }

    [Fact]
    public void SparseDataLeavesNoGridPointWithoutNeighbors()
    {
        var grid = new RectangularSurfaceGridDataSampler().SurfaceGrid;
        grid.DataInterpolation = SurfaceGridDataInterpolation.Average;
        grid.Update(new[] { P(0, 0, 1), P(0.1, 0, 2), P(0.2, 0, 3), P(0.3, 0, 4), P(10, 0, 5) });
        // Five distinct x values over [0, 10] give five columns 2.5 apart, so column 2 sits at x =
        // 5; the expected 3 is (1 + 2 + 3 + 4 + 5) / 5, the mean of every data value.
        Assert.Equal(3, grid.Points[new GridLocation { Row = 0, Col = 2 }].Z); // x = 5: no data within a step
    }
}
