/*
 * Renders figures whose vertices are stored as fractions of a bounds rectangle, and converts
 * between those fractions and pixels. Draw looks up a drawer by the figure's exact runtime type in
 * a static table, so a type missing from the table, including a subclass of a listed one, draws
 * nothing. Any exception thrown while drawing is traced and swallowed. Each drawer turns the
 * contour into pixel points, skips the figure when those points all coincide, and then combines
 * fillContour, drawContour and drawText using the pens and brushes from the PenBrush argument. The
 * drawer table and one bold font are static state shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DRAREREX.Misc;

namespace Figures.GUI
{
    internal class FigureGuiHelper
    {
        public static void Draw(IFigure figure, Graphics g, Rectangle bounds, PenBrush colors)
        {
            Action<DrawParams> drawer;
            try
            {
                if (_drawers.TryGetValue(figure.GetType(), out drawer))
                    drawer(new DrawParams
                    {
                        Figure = figure,
                        Graphics = g,
                        Bounds = bounds,
                        Colors = colors,
                    });
            }
            catch (Exception ex)
            {
                ex.Trace();
            }
        }

        public static Point Vertex2Client(Vertex v, Rectangle bounds)
        {
            // Scales each axis by the bounds size and then offsets by the bounds location.
            // Example: bounds at (10,20) of size 200x100 and vertex (0.5,0.25) give (10+100,
            // 20+25) = (110,45). Convert.ToInt32 rounds to the nearest integer, with ties going to
            // even.
            return bounds.Location + new Size(Convert.ToInt32(v.X * bounds.Width), Convert.ToInt32(v.Y * bounds.Height));
        }

        public static Vertex Client2Vertex(Point point, Rectangle bounds)
        {
            // Subtracts the bounds location first, so the division works on an offset from the
            // bounds' top-left corner.
            return Client2Vertex((Size)point - (Size)bounds.Location, bounds);
        }

        public static Vertex Client2Vertex(Size size, Rectangle bounds)
        {
            // Uses floating division, so a zero-width or zero-height bounds yields infinity or NaN
            // rather than an exception.
            return new Vertex((double)size.Width / bounds.Width, (double)size.Height / bounds.Height);
        }

        public static Vertex GetThreshold(int pixelsThreshold, Rectangle bounds)
        {
            // Turns one pixel distance into a fraction for each axis. Example: 5 pixels in 200x100
            // bounds gives (0.025, 0.05).
            return Client2Vertex(new Size(pixelsThreshold, pixelsThreshold), bounds);
        }

        private static bool allEqual(IList<Point> points)
        {
            // Compares only neighbouring points, so an empty or one-point list counts as all
            // equal.
            for (int i = 1; i < points.Count; i++)
            {
                if (points[i] != points[i - 1])
                    return false;
            }
            return true;
        }

        private static List<Point> getPoints(DrawParams p, List<Vertex> contour)
        {
            var list = contour.ConvertAll<Point>((v) => Vertex2Client(v, p.Bounds));
            // Null marks a degenerate figure: no points, one point, or every vertex rounded to the
            // same pixel. Callers check for null before drawing.
            if (allEqual(list))
                return null;
            return list;
        }

        private static List<Point> getPoints(DrawParams p)
        {
            return getPoints(p, p.Figure.Contour);
        }

        static private Dictionary<Type, Action<DrawParams>> _drawers = new Dictionary<Type, Action<DrawParams>>
        {
            { typeof(Implementation.RectangleFigure), drawRectangle },
            { typeof(Implementation.LineFigure), drawLine },
            { typeof(Implementation.PolyLineFigure), drawPolyLine },
            { typeof(Implementation.SectoredRectangleFigure), drawSectoredRectangle },
            { typeof(Implementation.TrapeziumFigure), drawTrapeziumFigure },
        };

        static Font _font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);

        /// <summary>
        /// Bundles the per-call arguments so every drawer fits the single Action&lt;DrawParams&gt;
        /// signature that the table stores.
        /// </summary>
        class DrawParams
        {
            public IFigure Figure;
            public Graphics Graphics;
            public Rectangle Bounds;
            public PenBrush Colors;
        }

        private static void drawRectangle(DrawParams p)
        {
            var points = getPoints(p);
            if (points != null)
            {
                fillContour(p, points);
                drawContour(p, points, true);
                drawText(p);
            }
        }

        private static void drawText(DrawParams p)
        {
            // The caption is drawn only when a text brush is supplied.
            if (p.Colors.TextBrush != null)
            {
                var text = p.Figure.Caption;
                var size = p.Graphics.MeasureString(text, _font);
                var format = new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center,
                };
                // Assumes the figure is an AbstractFigure and centres the caption on its Center.
                var point = Vertex2Client(((AbstractFigure)p.Figure).Center, p.Bounds);
                var pointF = new PointF(point.X, point.Y);
                // The layout rectangle runs from center minus the measured size to center plus
                // that size, and centred alignment keeps the text on the point. Example: text
                // 40x16 at center (100,50) gives a rectangle at (60,34) of size 80x32.
                p.Graphics.DrawString(text, _font, p.Colors.TextBrush, new RectangleF(pointF - size, size + size), format);
            }
        }

        private static void drawLine(DrawParams p)
        {
            var points = getPoints(p);
            if (points != null)
            {
                drawContour(p, points, false);
            }
        }

        private static void drawPolyLine(DrawParams p)
        {
            var points = getPoints(p);
            if (points != null)
            {
                var figure = p.Figure;
                // Only when EditMode is First is the shape filled and its outline closed;
                // otherwise an open, unfilled polyline is drawn.
                bool firstPoint = figure.EditMode == EditMode.First;
                if (firstPoint)
                    fillContour(p, points);
                drawContour(p, points, firstPoint);
                drawText(p);
            }
        }

        private static void drawTrapeziumFigure(DrawParams p)
        {
            // Draws the base shape first, then the dashed circle, the secondary contour and the
            // bounding outline on top of it.
            drawPolyLine(p);

            var figure = (Implementation.TrapeziumFigure)p.Figure;

            // Uses only the colour of the outline pen so the dashed overlays stay one pixel wide;
            // this pen is disposed at the end.
            var pen = new Pen(p.Colors.Pen.Color);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            var rotationRadius = figure.RotationRadius;
            if (rotationRadius != 0)
            {
                var center = figure.MassCenter;
                var centerPoint = Vertex2Client(center, p.Bounds);
                // Takes the pixel radius from the vertical scale only, so the circle stays round
                // when the bounds are not square. Example: bounds height 100 and rotationRadius
                // 0.1 give a radius of 10 px, which is a 20x20 ellipse around the mass center.
                int radius = Vertex2Client(center + new Vertex(0, rotationRadius), p.Bounds).Y - centerPoint.Y;
                Size size = new Size(radius, radius);
                p.Graphics.DrawEllipse(pen, new Rectangle(centerPoint - size, size + size));
            }

            // The secondary contour is drawn open with the outline pen, while the bounding contour
            // is drawn closed with the dashed pen.
            var points = getPoints(p, figure.SecondaryContour);
            if (points != null)
                drawContour(p, points, false);

            points = getPoints(p, figure.BoundingContour);
            if (points != null)
            {
                p.Graphics.DrawPolygon(pen, points.ToArray());
            }
            pen.Dispose();
        }

        private static void drawSectoredRectangle(DrawParams p)
        {
            var points = getPoints(p);
            var figure = p.Figure as Implementation.SectoredRectangleFigure;
            // The `as` cast makes any other figure type draw nothing here.
            if (figure != null && points != null)
            {
                drawContour(p, points, true);

                // Handles exactly two sectors, indices 0 and 1, labelled "1" and "2". Their points
                // skip the degenerate-point check.
                for (int i = 0; i < 2; i++)
                {
                    var sectorPoints = figure.GetSectorPoints(i)
                        .ConvertAll<Point>((v) => Vertex2Client(v, p.Bounds));
                    fillContour(p, sectorPoints);
                    drawContour(p, sectorPoints, true);
                    if (p.Colors.TextBrush != null)
                    {
                        var center = Vertex2Client(figure.GetSectorCenter(i), p.Bounds);
                        p.Graphics.DrawString((i + 1).ToString(), _font, p.Colors.TextBrush, new PointF(center.X - 7, center.Y - 9));
                    }
                }
            }
        }

        private static void fillContour(DrawParams p, List<Point> points)
        {
            if (p.Colors.Brush != null)
            {
                // Works on a copy because the caller later outlines the original list. The copy
                // closes the contour, bridges to the bounds' top-left corner, walks all four
                // corners and returns. The filled polygon therefore covers the bounds outside the
                // contour rather than its inside.
                if (p.Colors.FillOutside)
                {
                    points = new List<Point>(points);
                    points.Add(points[0]);
                    points.Add(p.Bounds.Location);
                    points.Add(new Point(p.Bounds.Left, p.Bounds.Bottom));
                    points.Add(new Point(p.Bounds.Right, p.Bounds.Bottom));
                    points.Add(new Point(p.Bounds.Right, p.Bounds.Top));
                    points.Add(p.Bounds.Location);
                }

                p.Graphics.FillPolygon(p.Colors.Brush, points.ToArray());
            }
        }

        private static void drawContour(DrawParams p, List<Point> points, bool closed)
        {
            var pen = p.Colors.Pen;
            if (pen != null)
            {
                // DrawPolygon joins the last point back to the first, while DrawLines leaves the
                // shape open.
                if (closed)
                    p.Graphics.DrawPolygon(pen, points.ToArray());
                else
                    p.Graphics.DrawLines(pen, points.ToArray());

                // Marks every vertex with a small square in the same pen.
                points.ForEach((pt) => drawPoint(p, pt));
            }
        }

        private static void drawPoint(DrawParams p, Point point)
        {
            // The half-width is rounded to even. Example: a pen of width 3 gives 1.5 → 2 and a 4x4
            // square, while width 1 gives 0.5 → 0 and a zero-size square.
            var width = Convert.ToInt32(p.Colors.Pen.Width / 2);
            p.Graphics.DrawRectangle(p.Colors.Pen, point.X - width, point.Y - width, width * 2, width * 2);
        }
    }
}
