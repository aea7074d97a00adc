/*
 * Opens the GlowForm setup: the form gets the area figures, camera and stored light count. After
 * OK, both the figures and the light count go back to the message.
 */
using System.Windows.Forms;

using Figures.Plugin;
using DetectorExt.GUI;
using Figures.Serialization;

namespace DetectorExt
{
    /// <summary>
    /// Включения осветильника
    /// </summary>
    class GlowPlugin : BasePlugin
    {
        /// <summary>
        /// Открыть дополнительную панель для работы с плагином
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnPanelLoad(string parameters)
        {
            base.OnPanelLoad(parameters);

            var form = new GlowForm();
            var figures = FigureFactory.FiguresFromData(
                Message.GetXmlParam<FiguresData>(AREA));
            form.Setup(Message.GetParam(CAMERA_IP), Message.GetParam(CAMERA_ID), figures);
            form.LightCount = Message.GetParamAsInt32(Constants.LIGHT_COUNT);

            if (form.ShowDialog() == DialogResult.OK)
            {
                Message.SetXmlParam(AREA, FigureFactory.FiguresToData(form.Figures));
                Message.SetParam(Constants.LIGHT_COUNT, form.LightCount);
            }
            // Disposal comes only after Figures and LightCount have been copied out, so any new
            // property read belongs before this line.
            form.Dispose();
        }
    }
}
