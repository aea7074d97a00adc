using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRAREREX.Misc;

namespace Figures.GUI
{
    /// <summary>
    /// The video with the zones drawn over it, where the operator draws and edits them with the
    /// left mouse button: a press on a key vertex drags it, a press elsewhere asks for a new
    /// figure, which is dragged out (two key vertices) or placed click by click.
    /// </summary>
    public class AreaVideoControl : VideoControl
    {
        /// <summary>
        /// How near, in pixels, a press must be to a key vertex to take it.
        /// </summary>
        private const int PIXELS_THRESHOLD = 6;

        private AbstractFigure _placedFigure;
        private AbstractFigure _movedFigure;
        private int _movedIndex;

        public AreaVideoControl()
        {
            Figures = new AreaFigures(this);
        }

        public AreaFigures Figures { get; private set; }

        /// <summary>
        /// Raised for each figure as it is painted, with default colours that a handler may change
        /// or replace.
        /// </summary>
        public event EventHandler<DrawFigureEventArgs> OnDrawFigure;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var figure in Figures.Visible)
            {
                var args = new DrawFigureEventArgs(figure, defaultColors(Figures.IsSelected(figure)));
                CSU.Call(this, OnDrawFigure, args);
                FigureGuiHelper.Draw(figure, e.Graphics, FrameRectangle, args.Colors);
            }
        }

        private static PenBrush defaultColors(bool selected)
        {
            if (!selected)
                return new PenBrush { Pen = new Pen(Color.Gray, 1) };
            return new PenBrush
            {
                Pen = new Pen(Color.Lime, 2),
                Brush = new SolidBrush(Color.FromArgb(96, Color.Black)),
                TextBrush = Brushes.White,
                FillOutside = true,
            };
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            var point = toVertex(e.Location);
            if (_placedFigure != null && Figures.Visible.Contains(_placedFigure))
            {
                place(point);
                return;
            }
            stopPlacing();

            foreach (var figure in Figures.Visible.OfType<AbstractFigure>().Reverse())
            {
                _movedIndex = figure.KeyVertices.FindIndex(vertex => isNear(vertex, point));
                if (_movedIndex >= 0)
                {
                    _movedFigure = figure;
                    return;
                }
            }

            var newFigure = Figures.NeedFigure() as AbstractFigure;
            if (newFigure == null)
                return;
            Figures.Add(newFigure);
            Figures.Select(newFigure, true);
            if (newFigure.KeyVertexCount == 2)
            {
                newFigure.Setup(new List<Vertex> { point, point });
                _movedFigure = newFigure;
                _movedIndex = 1;
                moveTo(point);
            }
            else
            {
                newFigure.Setup(new List<Vertex> { point });
                newFigure.EditMode = EditMode.Last;
                _placedFigure = newFigure;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var point = toVertex(e.Location);
            if (_movedFigure != null)
            {
                moveTo(point);
            }
            else if (_placedFigure != null && _placedFigure.KeyVertexCount == 0)
            {
                _placedFigure.EditMode = closes(point) ? EditMode.First : EditMode.Last;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _movedFigure = null;
        }

        /// <summary>
        /// A click while a figure is placed: it closes a polyline on its first point, else adds a
        /// point, and the figure is done when it has all its key vertices.
        /// </summary>
        private void place(Vertex point)
        {
            if (closes(point))
            {
                stopPlacing();
                return;
            }
            var points = new List<Vertex>(_placedFigure.KeyVertices) { point };
            _placedFigure.Setup(points);
            if (points.Count == _placedFigure.KeyVertexCount)
                stopPlacing();
            else
                Invalidate();
        }

        private bool closes(Vertex point)
        {
            var points = _placedFigure.KeyVertices;
            return _placedFigure.KeyVertexCount == 0 && points.Count >= 3 && isNear(points[0], point);
        }

        private void stopPlacing()
        {
            if (_placedFigure != null)
                _placedFigure.EditMode = EditMode.None;
            _placedFigure = null;
            Invalidate();
        }

        private void moveTo(Vertex point)
        {
            var points = new List<Vertex>(_movedFigure.KeyVertices);
            points[_movedIndex] = Figures.CorrectPoint(_movedFigure, _movedIndex, point);
            _movedFigure.Setup(points);
            Invalidate();
        }

        private Vertex toVertex(Point location)
        {
            var vertex = FigureGuiHelper.Client2Vertex(location, FrameRectangle);
            return new Vertex(vertex.X.Limit(0, 1), vertex.Y.Limit(0, 1));
        }

        private bool isNear(Vertex a, Vertex b)
        {
            var threshold = FigureGuiHelper.GetThreshold(PIXELS_THRESHOLD, FrameRectangle);
            return Math.Abs(a.X - b.X) <= threshold.X && Math.Abs(a.Y - b.Y) <= threshold.Y;
        }
    }

    public class DrawFigureEventArgs : EventArgs
    {
        public DrawFigureEventArgs(IFigure figure, PenBrush colors)
        {
            Figure = figure;
            Colors = colors;
        }

        public IFigure Figure { get; private set; }

        public PenBrush Colors { get; set; }
    }
}
