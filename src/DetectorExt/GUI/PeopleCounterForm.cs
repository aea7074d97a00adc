/*
 * Sets up a people counter: the user draws a sectored territory rectangle and a sample human
 * rectangle over the video. The human's size is reported as a fraction of image width. A
 * FigureController maps each EFigure to its cell and calls onNeedFigure for new figures.
 * onCorrectPoint keeps the human rectangle within size bounds while it is edited, and the swap
 * button reverses the territory's sectors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DetectorExt;
using Figures;
using Figures.Implementation;
using Figures.GUI;
using DRAREREX.Misc;
using Math=System.Math;


namespace DetectorExt.GUI
{
	public partial class PeopleCounterForm : BasePluginForm
	{
		private const double DEFAULT_HUMAN_SIZE = 0.2;
		private const double MIN_HUMAN_SIZE = 0.1;
		private const double MAX_HUMAN_SIZE = 0.5;
		private const double MIN_ABSOLUTE_HUMAN_SIZE = 60;

		private static readonly PenBrush HUMAN_COLORS = new PenBrush() { Pen = new Pen(Color.Gold, 2) };

		private enum EFigure { NONE = 0, TERRITORY, HUMAN }
		
		private FigureController<EFigure> _controller;

		public PeopleCounterForm()
		{
			InitializeComponent();

			DRAREREX.LocalizationForm.UILocalizer.Get().Localize(this);
			var cells = new Dictionary<EFigure, ICell>() { { EFigure.TERRITORY, _territoryCell }, { EFigure.HUMAN, _humanCell } };
			_controller = new FigureController<EFigure>(cells, areaVideoControl);
			_controller.OnNeedFigure +=onNeedFigure;
			areaVideoControl.OnDrawFigure +=onDrawFigure;
			areaVideoControl.Figures.IgnoreUnselectedFigures = true;
			areaVideoControl.Figures.OnCorrectPoint +=onCorrectPoint;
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
				RectangleFigure human = _controller[EFigure.HUMAN] as RectangleFigure;
				if (human != null)
				{
					value = getHumanSize(human.Max - human.Min);
				}
				// With no human rectangle the default 0.2 is used; the value is passed to Limit
				// between minHumanSize and 0.5.
				return value.Limit(minHumanSize, MAX_HUMAN_SIZE);
			}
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
				e.Figure = new SectoredRectangleFigure();
			}
			else
			{
				e.Figure = new RectangleFigure();
			}
		}

		private void onDrawFigure(object sender, DrawFigureEventArgs e)
		{
			if (_controller.GetFigureType(e.Figure) == EFigure.HUMAN)
			{
				e.Colors = HUMAN_COLORS;
			}
			else
			{
				// Other figures, that is the territory, are drawn without filling outside them.
				e.Colors.FillOutside = false;
			}
		}

		private void onCorrectPoint(object sender, CorrectPointArgs e)
		{
			RectangleFigure human = sender as RectangleFigure;
			if (human != null && e.CorrectionInfo is RectangleCorrectionInfo)
			{
				Vertex size = human.Max - human.Min;
				if (size.Length < 1E-8)
				{
					// A near-zero box would make getHumanSize return zero and the divisions below
					// meaningless, so AbstractFigure.ABSOLUTE_MAX negated is used instead.
					size = AbstractFigure.ABSOLUTE_MAX * -1d;
				}
				double scale = getHumanSize(size);
				// getHumanSize scales linearly with the vector, so these bounds keep the box's
				// aspect ratio and have a human size of exactly minHumanSize and MAX_HUMAN_SIZE.
				// For example, a scale of 0.1225 and a minimum of 0.1 give a lower bound of about
				// 0.82 times the current size.
				human.CorrectSizes(e, size * (minHumanSize / scale), size * (MAX_HUMAN_SIZE / scale));
			}
		}

		private void btnSwapSectors_Click(object sender, EventArgs e)
		{
			SectoredRectangleFigure territory = _controller[EFigure.TERRITORY] as SectoredRectangleFigure;
			if (territory != null)
			{
				territory.SwapSectors();
				areaVideoControl.Invalidate(true);
			}
		}

		private double getHumanSize(Vertex v)
		{
			Size imageSize = areaVideoControl.OriginalImageSize;
			// This is the side of a square with the box's pixel area, as a fraction of image
			// width. For example, 0.1 by 0.2 on 640x480 gives sqrt(0.02*307200)=78.4 px, or about
			// 0.1225.
			return Math.Sqrt(Math.Abs(v.X * v.Y) * imageSize.Width * imageSize.Height) / imageSize.Width;
		}
		private double minHumanSize
		{
			get
			{
				Size imageSize = areaVideoControl.OriginalImageSize;
				// This enforces at least 60 pixels: on a 640-wide image 60/640 is about 0.094, so
				// 0.1 holds, while on a 320-wide image the minimum rises to 0.1875.
				return Math.Max(MIN_HUMAN_SIZE, MIN_ABSOLUTE_HUMAN_SIZE / imageSize.Width);
			}
		}
	}
}
