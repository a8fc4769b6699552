/*
 * Extension helpers for the XAML affine Matrix that invert it, map a rectangle through it and copy
 * it.
 */
using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace Infragistics
{
    public static class MatrixUtil
    {
        /// <summary>
        /// Calculates the inverse of a passed in matrix.
        /// </summary>
        /// <param name="matrix">The source matrix.</param>
        /// <returns>The inverted matrix.</returns>
        public static Matrix GetInverse(this Matrix matrix)
        {
            Matrix result = new Matrix();
            // This is the determinant of the 2x2 linear part; when it is 0, the matrix has no
            // inverse and the default Matrix value is returned instead.
            double num = matrix.M11 * matrix.M22 - matrix.M21 * matrix.M12;
            if (num != 0.0)
            {
                result.M11 = matrix.M22 / num;
                result.M21 = -matrix.M21 / num;
                // The offsets come from applying the inverted linear part to the negated
                // translation, so the inverse undoes the shift: scale 2 with offset (4, 6) inverts
                // to scale 0.5 with offset (-2, -3).
                result.OffsetX = (matrix.M21 * matrix.OffsetY - matrix.OffsetX * matrix.M22) / num;
                result.M12 = -matrix.M12 / num;
                result.M22 = matrix.M11 / num;
                result.OffsetY = (matrix.OffsetX * matrix.M12 - matrix.M11 * matrix.OffsetY) / num;
            }

            return result;
        }

        /// <summary>
        /// Transforms a rectangle by a given matrix.
        /// </summary>
        /// <param name="matrix">The source matrix.</param>
        /// <param name="rc">The source rectangle.</param>
        /// <returns>Result.</returns>
        public static Rect Transform(this Matrix matrix, Rect rc)
        {
            // The result is the box around all four mapped corners, so under rotation or skew it
            // holds the whole transformed rectangle.
            Rect result = Rect.Empty;
            foreach (Point corner in rc.GetCorners())
            {
                result.Union(matrix.Transform(corner));
            }

            return result;
        }

        /// <summary>
        /// Copies the matrix
        /// </summary>
        /// <param name="matrix">The source matrix.</param>
        /// <returns>Result.</returns>
        public static Matrix Duplicate(this Matrix matrix)
        {
            return new Matrix
            {
                M11 = matrix.M11,
                M12 = matrix.M12,
                OffsetX = matrix.OffsetX,
                M21 = matrix.M21,
                M22 = matrix.M22,
                OffsetY = matrix.OffsetY
            };
        }
    }
}
