/*
 * Opens the barcode area editor: figures are loaded from the AREA XML parameter and edited in a
 * modal BarcodeForm along with the camera address and id. They are written back to AREA only when
 * the dialog ends with OK.
 */
using System.Windows.Forms;

using Figures.Plugin;
using DetectorExt.GUI;
using Figures.Serialization;

namespace DetectorExt
{
    /// <summary>
    /// Штрихкоды
    /// </summary>
    class BarcodePlugin : BasePlugin
    {
        /// <summary>
        /// Открыть дополнительную панель для работы с плагином
        /// </summary>
        /// <param name="parameters"></param>
        public override void OnPanelLoad(string parameters)
        {
            base.OnPanelLoad(parameters);

            var form = new BarcodeForm();
            var figures = FigureFactory.FiguresFromData(
                Message.GetXmlParam<FiguresData>(AREA));
            form.Setup(Message.GetParam(CAMERA_IP), Message.GetParam(CAMERA_ID), figures);

            // Cancel or close leaves AREA unchanged, and the form is disposed on both paths.
            if (form.ShowDialog() == DialogResult.OK)
                Message.SetXmlParam(AREA, FigureFactory.FiguresToData(form.Figures));
            form.Dispose();
        }
    }
}
