using System.Collections.Generic;

namespace Figures.Implementation
{
    /// <summary>
    /// A polygon placed click by click; its key vertices are its points.
    /// </summary>
    public class PolyLineFigure : AbstractFigure
    {
        /// <summary>
        /// The points, and the first once more when the polygon is complete, so that it is drawn
        /// closed.
        /// </summary>
        public override List<Vertex> Contour
        {
            get
            {
                var contour = new List<Vertex>(KeyVertices);
                if (EditMode == EditMode.None && contour.Count >= 3)
                    contour.Add(contour[0]);
                return contour;
            }
        }

        public override int KeyVertexCount
        {
            get { return 0; }
        }
    }
}
