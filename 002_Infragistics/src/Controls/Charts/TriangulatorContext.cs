/*
 * Holds the mutable state of one triangulation run as public fields: the input coordinate columns
 * and count, the result list, working triangle lists, indices, an edge buffer and point tester,
 * plus step and range fields and an async flag.
 */
using System.Collections.Generic;
using Infragistics;
using Windows.Foundation;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Triangulation context
    /// </summary>
    class TriangulatorContext
    {
        #region Fields

        public int Count;

        public IList<double> XColumn;
        public IList<double> YColumn;
        public List<Triangle> Result;

        public Point S0;
        public Point S1;
        public Point S2;

        public LinkedList<Triangle> TriangleList;
        public LinkedList<Triangle> CompletedList;
        public List<int> Indices;
        public HalfEdgeSet EdgeBuffer;
        public PointTester PointTester;

        public int StepSize;
        public int CurrentStart;
        public int CurrentEnd;

        public bool Async;

        #endregion Fields
    }
}
