using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Figures;
using Figures.GUI;

namespace DetectorExt.Tests
{
    /// <summary>
    /// Sends the left button's presses, moves and releases to a control at points of its frame.
    /// </summary>
    internal static class Mouse
    {
        private static void send(Control control, string handler, Point point)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }

        public static Point At(AreaVideoControl control, Vertex vertex)
        {
            return FigureGuiHelper.Vertex2Client(vertex, control.FrameRectangle);
        }

        /// <summary>
        /// Presses at the first vertex, moves through the others and releases at the last.
        /// </summary>
        public static void Drag(AreaVideoControl control, params Vertex[] path)
        {
            send(control, "OnMouseDown", At(control, path[0]));
            foreach (var vertex in path)
                send(control, "OnMouseMove", At(control, vertex));
            send(control, "OnMouseUp", At(control, path[path.Length - 1]));
        }

        public static void Click(AreaVideoControl control, params Vertex[] vertices)
        {
            foreach (var vertex in vertices)
                Drag(control, vertex);
        }
    }
}
