/*
 * Opens the stopped-car setup: StoppedCarForm gets the area figures, camera, direction and stop
 * duration, and after OK all of them are saved. Main runs the panel on its own with a fixed
 * parameter string.
 */
using System.Windows.Forms;

using Figures.Plugin;
using DetectorExt.GUI;
using Figures.Serialization;

namespace DetectorExt
{
    /// <summary>
    /// Остановка автомобиля
    /// </summary>
    class StoppedCarPlugin : BasePlugin
    {
        /// <summary>
        /// Открыть дополнительную панель для работы с плагином
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnPanelLoad(string parameters)
        {
            base.OnPanelLoad(parameters);

            var form = new StoppedCarForm();
            var figures = FigureFactory.FiguresFromData(
                Message.GetXmlParam<FiguresData>(AREA));
            form.Setup(Message.GetParam(CAMERA_IP), Message.GetParam(CAMERA_ID), figures);

            // Direction is an integer here, not the bool that CrowdCounterPlugin reads under the
            // same key.
            form.Direction = Message.GetParamAsInt32(Constants.DIRECTION);
            form.StopDuration = Message.GetParamAsInt32(Constants.STOP_DURATION);

            if (form.ShowDialog() == DialogResult.OK)
            {
                Message.SetXmlParam(AREA, FigureFactory.FiguresToData(form.Figures));
                Message.SetParam(Constants.DIRECTION, form.Direction);
                Message.SetParam(Constants.STOP_DURATION, form.StopDuration);
            }
            form.Dispose();
        }

        /// <summary>
        /// Тестовый main
        /// </summary>
        /// <returns></returns>
        public static int Main()
        {
            var plugin = new StoppedCarPlugin();
            // The string is pipe-separated, and its last field lists key<value> pairs joined by
            // commas, supplying direction and two camera entries.
            plugin.OnPanelLoad("STOPPED_CAR_DETECTOR|2|SETUP|direction<0>,cam_ip_address<127.0.0.1>,cam<1>");
            return 0;
        }
    }
}
