/*
 * Holds a point of a figure, whose coordinates only its constructor sets, and the vector
 * arithmetic the figures build on: sums, differences and scaling, so that (p0 + p1) * 0.5 gives a
 * midpoint and (v - c).Length a distance.
 */
using System;

namespace Figures
{
    /// <summary>
    /// A point of a figure; coordinates are fractions of the video frame, 0 to 1.
    /// </summary>
    public struct Vertex
    {
        public Vertex(double x, double y)
            : this()
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Length
        {
            // The Euclidean norm: for (0.3, 0.4) it gives 0.5.
            get { return Math.Sqrt(X * X + Y * Y); }
        }

        public static Vertex operator +(Vertex a, Vertex b)
        {
            return new Vertex(a.X + b.X, a.Y + b.Y);
        }

        public static Vertex operator -(Vertex a, Vertex b)
        {
            return new Vertex(a.X - b.X, a.Y - b.Y);
        }

        public static Vertex operator *(Vertex v, double factor)
        {
            return new Vertex(v.X * factor, v.Y * factor);
        }
    }
}
