/*
 * Sets up a stopped-car detector: one trapezium area drawn over the video, a direction choice and
 * a stop duration, all exposed as properties. The single cell is created in code, not placed on
 * the form, and is marked selected before the FigureController is built over it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Figures;
using Figures.Implementation;
using Figures.GUI;
using DetectorExt;

namespace DetectorExt.GUI
{
	public partial class StoppedCarForm : BasePluginForm
	{
		private const int DIRECTION_TO = -1;
		private const int DIRECTION_BOTH = 0;
		private const int DIRECTION_FROM = 1;
		/// <summary>
		/// Maps direction values -1, 0 and 1 to combo indices 1, 0 and 2; the Direction getter
		/// searches it by value to map back.
		/// </summary>
		private static readonly Dictionary<int, int> DIRECTION_MAP = new Dictionary<int, int>()
		{
			{DIRECTION_BOTH, COMBO_BOTH},
			{DIRECTION_TO, COMBO_TO},
			{DIRECTION_FROM, COMBO_FROM}
		};
		private const int COMBO_BOTH = 0;
		private const int COMBO_TO = 1;
		private const int COMBO_FROM = 2;
		private enum EFigure { NONE = 0, AREA }

		private FigureController<EFigure> _controller;
		private FigureCell _cell = new FigureCell();

		public StoppedCarForm()
		{
			InitializeComponent();

			DRAREREX.LocalizationForm.UILocalizer.Get().Localize(this);

			// This gives the combo a selection; without one, the getter's First finds no matching
			// index and throws.
			Direction = DIRECTION_BOTH;
			var cells = new Dictionary<EFigure, ICell>() { { EFigure.AREA, _cell } };
			_cell.IsSelected = true;
			_controller = new FigureController<EFigure>(cells, areaVideoControl);
			_controller.OnNeedFigure +=onNeedFigure;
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
		public int Direction
		{
			get
			{
				return DIRECTION_MAP.First(pair => pair.Value == _directionCombo.SelectedIndex).Key;
			}
			set
			{
				// Only -1, 0 and 1 are keys here, so any other value makes the lookup throw.
				SafeAction(() => { _directionCombo.SelectedIndex = DIRECTION_MAP[value]; });
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int StopDuration
		{
			get { return Convert.ToInt32(_stoppedTimeNumeric.Value); }
			// The designer sets the range to 1 to 3600 with a default of 60; NumericUpDown rejects
			// values outside it.
			set { SafeAction(() => { _stoppedTimeNumeric.Value = Convert.ToDecimal(value); }); }
		}

		private void onNeedFigure(object sender, FigureController<EFigure>.NeedFigureArgs e)
		{
			e.Figure = new TrapeziumFigure();
		}
	}
}
