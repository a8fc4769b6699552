/*
 * Builds, loads and saves a point set with a triangle mesh over it. Create pulls each point and
 * value through callbacks, then hands parallel X and Y arrays to Triangulator and stores its
 * triangles. LoadItf and SaveItf share one binary layout: a five-byte header, point and triangle
 * counts, an offset and CRS text that loading skips, then 20-byte point records and 12-byte
 * triangle records. Triangles hold indices into Points, so both collections must keep the same
 * order for the mesh to stay valid.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using Windows.Foundation;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Represents a triangle defined by the indices of three triangulation source points.
    /// </summary>
    [DontObfuscate]
    public class Triangle
    {
        /// <summary>
        /// Gets or sets the index of the first triangle source point. 
        /// </summary>
        public int V1 { get; set; }

        /// <summary>
        /// Gets or sets the index of the second triangle source point. 
        /// </summary>
        public int V2 { get; set; }

        /// <summary>
        /// Gets or sets the index of the third triangle point.
        /// </summary>
        public int V3 { get; set; }
    }

    /// <summary>
    /// Holds the points and the triangles indexing into them; both properties are filled by Create
    /// or LoadItf and are null on an instance made with new.
    /// </summary>
    [DontObfuscate]
    public class TriangulationSource
    {
        #region Constants
        /// <summary>
        /// Coordinate reference system text written to *.itf files.
        /// </summary>
        private const string CRS = "LOCAL_CS[]";
        #endregion Constants

        /// <summary>
        /// Calls getXY and getValue once for every index from 0 to count-1, in order, so point i
        /// and column entry i describe the same point.
        /// </summary>
        public static TriangulationSource Create(int count, Func<int, Point> getXY, Func<int, float> getValue)
        {
            var result = new TriangulationSource();

            var points = new ObservableCollection<TriangulationSourcePointRecord>();

            TriangulationSourcePointRecord point;
            Point originalPoint;

            double[] xColumn = new double[count];
            double[] yColumn = new double[count];

            double x = 0;
            double y = 0;

            for (int i = 0; i < count; i++)
            {
                point = new TriangulationSourcePointRecord();
                originalPoint = getXY(i);
                x = originalPoint.X;
                y = originalPoint.Y;
                point.Point = originalPoint;
                point.Value = getValue(i);
                points.Add(point);

                xColumn[i] = x;
                yColumn[i] = y;
            }

            result.Points = points;

            // The triangulator gets the same count and index order as points, so the indices in
            // its triangles refer to positions in Points.
            var t = new Triangulator(count, xColumn, yColumn);
            t.Triangulate();
            result.Triangles = new ObservableCollection<Triangle>(t.GetResult());
            return result;
        }

        /// <summary>
        /// Loads an instance of <c>TriangulationSource</c> from specified stream in *.itf format.
        /// </summary>
        /// <param name="stream">Input stream</param>
        /// <returns>Loaded triangulation source.</returns>
        public static TriangulationSource LoadItf(Stream stream)
        {
            // The reader is not disposed, so the stream stays open and positioned after the last
            // triangle record.
            return LoadItf(new BinaryReader(stream));
        }

        /// <summary>
        /// Loads an instance of <c>TriangulationSource</c> from specified binary reader in *.itf format.
        /// </summary>
        /// <param name="reader">Input *.itf reader.</param>
        /// <returns>Loaded triangulation source.</returns>
        public static TriangulationSource LoadItf(BinaryReader reader)
        {
            // The five header bytes are skipped without being checked.
            reader.ReadBytes(5); // tin01
            var pointCount = reader.ReadInt32();
            var triangleCount = reader.ReadInt32();

            // Zero counts are allowed and give empty collections.
            if (pointCount < 0 || triangleCount < 0)
            {
                throw new InvalidDataException("The point or triangle count is negative.");
            }

            // The stored offset is read and discarded; the point data is reached by skipping the
            // CRS text instead.
            reader.ReadInt32();
            int crsLength = reader.ReadInt32();
            if (crsLength < 0)
            {
                throw new InvalidDataException("The coordinate reference system length is negative.");
            }

            SkipBytes(reader, crsLength);

            var result = new TriangulationSource();
            var points = new ObservableCollection<TriangulationSourcePointRecord>();

            TriangulationSourcePointRecord point;
            for (int i = 0; i < pointCount; i++)
            {
                point = new TriangulationSourcePointRecord();
                point.Point = new Point(reader.ReadDouble(), reader.ReadDouble());
                point.Value = reader.ReadSingle();
                points.Add(point);
            }

            result.Points = points;

            var triangles = new ObservableCollection<Triangle>();
            Triangle triangle;
            for (int i = 0; i < triangleCount; i++)
            {
                triangle = new Triangle();
                triangle.V1 = reader.ReadInt32();
                triangle.V2 = reader.ReadInt32();
                triangle.V3 = reader.ReadInt32();
                // Every index is checked against the point count, so each loaded triangle can be
                // looked up in Points; with 3 points only 0, 1 and 2 pass.
                if (!IsPointIndex(triangle.V1, pointCount) ||
                    !IsPointIndex(triangle.V2, pointCount) ||
                    !IsPointIndex(triangle.V3, pointCount))
                {
                    throw new InvalidDataException("A triangle refers to a point that does not exist.");
                }
                triangles.Add(triangle);
            }

            result.Triangles = triangles;

            return result;
        }

        private static bool IsPointIndex(int index, int pointCount)
        {
            return index >= 0 && index < pointCount;
        }

        private static void SkipBytes(BinaryReader reader, int count)
        {
            while (count > 0)
            {
                // Skips in chunks of at most 4096 bytes, so 10000 bytes go as 4096, 4096 and 1808.
                // A zero-length read means the stream ended early, and throwing then stops an
                // endless loop.
                int read = reader.ReadBytes(Math.Min(count, 4096)).Length;
                if (read == 0)
                {
                    throw new EndOfStreamException();
                }
                count -= read;
            }
        }

        /// <summary>
        /// Gets or sets the position and value of the triangulation source points.
        /// </summary>
        public ObservableCollection<TriangulationSourcePointRecord> Points { get; set; }

        /// <summary>
        ///  Gets or sets triangles compiled from the source points.
        /// </summary>
        public ObservableCollection<Triangle> Triangles { get; set; }

        /// <summary>
        /// Saves triangulation source in *.itf format to specified stream.
        /// </summary>
        /// <param name="stream">Output stream.</param>
        public void SaveItf(Stream stream)
        {
            var writer = new BinaryWriter(stream);
            writer.Write(new Char[] { 't', 'i', 'n', '0', '1' });
            writer.Write(this.Points.Count);
            writer.Write(this.Triangles.Count);

            // NOTE: this part of the format is skipped when loading.
            int crsLength = CRS.Length;
            // Counts 5 header bytes, four Int32 fields and the CRS characters, each written as one
            // byte; with the 10-character CRS the offset is 31, where the point records begin.
            int offset = 5 + 4 * 4 + crsLength;
            writer.Write(offset);
            writer.Write(crsLength);
            writer.Write(CRS.ToCharArray());

            for (int i = 0; i < this.Points.Count; i++)
            {
                var point = this.Points[i].Point;
                writer.Write(point.X);
                writer.Write(point.Y);
                // Each point takes 20 bytes (two doubles and a float) and each triangle 12, so 3
                // points and 1 triangle give a 103-byte file.
                writer.Write(this.Points[i].Value);
            }

            for (int i = 0; i < this.Triangles.Count; i++)
            {
                writer.Write(this.Triangles[i].V1);
                writer.Write(this.Triangles[i].V2);
                writer.Write(this.Triangles[i].V3);
            }
            // Disposing the writer flushes it and also closes the caller's stream.
            writer.Dispose();
        }
    }
}
