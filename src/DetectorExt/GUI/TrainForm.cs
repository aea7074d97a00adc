using Figures;
using Figures.GUI;
using Figures.Implementation;
using DRAREREX.LocalizationForm;

namespace DetectorExt.GUI 
{
    /// <summary>
    /// GUI для дефектоскопа
    /// </summary>
    public partial class TrainForm : BasePluginForm
    {
        /// <summary>
        /// Типы фигур по умолчанию
        /// </summary>
        enum EFigure
        {
            /// <summary>
            /// NONE marks a figure that belongs to no cell.
            /// </summary>
            NONE,
            /// <summary>
            /// TERRITORY is the only zone type; it maps to _territoryCell.
            /// </summary>
            TERRITORY,
        }

        /// <summary>
        /// Контроллер фигур
        /// </summary>
        FigureController<EFigure> _controller;

        /// <summary>
        /// Конструктор
        /// </summary>
        public TrainForm()
        {
            InitializeComponent();
            UILocalizer.Get().Localize(this);

            _controller = new FigureController<EFigure>(
                new System.Collections.Generic.Dictionary<EFigure, ICell>
                {
                    { EFigure.TERRITORY, _territoryCell },
                },
                areaVideoControl
            );
            // Figures are created only through onNeedFigure, so the handler must be attached
            // before Setup.
            _controller.OnNeedFigure += onNeedFigure;
            // Only the selected figure is considered when interacting with the video control;
            // unselected figures are left alone.
            areaVideoControl.Figures.IgnoreUnselectedFigures = true;
        }

        /// <summary>
        /// Инициализировать форму
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="camera"></param>
        /// <param name="figures"></param>
        /// <param name="caption"></param>
        public override void Setup(string ip, string camera, IFigure[] figures, string caption)
        {
            base.Setup(ip, camera, figures, caption);
            _controller.Setup(figures);
        }

        /// <summary>
        /// Фигуры
        /// </summary>
        public override IFigure[] Figures
        {
            get
            {
                return _controller.Figures;
            }
        }

        /// <summary>
        /// Нужна фигура для данного ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onNeedFigure(object sender, FigureController<EFigure>.NeedFigureArgs e)
        {
            // Any other type leaves e.Figure unset, so only TERRITORY ever gets a figure, and that
            // figure is a free polyline.
            if (e.FigureType == EFigure.TERRITORY)
                e.Figure = new PolyLineFigure();
        }
    }
}
