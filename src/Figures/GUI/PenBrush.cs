using System.Drawing;

namespace Figures.GUI
{
    /// <summary>
    /// How a figure is drawn; any part may be unset, and is then not drawn.
    /// </summary>
    public class PenBrush
    {
        public Pen Pen { get; set; }

        public Brush Brush { get; set; }

        public Brush TextBrush { get; set; }

        /// <summary>
        /// The brush shades the frame outside the figure instead of the figure itself.
        /// </summary>
        public bool FillOutside { get; set; }
    }
}
