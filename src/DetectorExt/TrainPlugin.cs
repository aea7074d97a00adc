/*
 * Opens the train area setup: TrainForm edits only the area figures, which are read from AREA
 * before the dialog and written back after OK.
 */
using System.Windows.Forms;

using Figures.Plugin;
using DetectorExt.GUI;
using Figures.Serialization;

namespace DetectorExt 
{
    /// <summary>
    /// Дефектоскоп
    /// </summary>
    class TrainPlugin : BasePlugin
    {
        /// <summary>
        /// Открыть дополнительную панель для работы с плагином
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnPanelLoad(string parameters)
        {
            base.OnPanelLoad(parameters);

            var form = new TrainForm();
            var figures = FigureFactory.FiguresFromData(
                Message.GetXmlParam<FiguresData>(AREA));
            form.Setup(Message.GetParam(CAMERA_IP), Message.GetParam(CAMERA_ID), figures);

            // No other parameter is touched, and cancelling leaves AREA as it was.
            if (form.ShowDialog() == DialogResult.OK)
                Message.SetXmlParam(AREA, FigureFactory.FiguresToData(form.Figures));
            form.Dispose();
        }
    }
}
