/*
 * Edits the settings of a detector plugin: over the video the user draws one polyline territory
 * and one rectangle sample of a person, then sets sensitivity, direction and crowd size. A
 * FigureController keyed by EFigure ties each figure kind to its cell, asks onNeedFigure to build
 * the right shape, and hands the figures back through Figures. onDrawFigure paints the person
 * rectangle gold. Setup runs after construction so the controller is loaded with the saved
 * figures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Figures;
using Figures.GUI;
using Figures.Implementation;
using DRAREREX.LocalizationForm;

namespace DetectorExt.GUI
{
    public partial class CrowdCounterForm : BasePluginForm
    {
        /// <summary>
        /// HumanSize returns this when no person rectangle exists; it equals the area of a 0.2 ×
        /// 0.2 rectangle.
        /// </summary>
        private const double DEFAULT_HUMAN_SIZE = 0.04;

        /// <summary>
        /// Keys of the controller's cell map; NONE has no cell.
        /// </summary>
        private enum EFigure
        {
            NONE,
            TERRITORY,
            HUMAN
        }

        private FigureController<EFigure> _controller;

        public CrowdCounterForm()
        {
            // Must come first: the controller below takes _territoryCell and _humanCell, which are
            // null until the designer code creates them.
            InitializeComponent();
            UILocalizer.Get().Localize(this);

            _controller = new FigureController<EFigure>( new Dictionary<EFigure, ICell>
            {
                {EFigure.TERRITORY, _territoryCell},
                {EFigure.HUMAN, _humanCell}
            }, areaVideoControl);

            _controller.OnNeedFigure += onNeedFigure;
            areaVideoControl.OnDrawFigure += onDrawFigure;
            areaVideoControl.Figures.IgnoreUnselectedFigures = true;
        }

        public override void Setup(string ip, string camera, IFigure[] figures, string caption)
        {
            base.Setup(ip, camera, figures, caption);
            // The base setup runs before the controller binds each saved figure to its cell.
            _controller.Setup(figures);
        }

        public override IFigure[] Figures
        {
            get { return _controller.Figures; }
        }

        private static readonly PenBrush HUMAN_COLORS = new PenBrush {Pen = new Pen(Color.Gold, 2)};

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double HumanSize
        {
            get
            {
                var result = DEFAULT_HUMAN_SIZE;
                // The cast yields null when no person figure exists or it is not a rectangle,
                // leaving the default.
                var rect = _controller[EFigure.HUMAN] as RectangleFigure;
                if (rect != null)
                {
                    // With Min (0.1, 0.2) and Max (0.3, 0.4) the size is 0.2 × 0.2, so the result
                    // is 0.04.
                    var size = rect.Max - rect.Min;
                    result = size.X*size.Y;
                }
                return result;
            }
        }

        private double getHumanSize(Vertex v)
        {
            var size = areaVideoControl.OriginalImageSize;
            return Math.Sqrt(Math.Abs(v.X*v.Y)*size.Width*size.Height)/size.Width;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Sensivity
        {
            get { return Convert.ToDouble(_numSensivity.Value); }
            // The designer limits the box to 0 through 1 with two decimal places.
            set { SafeAction(() => _numSensivity.Value = Convert.ToDecimal(value)); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Direction
        {
            get { return _radioDown.Checked; }
            // true checks _radioDown and false checks radioButton1; both sit in groupBox1, so
            // WinForms clears the other one.
            set { SafeAction(() => (value ? _radioDown : radioButton1).Checked = true); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MenInCrowd
        {
            get { return Convert.ToInt32(_numMenInCrowd.Value); }
            // The designer sets a minimum of 1 and a starting value of 4.
            set { SafeAction(() => _numMenInCrowd.Value = value); }
        }

        private void onNeedFigure(object sender, FigureController<EFigure>.NeedFigureArgs e)
        {
            // The territory is drawn as a polyline; any other kind gets a rectangle.
            if (e.FigureType == EFigure.TERRITORY)
                e.Figure = new PolyLineFigure();
            else
                e.Figure = new RectangleFigure();
        }

        private void onDrawFigure(object sender, DrawFigureEventArgs e)
        {
            if (_controller.GetFigureType(e.Figure) == EFigure.HUMAN)
                e.Colors = HUMAN_COLORS;
        }
    }
}
