/*
 * Drives an AreaVideoControl through Mouse drags and clicks. HandOut records in _added every
 * figure the control requests, and each test then checks those figures or one it added directly.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Figures;
using Figures.GUI;
using Figures.Implementation;
using Xunit;

namespace DetectorExt.Tests
{
    public class AreaVideoControlTests
    {
        private readonly AreaVideoControl _control = new AreaVideoControl { Size = new Size(400, 200) };
        private readonly List<IFigure> _added = new List<IFigure>();

        /// <summary>
        /// Hands back a new figure of type T whenever the control asks for one.
        /// </summary>
        private void HandOut<T>() where T : IFigure, new()
        {
            _control.Figures.OnNeedFigure += (sender, e) =>
            {
                e.Figure = new T();
                _added.Add(e.Figure);
            };
        }

        [Fact]
        public void PressDragAndReleaseDrawsARectangleAsTheCorrectionLeavesIt()
        {
            HandOut<RectangleFigure>();
            _control.Figures.OnCorrectPoint += (sender, e) =>
            {
                // Caps X at 0.5, so the drag that ends at 0.75 leaves the moved corner at (0.5,
                // 0.8), while the pressed corner stays at (0.25, 0.2).
                if (e.Point.X > 0.5)
                    e.Point = new Vertex(0.5, e.Point.Y);
            };

            Mouse.Drag(_control, new Vertex(0.25, 0.2), new Vertex(0.4, 0.5), new Vertex(0.75, 0.8));

            var rectangle = (RectangleFigure)_added.Single();
            FigureTests.AssertNear(new Vertex(0.25, 0.2), rectangle.Min);
            FigureTests.AssertNear(new Vertex(0.5, 0.8), rectangle.Max);
        }

        [Fact]
        public void PolyLineIsPlacedByClicksAndClosedOnItsFirstPoint()
        {
            HandOut<PolyLineFigure>();

            Mouse.Click(_control, new Vertex(0.1, 0.1), new Vertex(0.9, 0.1), new Vertex(0.5, 0.9));
            var polyLine = (PolyLineFigure)_added.Single();
            Assert.Equal(EditMode.Last, polyLine.EditMode);

            // A fourth click near the first point is expected to close the polygon, so Contour
            // repeats the first point and has 4 entries, and no new figure is requested.
            Mouse.Click(_control, new Vertex(0.11, 0.11));

            Assert.Equal(EditMode.None, polyLine.EditMode);
            Assert.Equal(4, polyLine.Contour.Count);
            Assert.Single(_added);
        }

        [Fact]
        public void DraggingAKeyVertexMovesItUnlessItsFigureIsHidden()
        {
            HandOut<LineFigure>();
            var line = new LineFigure();
            line.Setup(new List<Vertex> { new Vertex(0.2, 0.2), new Vertex(0.8, 0.8) });
            _control.Figures.Add(line);

            // The line was added directly, so grabbing its second key vertex moves it without
            // requesting a figure.
            Mouse.Drag(_control, new Vertex(0.8, 0.8), new Vertex(0.6, 0.4));
            FigureTests.AssertNear(new Vertex(0.6, 0.4), line.KeyVertices[1]);
            Assert.Empty(_added);

            // Now the unselected line is expected not to be grabbed, so the press starts a
            // requested figure and the line's vertex stays put.
            _control.Figures.IgnoreUnselectedFigures = true;
            Mouse.Drag(_control, new Vertex(0.2, 0.2), new Vertex(0.1, 0.9));

            FigureTests.AssertNear(new Vertex(0.2, 0.2), line.KeyVertices[0]);
            Assert.Single(_added);
        }
    }
}
