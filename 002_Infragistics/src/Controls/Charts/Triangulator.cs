/*
 * Delaunay triangulation of a point set by incremental insertion with a sweep: the points go in
 * by increasing x inside a super triangle S0, S1, S2 that holds them all. Each point removes the
 * triangles whose circumcircle holds it and fills the hole with triangles from the hole's border
 * edges to the point. A triangle whose circumcircle lies wholly left of the point can hold no later
 * point, so it moves to the completed list and is not tested again. Points are taken StepSize at a
 * time; at the end the triangles that use a super triangle vertex are dropped. Triangle indices
 * 0 to Count-1 name input points; Count, Count+1 and Count+2 name S0, S1 and S2. The super
 * triangle's vertices lie at infinity, in the directions S0, S1 and S2, so that no input is too
 * wide for it and the result covers the whole convex hull of the points.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Triangulates the points given as parallel X and Y columns.
    /// </summary>
    internal class Triangulator
    {
        private const int DefaultStepSize = 1024;

        private readonly TriangulatorContext _context = new TriangulatorContext();

        public Triangulator(int count, IList<double> xColumn, IList<double> yColumn)
        {
            _context.Count = count;
            _context.XColumn = xColumn;
            _context.YColumn = yColumn;
            _context.StepSize = DefaultStepSize;
        }

        public void Triangulate()
        {
            Start();
            while (_context.CurrentStart < _context.Indices.Count)
            {
                Step();
            }
            Finish();
        }

        /// <summary>
        /// The triangles over the input points, after Triangulate.
        /// </summary>
        public List<Triangle> GetResult()
        {
            return _context.Result;
        }

        private void Start()
        {
            var c = _context;
            c.Result = new List<Triangle>();
            c.TriangleList = new LinkedList<Triangle>();
            c.CompletedList = new LinkedList<Triangle>();
            c.EdgeBuffer = new HalfEdgeSet();
            c.PointTester = new PointTester(c);
            c.Indices = new List<int>(c.Count);
            c.CurrentStart = 0;

            for (int i = 0; i < c.Count; i++)
            {
                // A point without a position takes no part in the mesh.
                if (!double.IsNaN(c.XColumn[i]) && !double.IsNaN(c.YColumn[i]))
                {
                    c.Indices.Add(i);
                }
            }
            c.Indices.Sort((a, b) =>
            {
                int byX = c.XColumn[a].CompareTo(c.XColumn[b]);
                return byX != 0 ? byX : c.YColumn[a].CompareTo(c.YColumn[b]);
            });
            // A position given twice becomes one vertex, under one of its indices.
            for (int k = c.Indices.Count - 1; k > 0; k--)
            {
                int a = c.Indices[k - 1], b = c.Indices[k];
                if (c.XColumn[a] == c.XColumn[b] && c.YColumn[a] == c.YColumn[b])
                {
                    c.Indices.RemoveAt(k);
                }
            }

            // Three directions of equal length (1105), 106 to 135 degrees apart, whose slopes
            // are unlikely to be those of edges between input points.
            c.S0 = new Point(264, 1073);
            c.S1 = new Point(-943, -576);
            c.S2 = new Point(817, -744);
            c.TriangleList.AddLast(new Triangle { V1 = c.Count, V2 = c.Count + 1, V3 = c.Count + 2 });
        }

        private void Step()
        {
            var c = _context;
            c.CurrentEnd = Math.Min(c.CurrentStart + c.StepSize, c.Indices.Count);
            for (int k = c.CurrentStart; k < c.CurrentEnd; k++)
            {
                int index = c.Indices[k];
                double x = c.XColumn[index], y = c.YColumn[index];
                c.EdgeBuffer.Clear();
                var node = c.TriangleList.First;
                while (node != null)
                {
                    var next = node.Next;
                    var triangle = node.Value;
                    bool leftOfPoint;
                    if (c.PointTester.IsInCircumcircle(triangle, x, y, out leftOfPoint))
                    {
                        c.TriangleList.Remove(node);
                        c.EdgeBuffer.Add(triangle.V1, triangle.V2);
                        c.EdgeBuffer.Add(triangle.V2, triangle.V3);
                        c.EdgeBuffer.Add(triangle.V3, triangle.V1);
                    }
                    else if (leftOfPoint)
                    {
                        c.TriangleList.Remove(node);
                        c.CompletedList.AddLast(node);
                    }
                    node = next;
                }
                foreach (var edge in c.EdgeBuffer.Edges)
                {
                    c.TriangleList.AddLast(new Triangle { V1 = edge.From, V2 = edge.To, V3 = index });
                }
            }
            c.CurrentStart = c.CurrentEnd;
        }

        private void Finish()
        {
            var c = _context;
            foreach (var list in new[] { c.CompletedList, c.TriangleList })
            {
                foreach (var triangle in list)
                {
                    if (triangle.V1 < c.Count && triangle.V2 < c.Count && triangle.V3 < c.Count)
                    {
                        c.Result.Add(triangle);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The border of the hole that one inserted point makes: the directed edges of the removed
    /// triangles, where an edge met in both directions lies between two removed triangles and
    /// cancels out.
    /// </summary>
    internal class HalfEdgeSet
    {
        private readonly HashSet<long> _edges = new HashSet<long>();

        public void Add(int from, int to)
        {
            if (!_edges.Remove(Key(to, from)))
            {
                _edges.Add(Key(from, to));
            }
        }

        public void Clear()
        {
            _edges.Clear();
        }

        public IEnumerable<(int From, int To)> Edges
        {
            get
            {
                foreach (long key in _edges)
                {
                    yield return ((int)(key >> 32), (int)(key & 0xFFFFFFFF));
                }
            }
        }

        private static long Key(int from, int to)
        {
            return ((long)from << 32) | (uint)to;
        }
    }

    /// <summary>
    /// Tests a point against a triangle's circumcircle, reading vertex positions from the context.
    /// </summary>
    internal class PointTester
    {
        private readonly TriangulatorContext _context;

        public PointTester(TriangulatorContext context)
        {
            _context = context;
        }

        /// <summary>
        /// True when (x, y) lies strictly inside the circumcircle of the triangle; leftOfPoint
        /// tells whether the whole circle lies left of x, which a circle through a vertex at
        /// infinity never does.
        /// </summary>
        public bool IsInCircumcircle(Triangle triangle, double x, double y, out bool leftOfPoint)
        {
            leftOfPoint = false;
            int a = triangle.V1, b = triangle.V2, c = triangle.V3, swap;
            // Ascending order puts the super vertices, which have the largest indices, last.
            if (a > b) { swap = a; a = b; b = swap; }
            if (b > c) { swap = b; b = c; c = swap; }
            if (a > b) { swap = a; a = b; b = swap; }
            int count = _context.Count;
            if (a >= count)
            {
                return true;
            }
            double ax = _context.XColumn[a], ay = _context.YColumn[a];
            double px = x - ax, py = y - ay;
            if (b >= count)
            {
                // Through two vertices at infinity the circle becomes the half-plane bounded at a
                // that faces the sum of their directions.
                Point d1 = GetDirection(b), d2 = GetDirection(c);
                return px * (d1.X + d2.X) + py * (d1.Y + d2.Y) > 0;
            }
            double bx = _context.XColumn[b] - ax, by = _context.YColumn[b] - ay;
            if (c >= count)
            {
                // Through one vertex at infinity the circle becomes the half-plane beyond the line
                // ab on that vertex's side, with the open segment ab.
                Point d = GetDirection(c);
                double side = bx * d.Y - by * d.X;
                double cross = bx * py - by * px;
                if (cross == 0)
                {
                    double dot = bx * px + by * py;
                    return dot > 0 && dot < bx * bx + by * by;
                }
                return side != 0 && (cross > 0) == (side > 0);
            }
            // The centre is found relative to a, which keeps the numbers small.
            double cx = _context.XColumn[c] - ax, cy = _context.YColumn[c] - ay;
            double det = 2 * (bx * cy - by * cx);
            double b2 = bx * bx + by * by, c2 = cx * cx + cy * cy;
            double ux = (cy * b2 - by * c2) / det, uy = (bx * c2 - cx * b2) / det;
            double radius2 = ux * ux + uy * uy;
            double dx = px - ux, dy = py - uy;
            leftOfPoint = dx > 0 && dx * dx > radius2;
            return dx * dx + dy * dy < radius2;
        }

        private Point GetDirection(int index)
        {
            int super = index - _context.Count;
            return super == 0 ? _context.S0 : super == 1 ? _context.S1 : _context.S2;
        }
    }
}
