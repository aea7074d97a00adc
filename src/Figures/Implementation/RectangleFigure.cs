using System;
using System.Collections.Generic;
using System.Linq;
using DRAREREX.Misc;

namespace Figures.Implementation
{
    /// <summary>
    /// A rectangle given by two opposite corners, in either order.
    /// </summary>
    public class RectangleFigure : AbstractFigure
    {
        public Vertex Min
        {
            get { return new Vertex(KeyVertices.Min(v => v.X), KeyVertices.Min(v => v.Y)); }
        }

        public Vertex Max
        {
            get { return new Vertex(KeyVertices.Max(v => v.X), KeyVertices.Max(v => v.Y)); }
        }

        public override List<Vertex> Contour
        {
            get
            {
                Vertex min = Min, max = Max;
                return new List<Vertex> { min, new Vertex(max.X, min.Y), max, new Vertex(min.X, max.Y) };
            }
        }

        public override int KeyVertexCount
        {
            get { return 2; }
        }

        /// <summary>
        /// The corner that stays put while key vertex keyIndex moves.
        /// </summary>
        public override object GetCorrectionInfo(int keyIndex)
        {
            return new RectangleCorrectionInfo(KeyVertices[1 - keyIndex]);
        }

        /// <summary>
        /// Moves e.Point so that on each axis its distance from the fixed corner lies between the
        /// absolute values of the sizes' components, on the side where it already was.
        /// </summary>
        public void CorrectSizes(CorrectPointArgs e, Vertex minSize, Vertex maxSize)
        {
            var fixedPoint = ((RectangleCorrectionInfo)e.CorrectionInfo).FixedPoint;
            e.Point = new Vertex(limit(e.Point.X, fixedPoint.X, minSize.X, maxSize.X),
                limit(e.Point.Y, fixedPoint.Y, minSize.Y, maxSize.Y));
        }

        private static double limit(double value, double fixedValue, double minSize, double maxSize)
        {
            double distance = Math.Abs(value - fixedValue).Limit(Math.Abs(minSize), Math.Abs(maxSize));
            return value < fixedValue ? fixedValue - distance : fixedValue + distance;
        }
    }

    /// <summary>
    /// A vertex being moved, which a handler may change, and what the figure tells about it.
    /// </summary>
    public class CorrectPointArgs : EventArgs
    {
        public CorrectPointArgs(Vertex point, object correctionInfo)
        {
            Point = point;
            CorrectionInfo = correctionInfo;
        }

        public Vertex Point { get; set; }

        public object CorrectionInfo { get; private set; }
    }

    /// <summary>
    /// The corner of a rectangle that stays put while the other moves.
    /// </summary>
    public class RectangleCorrectionInfo
    {
        public RectangleCorrectionInfo(Vertex fixedPoint)
        {
            FixedPoint = fixedPoint;
        }

        public Vertex FixedPoint { get; private set; }
    }
}
