/*
 * Edits a list of numbered lamp regions over the video: each region is a rectangle figure whose
 * type is a 1-based number, shown as a colored row in _lampsPanel. _cells maps each number to its
 * row and is handed to a FigureController that Setup creates, so Figures and the handlers that use
 * _controller need Setup first. onNeedFigure gives a new figure the next number, onRemoveFigure
 * shifts the later numbers down, and updateCells re-lays out and recaptions the rows after each
 * change. indexToColor gives a number the same color in its row and in its outline.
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
    public partial class GlowForm : BasePluginForm
    {
        /// <summary>
        /// Bounds in original-image pixels for a rectangle's width and height; onCorrectPoint turns
        /// them into fractions of the image.
        /// </summary>
        private const double MIN_CELL_SIZE = 15;
        private const double MAX_CELL_SIZE = 200;

        private FigureController<int> _controller;
        /// <summary>
        /// Keyed by figure number 1..n; updateCells reads every key from 1 to Count.
        /// </summary>
        private Dictionary<int, ICell> _cells = new Dictionary<int, ICell>();

        public GlowForm()
        {
            InitializeComponent();
            UILocalizer.Get().Localize(this);

            areaVideoControl.OnDrawFigure += onDrawFigure;
            areaVideoControl.Figures.OnCorrectPoint += onCorrectPoint;
        }

        public override void Setup(string ip, string camera, IFigure[] figures, string caption)
        {
            base.Setup(ip, camera, figures, caption);

            if (figures != null)
            {
                foreach (var figure in figures)
                    addCell(int.Parse(figure.Id));
                updateCells();
            }

            // Built after the rows exist so every saved figure finds its cell.
            _controller = new FigureController<int>(_cells, areaVideoControl);
            _controller.OnNeedFigure += onNeedFigure;
            _controller.OnRemoveFigure += onRemoveFigure;
            _controller.Setup(figures);
        }

        public override IFigure[] Figures
        {
            get { return _controller.Figures; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LightCount
        {
            get { return Convert.ToInt32(_numericLightCount.Value); }
            set { SafeAction(() => _numericLightCount.Value = Convert.ToDecimal(value)); }
        }

        private FigureCell addCell(int figureType)
        {
            FigureCell cell = new FigureCell();
            cell.Height = 30;
            cell.Width = _lampsPanel.Width-20;
            cell.PaintAction = paintLamp;
            cell.Parent = _lampsPanel;

            // A repeated number replaces the earlier entry.
            _cells[figureType] = cell;
            return cell;
        }

        static void paintLamp(CheckBox toggle, PaintEventArgs e)
        {
            var rect = toggle.ClientRectangle;
            rect.Inflate(-5, -5);
            var lampRect = new Rectangle(rect.Left + 20, rect.Top, rect.Width - 20, rect.Height);
            // The row's text is read as its 1-based number. For a 100 × 30 client area, Inflate
            // gives (5, 5, 90, 20) and the lamp fills (25, 5, 70, 20).
            var index = int.Parse(toggle.Text) - 1;
            using (var brush = new SolidBrush(indexToColor(index)))
                e.Graphics.FillRectangle(brush, lampRect);
        }

        private void onNeedFigure(object sender, FigureController<int>.NeedFigureArgs e)
        {
            if (e.Cell == null)
            {
                // A null cell marks a new figure: with 3 rows it takes number 4 and gets a new
                // row.
                e.FigureType = _cells.Count + 1;
                e.Cell = addCell(e.FigureType);
                updateCells();
            }
            
            e.Figure = new RectangleFigure();
            // Setup parses this id back into the number.
            e.Figure.Id = e.FigureType.ToString();
        }

        private void onRemoveFigure(object sender, DRAREREX.Misc.ContainingEventArgs<int> e)
        {
            (_cells[e.Data] as FigureCell).Parent = null;

            // Removing number 2 of 3 calls ChangeFigureType(3, 2), then (4, 3).
            for (int count = _cells.Count, type = e.Data; type <= count; type++)
                _controller.ChangeFigureType(type + 1, type);

            updateCells();
            _controller.UpdateFigures();
        }

        private void updateCells()
        {
            for (var index = 0; index < _cells.Count; index++)
            {
                var type = index + 1;
                var cell = _cells[type] as FigureCell;
                // Rows sit 35 px apart from the scrolled top, so index 2 lands at
                // AutoScrollPosition.Y + 70.
                cell.Location = new Point(0, _lampsPanel.AutoScrollPosition.Y + index*(cell.Height + 5));
                cell.Caption = type.ToString();
            }
        }

        private void onDrawFigure(object sender, DrawFigureEventArgs e)
        {
            var figureType = _controller.GetFigureType(e.Figure);
            // Numbers start at 1, color indexes at 0.
            var color = indexToColor(figureType - 1);
            e.Colors = getPenBrush(color);
        }

        private void onCorrectPoint(object sender, CorrectPointArgs e)
        {
            var rect = sender as RectangleFigure;
            if (rect != null && e.CorrectionInfo is RectangleCorrectionInfo)
            {
                var size = areaVideoControl.OriginalImageSize;
                // For a 640 × 480 image the minimum is (15/640, 15/480) and the maximum is
                // (200/640, 200/480).
                Vertex minV = new Vertex(MIN_CELL_SIZE / size.Width, MIN_CELL_SIZE / size.Height);
                Vertex maxV = new Vertex(MAX_CELL_SIZE / size.Width, MAX_CELL_SIZE / size.Height);
                rect.CorrectSizes(e, minV, maxV);
            }
        }

        static PenBrush getPenBrush(Color color)
        {
            // Full-color 2 px outline, fill at alpha 64 of 255, white text.
            return new PenBrush
            {
                Pen = new Pen(color, 2),
                Brush = new SolidBrush(Color.FromArgb(64, color)),
                TextBrush = Brushes.White
            };
        }

        private const double SIXTH = 1.0/6;

        /// <summary>
        /// Over each unit period, rises from 0 to 1 in the first sixth, stays at 1 until 0.5, falls
        /// back to 0 by 2/3, then stays at 0.
        /// </summary>
        static double colorFunc(double x)
        {
            x %= 1;
            if (x < SIXTH)
                return x/SIXTH;
            else if (x < 0.5)
                return 1;
            else if (x < 2.0/3)
                return 1 - (x - 0.5)/SIXTH;
            return 0;
        }

        static Color toColor(double x)
        {
            // The three channels use the same curve shifted by a third, so x steps around a hue
            // wheel.
            return Color.FromArgb((int)(colorFunc(x)*255),
                                (int)(colorFunc(x + 1d / 3) * 255),
                                (int)(colorFunc(x + 2d / 3) * 255));
        }

        static Color indexToColor(int index)
        {
            // Index 0 gives x = 0, which yields (0, 255, 0). Index 1 gives x ≈ 0.369, which yields
            // (255, 0, 54).
            return toColor(31.0d/84*index);
        }
    }
}
