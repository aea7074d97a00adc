/*
 * Opens the traffic light setup: TrafficLightsForm gets the area figures and camera, then the
 * interlaced flag, sensitivity and report frequency. After OK, the figures and those three values
 * are saved.
 */
using System.Windows.Forms;

using Figures.Plugin;
using DetectorExt.GUI;
using Figures.Serialization;

namespace DetectorExt
{
    /// <summary>
    /// Сигналы дороги
    /// </summary>
    class TrafficLightsPlugin : BasePlugin
    {
        /// <summary>
        /// Открыть дополнительную панель для работы с плагином
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnPanelLoad(string parameters)
        {
            base.OnPanelLoad(parameters);
            var form = new TrafficLightsForm();
            var figures = FigureFactory.FiguresFromData(
                Message.GetXmlParam<FiguresData>(AREA));
            form.Setup(Message.GetParam(CAMERA_IP), Message.GetParam(CAMERA_ID), figures);

            // Any nonzero stored value checks the interlaced-frame option.
            form.UseInterlacedFrame = Message.GetParamAsInt32(Constants.USE_INTERLACED_FRAME) != 0;
            // Sensitivity is read as an integer for this form, whose sensitivity control goes up
            // to 255 and whose report frequency control goes up to 3600.
            form.Sensivity = Message.GetParamAsInt32(Constants.SENSIVITY);
            form.ReportFrequency = Message.GetParamAsInt32(Constants.REPORT_FREQUENCY);

            if (form.ShowDialog() == DialogResult.OK)
            {
                Message.SetXmlParam(AREA, FigureFactory.FiguresToData(form.Figures));
                Message.SetParam(Constants.USE_INTERLACED_FRAME, form.UseInterlacedFrame);
                Message.SetParam(Constants.SENSIVITY, form.Sensivity);
                Message.SetParam(Constants.REPORT_FREQUENCY, form.ReportFrequency);
            }
            form.Dispose();
        }
    }
}
