/*
 * Opens the occupancy counter setup on MainForm, loading area figures, camera, sensitivity, report
 * frequency and the interlaced-frame flag. After OK, these are written back together with
 * HumanSize.
 */
using System.Windows.Forms;

using Figures.Plugin;
using DetectorExt.GUI;
using Figures.Serialization;

namespace DetectorExt
{
    /// <summary>
    /// Подсчет заполненности
    /// </summary>
    class OccupancyCounterPlugin : BasePlugin
    {
        /// <summary>
        /// Открыть дополнительную панель для работы с плагином
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnPanelLoad(string parameters)
        {
            base.OnPanelLoad(parameters);
            var form = new MainForm();
            var figures = FigureFactory.FiguresFromData(
                Message.GetXmlParam<FiguresData>(AREA));
            form.Setup(Message.GetParam(CAMERA_IP), Message.GetParam(CAMERA_ID), figures);

            form.Sensivity = Message.GetParamAsDouble(Constants.SENSIVITY);
            form.ReportFrequency = Message.GetParamAsInt32(Constants.REPORT_FREQUENCY);
            // The flag is read as an integer, and any nonzero value counts as true: 0 gives false,
            // while 1 or 2 give true.
            form.UseInterlacedFrame = Message.GetParamAsInt32(Constants.USE_INTERLACED_FRAME) != 0;

            if (form.ShowDialog() == DialogResult.OK)
            {
                Message.SetXmlParam(AREA, FigureFactory.FiguresToData(form.Figures));
                // HumanSize comes only from the form; it is not loaded before ShowDialog.
                Message.SetParam(Constants.HUMAN_SIZE, form.HumanSize);
                Message.SetParam(Constants.SENSIVITY, form.Sensivity);
                Message.SetParam(Constants.REPORT_FREQUENCY, form.ReportFrequency);
                Message.SetParam(Constants.USE_INTERLACED_FRAME, form.UseInterlacedFrame);
            }
            form.Dispose();
        }
    }
}
