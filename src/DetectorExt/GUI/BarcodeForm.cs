using DRAREREX.LocalizationForm;

namespace DetectorExt.GUI
{
    /// <summary>
    /// GUI для детектора штрихкодов: one territory polyline, as the train defect detector has.
    /// </summary>
    public partial class BarcodeForm : TrainForm
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public BarcodeForm()
        {
            InitializeComponent();
            UILocalizer.Get().Localize(this);
        }
    }
}
