using System.Collections.Generic;

namespace Figures.Implementation
{
    /// <summary>
    /// A line between two key vertices.
    /// </summary>
    public class LineFigure : AbstractFigure
    {
        public override List<Vertex> Contour
        {
            get { return new List<Vertex>(KeyVertices); }
        }

        public override int KeyVertexCount
        {
            get { return 2; }
        }
    }
}
