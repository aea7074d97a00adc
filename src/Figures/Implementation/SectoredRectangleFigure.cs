using System.Collections.Generic;

namespace Figures.Implementation
{
    /// <summary>
    /// A rectangle split into two equal sectors across its longer side; sector 0 is the half at
    /// the first key vertex. It is no RectangleFigure, so the forms' size limits for rectangles
    /// do not reach it.
    /// </summary>
    public class SectoredRectangleFigure : AbstractFigure
    {
        private readonly RectangleFigure _rectangle = new RectangleFigure();

        public override List<Vertex> Contour
        {
            get { return _rectangle.Contour; }
        }

        public override int KeyVertexCount
        {
            get { return 2; }
        }

        public override void Setup(List<Vertex> keyVertices)
        {
            base.Setup(keyVertices);
            _rectangle.Setup(keyVertices);
        }

        public List<Vertex> GetSectorPoints(int index)
        {
            Vertex min = _rectangle.Min, max = _rectangle.Max, size = max - min;
            bool splitX = size.X >= size.Y;
            var half = splitX ? new Vertex(size.X / 2, 0) : new Vertex(0, size.Y / 2);
            bool firstAtMin = splitX ? KeyVertices[0].X == min.X : KeyVertices[0].Y == min.Y;
            var sector = new RectangleFigure();
            if ((index == 0) == firstAtMin)
                sector.Setup(new List<Vertex> { min, max - half });
            else
                sector.Setup(new List<Vertex> { min + half, max });
            return sector.Contour;
        }

        public Vertex GetSectorCenter(int index)
        {
            var points = GetSectorPoints(index);
            return (points[0] + points[2]) * 0.5;
        }

        /// <summary>
        /// Swaps the key vertices, so the swap is saved with them.
        /// </summary>
        public void SwapSectors()
        {
            Setup(new List<Vertex> { KeyVertices[1], KeyVertices[0] });
        }
    }
}
