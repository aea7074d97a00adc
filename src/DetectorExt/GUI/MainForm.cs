/*
 * Lets the user draw a territory polygon and a sample human rectangle over the video, and edit
 * detector settings exposed as properties. A FigureController links each EFigure kind to its cell
 * and calls onNeedFigure to create figures. It loads figures in Setup and returns them through
 * Figures. HumanSize is derived from the rectangle, while the other properties read and write the
 * settings-tab controls through SafeAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DetectorExt;
using Figures;
using Figures.Implementation;
using Figures.GUI;
using DRAREREX.Misc;

namespace DetectorExt.GUI
{
	public partial class MainForm : BasePluginForm
	{
		private const double DEFAULT_HUMAN_SIZE = 0.01;
		private const double MIN_HUMAN_SIZE = 0.0025;
		private const double MAX_HUMAN_SIZE = 0.1;
		private static readonly PenBrush HUMAN_COLORS = new PenBrush() { Pen = new Pen(Color.Gold, 2) };

		private enum EFigure { NONE = 0, TERRITORY, HUMAN }
		
		private FigureController<EFigure> _controller;

		public MainForm()
		{
			// The cells used below are created here, so this must run before the dictionary and
			// controller are built.
			InitializeComponent();

			DRAREREX.LocalizationForm.UILocalizer.Get().Localize(this);
			var cells = new Dictionary<EFigure, ICell>() { { EFigure.TERRITORY, _territoryCell }, { EFigure.HUMAN, _humanCell } };
			_controller = new FigureController<EFigure>(cells, areaVideoControl);
			_controller.OnNeedFigure +=onNeedFigure;
			areaVideoControl.OnDrawFigure +=onDrawFigure;
			areaVideoControl.Figures.IgnoreUnselectedFigures = true;
		}

		public override void Setup(string ip, string camera, IFigure[] figures, string caption)
		{
			base.Setup(ip, camera, figures, caption);
			_controller.Setup(figures);
		}

		public override IFigure[] Figures
		{
			get
			{
				return _controller.Figures;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double HumanSize
		{
			get
			{
				double value = DEFAULT_HUMAN_SIZE;
				// HumanSize is the bounding-box area of the human rectangle: a 0.1 by 0.2 box
				// gives 0.02, which is then passed to Limit with bounds 0.0025 and 0.1. With no
				// rectangle, the default 0.01 is used instead.
				RectangleFigure human = _controller[EFigure.HUMAN] as RectangleFigure;
				if (human != null)
				{
					Vertex size = human.Max - human.Min;
					value = size.X * size.Y;
				}
				return value.Limit(MIN_HUMAN_SIZE, MAX_HUMAN_SIZE);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double Sensivity
		{
			get { return Convert.ToDouble(_numSensivity.Value); }
			// The designer gives this control 0 to 1 in steps of 0.01, and NumericUpDown rejects
			// values outside its Minimum and Maximum.
			set { SafeAction(() => { _numSensivity.Value = Convert.ToDecimal(value); }); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ReportFrequency
		{
			get { return Convert.ToInt32(_numReportFrequency.Value); }
			// The designer sets this range to 1 to 3600 with a default of 30.
			set { SafeAction(() => { _numReportFrequency.Value = value; }); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseInterlacedFrame
		{
			get { return _checkUseInterlacedFrame.Checked; }
			set { SafeAction(() => { _checkUseInterlacedFrame.Checked = value; }); }
		}

		private void onNeedFigure(object sender, FigureController<EFigure>.NeedFigureArgs e)
		{
			if (e.FigureType == EFigure.TERRITORY)
			{
				e.Figure = new PolyLineFigure();
			}
			else
			{
				e.Figure = new RectangleFigure();
			}
		}

		private void onDrawFigure(object sender, DrawFigureEventArgs e)
		{
			// Only the human rectangle gets the gold pen; the territory keeps its default colors.
			if (_controller.GetFigureType(e.Figure) == EFigure.HUMAN)
			{
				e.Colors = HUMAN_COLORS;
			}
		}
	}
}
