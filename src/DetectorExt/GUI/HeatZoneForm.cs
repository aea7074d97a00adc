/*
 * Edits two zones of a heat zone detector over the camera video, a territory polyline and a
 * rectangular person sample, plus a sensitivity of up to 1 with two decimals. A FigureController
 * ties each cell to its zone on the video control, asks onNeedFigure for a figure when the
 * operator draws a new one, and returns the zones through Figures. Setup must run after
 * construction so the controller receives the saved zones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Figures;
using Figures.GUI;
using Figures.Implementation;
using DRAREREX.LocalizationForm;

namespace DetectorExt.GUI
{
    /// <summary>
    /// GUI для детектора зоны нагрева: the territory, a person sample and the sensitivity.
    /// </summary>
    public partial class HeatZoneForm : BasePluginForm
    {
        /// <summary>
        /// Returned by HumanSize while no person rectangle exists.
        /// </summary>
        private const double DEFAULT_HUMAN_SIZE = 0.04;

        private static readonly PenBrush HUMAN_COLORS = new PenBrush { Pen = new Pen(Color.Gold, 2) };

        private enum EFigure
        {
            NONE,
            TERRITORY,
            HUMAN
        }

        private FigureController<EFigure> _controller;

        public HeatZoneForm()
        {
            InitializeComponent();
            UILocalizer.Get().Localize(this);

            _controller = new FigureController<EFigure>(new Dictionary<EFigure, ICell>
            {
                {EFigure.TERRITORY, _territoryCell},
                {EFigure.HUMAN, _humanCell}
            }, areaVideoControl);

            _controller.OnNeedFigure += onNeedFigure;
            areaVideoControl.OnDrawFigure += onDrawFigure;
            // Only the zone whose cell is selected is drawn and can be edited.
            areaVideoControl.Figures.IgnoreUnselectedFigures = true;
        }

        public override void Setup(string ip, string camera, IFigure[] figures, string caption)
        {
            base.Setup(ip, camera, figures, caption);
            _controller.Setup(figures);
        }

        public override IFigure[] Figures
        {
            get { return _controller.Figures; }
        }

        /// <summary>
        /// The person sample's area as a fraction of the frame.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double HumanSize
        {
            get
            {
                var rect = _controller[EFigure.HUMAN] as RectangleFigure;
                if (rect == null)
                    return DEFAULT_HUMAN_SIZE;
                // For example, Min (0.4, 0.4) and Max (0.6, 0.7) give 0.2 × 0.3 = 0.06 of the
                // frame.
                var size = rect.Max - rect.Min;
                return size.X * size.Y;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Sensivity
        {
            get { return Convert.ToDouble(_numSensivity.Value); }
            // A value outside the control's range, such as 1.5, is traced and the old value stays.
            set { SafeAction(() => _numSensivity.Value = Convert.ToDecimal(value)); }
        }

        private void onNeedFigure(object sender, FigureController<EFigure>.NeedFigureArgs e)
        {
            // Any other type gets a rectangle, the shape HumanSize expects.
            if (e.FigureType == EFigure.TERRITORY)
                e.Figure = new PolyLineFigure();
            else
                e.Figure = new RectangleFigure();
        }

        private void onDrawFigure(object sender, DrawFigureEventArgs e)
        {
            // The territory keeps the default colours.
            if (_controller.GetFigureType(e.Figure) == EFigure.HUMAN)
                e.Colors = HUMAN_COLORS;
        }
    }
}
