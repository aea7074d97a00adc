using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using DetectorExt.GUI;
using DRAREREX.Misc;
using Figures;
using Figures.GUI;
using Figures.Plugin;
using Figures.Serialization;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DetectorExt.Tests
{
    /// <summary>
    /// Opens the plug-ins' dialogs as the host does and works them as an operator would.
    /// </summary>
    internal static class Dialogs
    {
        public const string CAMERA = "cam_ip_address<127.0.0.1>,cam<1>";

        /// <summary>
        /// Runs open; once its dialog shows, act works on it, then the button is pressed.
        /// </summary>
        public static void Run(Action open, Action<BasePluginForm> act, string button = "btnOk")
        {
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<BasePluginForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                try
                {
                    act(form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                Find<Button>(form, button).PerformClick();
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Hands the parameters to the plug-in, works its dialog, and returns the string it saves.
        /// </summary>
        public static string Save<TForm>(BasePlugin plugin, string parameters, Action<TForm> act, string button = "btnOk")
            where TForm : BasePluginForm
        {
            Run(() => plugin.OnPanelLoad(parameters), form => act((TForm)form), button);
            return plugin.OnPanelSave();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static AreaVideoControl Video(Control form)
        {
            return Find<AreaVideoControl>(form, "areaVideoControl");
        }

        /// <summary>
        /// Selects the cell, then draws on the video.
        /// </summary>
        public static void Draw(Control form, string cell, Action<AreaVideoControl> draw)
        {
            Find<FigureCell>(form, cell).IsSelected = true;
            draw(Video(form));
        }

        public static string Zone(string id, string type, params double[] xy)
        {
            var zone = new StringBuilder("<Figure><Id>" + id + "</Id><FigureType>" + type + "</FigureType>");
            for (int i = 0; i < xy.Length; i += 2)
                zone.AppendFormat(CultureInfo.InvariantCulture, "<Vertex><X>{0}</X><Y>{1}</Y></Vertex>", xy[i], xy[i + 1]);
            return zone + "</Figure>";
        }

        public static string Area(params string[] zones)
        {
            return "area<<FiguresData>" + string.Concat(zones) + "</FiguresData>>";
        }

        /// <summary>
        /// The zones of a saved string by their Ids, in their order.
        /// </summary>
        public static Dictionary<string, AbstractFigure> Zones(string saved)
        {
            var figures = FigureFactory.FiguresFromData(new Msg(saved).GetXmlParam<FiguresData>(BasePlugin.AREA));
            return figures.Cast<AbstractFigure>().ToDictionary(figure => figure.Id);
        }

        public static string Param(string saved, string key)
        {
            return new Msg(saved).GetParam(key);
        }

        /// <summary>
        /// Paints the control into a bitmap as the screen would show it.
        /// </summary>
        public static Bitmap Paint(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            using (var graphics = Graphics.FromImage(bitmap))
                typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { new PaintEventArgs(graphics, control.ClientRectangle) });
            return bitmap;
        }
    }
}
