/*
 * Opens the people counter setup: PeopleCounterForm gets the area figures, camera and
 * interlaced-frame flag. After OK, the figures, the flag and HumanSize are saved.
 */
using System.Windows.Forms;

using Figures.Plugin;
using DetectorExt.GUI;
using Figures.Serialization;

namespace DetectorExt
{
    /// <summary>
    /// Детектор количества людей
    /// </summary>
    class PeopleCounterPlugin : BasePlugin
    {
        /// <summary>
        /// Открыть дополнительную панель для работы с плагином
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnPanelLoad(string parameters)
        {
            base.OnPanelLoad(parameters);

            var form = new PeopleCounterForm();
            var figures = FigureFactory.FiguresFromData(
                Message.GetXmlParam<FiguresData>(AREA));
            form.Setup(Message.GetParam(CAMERA_IP), Message.GetParam(CAMERA_ID), figures);
            // A nonzero integer means true, so a stored 0 unchecks the option and a 1 checks it.
            form.UseInterlacedFrame = Message.GetParamAsInt32(Constants.USE_INTERLACED_FRAME) != 0;

            if (form.ShowDialog() == DialogResult.OK)
            {
                Message.SetXmlParam(AREA, FigureFactory.FiguresToData(form.Figures));
                Message.SetParam(Constants.USE_INTERLACED_FRAME, form.UseInterlacedFrame);
                Message.SetParam(Constants.HUMAN_SIZE, form.HumanSize);
            }
            // Runs for both OK and cancel, once the dialog has closed.
            form.Dispose();
        }
    }
}
