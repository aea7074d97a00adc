/*
 * Opens the heat zone setup: HeatZoneForm receives the area figures, camera and stored
 * sensitivity. After OK, the figures, sensitivity and HumanSize are saved.
 */
using System.Windows.Forms;

using Figures.Plugin;
using DetectorExt.GUI;
using Figures.Serialization;

namespace DetectorExt
{
    /// <summary>
    /// Зона нагрева
    /// </summary>
    class HeatZonePlugin : BasePlugin
    {
        /// <summary>
        /// Открыть дополнительную панель для работы с плагином
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnPanelLoad(string parameters)
        {
            base.OnPanelLoad(parameters);

            var form = new HeatZoneForm();
            var figures = FigureFactory.FiguresFromData(
                Message.GetXmlParam<FiguresData>(AREA));
            form.Setup(Message.GetParam(CAMERA_IP), Message.GetParam(CAMERA_ID), figures);

            // Sensitivity is read as a double here, while TrafficLightsPlugin reads the same key
            // as an integer.
            form.Sensivity = Message.GetParamAsDouble(Constants.SENSIVITY);

            if (form.ShowDialog() == DialogResult.OK)
            {
                Message.SetXmlParam(AREA, FigureFactory.FiguresToData(form.Figures));
                Message.SetParam(Constants.SENSIVITY, form.Sensivity);
                // HumanSize is saved even though it was never loaded into the form.
                Message.SetParam(Constants.HUMAN_SIZE, form.HumanSize);
            }
            form.Dispose();
        }
    }
}
