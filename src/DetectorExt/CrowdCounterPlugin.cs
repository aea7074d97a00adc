/*
 * Opens the crowd detector setup: area figures and camera go to a modal CrowdCounterForm, and
 * sensitivity, direction and people-in-crowd count are loaded into it. After OK, the figures,
 * those values and HumanSize are written back to the message.
 */
using System.Windows.Forms;

using Figures.Plugin;
using DetectorExt.GUI;
using Figures.Serialization;

namespace DetectorExt
{
    /// <summary>
    /// Толпа людей
    /// </summary>
    class CrowdCounterPlugin : BasePlugin
    {
        /// <summary>
        /// Открыть дополнительную панель для работы с плагином
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnPanelLoad(string parameters)
        {
            base.OnPanelLoad(parameters);

            var form = new CrowdCounterForm();
            var figures = FigureFactory.FiguresFromData(
                Message.GetXmlParam<FiguresData>(AREA));
            form.Setup(Message.GetParam(CAMERA_IP), Message.GetParam(CAMERA_ID), figures);

            // These are set after Setup and before ShowDialog, because ShowDialog blocks until the
            // user closes the form.
            form.Sensivity = Message.GetParamAsDouble(Constants.SENSIVITY);
            form.Direction = Message.GetParamAsBool(Constants.DIRECTION);
            form.MenInCrowd = Message.GetParamAsInt32(Constants.MEN_IN_CROWD);

            if (form.ShowDialog() == DialogResult.OK)
            {
                Message.SetXmlParam(AREA, FigureFactory.FiguresToData(form.Figures));
                // HumanSize is not loaded before the dialog, so the value saved is whatever the
                // form itself holds.
                Message.SetParam(Constants.HUMAN_SIZE, form.HumanSize);
                Message.SetParam(Constants.SENSIVITY, form.Sensivity);
                Message.SetParam(Constants.DIRECTION, form.Direction);
                Message.SetParam(Constants.MEN_IN_CROWD, form.MenInCrowd);
            }
            form.Dispose();
        }
    }
}
