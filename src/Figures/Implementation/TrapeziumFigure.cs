using System.Collections.Generic;
using System.Linq;

namespace Figures.Implementation
{
    /// <summary>
    /// A lane of the road given by four points p0 to p3 in order; p0p1 and p2p3 are its ends.
    /// </summary>
    public class TrapeziumFigure : PolyLineFigure
    {
        public override int KeyVertexCount
        {
            get { return 4; }
        }

        public Vertex MassCenter
        {
            get { return new Vertex(KeyVertices.Average(v => v.X), KeyVertices.Average(v => v.Y)); }
        }

        /// <summary>
        /// The lane's axis, from the middle of p0p1 to the middle of p2p3.
        /// </summary>
        public List<Vertex> SecondaryContour
        {
            get
            {
                var p = KeyVertices;
                if (p.Count < 4)
                    return new List<Vertex>();
                return new List<Vertex> { (p[0] + p[1]) * 0.5, (p[2] + p[3]) * 0.5 };
            }
        }

        public List<Vertex> BoundingContour
        {
            get
            {
                var box = new RectangleFigure();
                box.Setup(KeyVertices);
                return box.Contour;
            }
        }

        public double RotationRadius
        {
            get
            {
                var center = MassCenter;
                return KeyVertices.Max(v => (v - center).Length);
            }
        }
    }
}
