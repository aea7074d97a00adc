/*
 * A zone cell whose toggle draws a filled circle in Color on top of its own painting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Figures.GUI;

namespace DetectorExt.GUI
{
    /// <summary>
    /// Ячейка сигнала светофора: its toggle shows the signal's colour, with which the form also
    /// draws the signal's zone.
    /// </summary>
    public class TrafficLightsCell : FigureCell
    {
        private Color _color;

        public TrafficLightsCell()
        {
            PaintAction = paintLight;
        }

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                // Passing true includes child controls, so the toggle repaints in the new colour.
                Invalidate(true);
            }
        }

        private void paintLight(CheckBox toggle, PaintEventArgs e)
        {
            var rect = toggle.ClientRectangle;
            rect.Inflate(-8, -8);
            int side = Math.Min(rect.Width, rect.Height);
            // Centres a square of the inset's shorter side: a 200×28 toggle insets to 184×12,
            // which gives a 12-pixel circle at (94, 8).
            var light = new Rectangle(rect.Left + (rect.Width - side) / 2, rect.Top + (rect.Height - side) / 2, side, side);
            using (var brush = new SolidBrush(Color))
                e.Graphics.FillEllipse(brush, light);
        }
    }
}
