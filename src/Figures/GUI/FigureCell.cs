#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRAREREX.Misc;

#endregion

namespace Figures.GUI
{
	/// <summary>
	/// Chooses the zone that is edited: a toggle button showing the caption, and a small x button
	/// that disables the zone.
	/// </summary>
	public class FigureCell : UserControl, ICell
	{
		public event EventHandler OnSelectionChanged;

		public event EventHandler OnDisabled;

		private CheckBox CheckSelected;
		private Button BtnDisable;

		public FigureCell()
		{
			InitializeComponent();
			Guid = Guid.NewGuid();
		}

		[Localizable(true)]
		public string Caption
		{
			get { return CheckSelected.Text; }
			set { CheckSelected.Text = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsSelected
		{
			get { return CheckSelected.Checked; }
			// Raises OnSelectionChanged when the value actually changes, just as a click does.
			set { CheckSelected.Checked = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Guid Guid { get; set; }

		/// <summary>
		/// Paints over the toggle after it has painted itself.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Action<CheckBox, PaintEventArgs> PaintAction { get; set; }

		private void CheckSelected_Paint(object sender, PaintEventArgs e)
		{
			if (PaintAction != null)
				PaintAction(CheckSelected, e);
		}

		private void InitializeComponent()
		{
			CheckSelected = new CheckBox();
			BtnDisable = new Button();
			SuspendLayout();
			// 
			// CheckSelected
			// 
			CheckSelected.Appearance = Appearance.Button;
			CheckSelected.Dock = DockStyle.Fill;
			CheckSelected.Name = "CheckSelected";
			CheckSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			CheckSelected.UseVisualStyleBackColor = true;
			CheckSelected.CheckedChanged += (sender, e) => CSU.Call(this, OnSelectionChanged);
			CheckSelected.Paint += CheckSelected_Paint;
			// 
			// BtnDisable
			// 
			BtnDisable.Dock = DockStyle.Right;
			BtnDisable.Name = "BtnDisable";
			BtnDisable.Size = new System.Drawing.Size(21, 28);
			BtnDisable.Text = "x";
			BtnDisable.UseVisualStyleBackColor = true;
			BtnDisable.Click += (sender, e) => CSU.Call(this, OnDisabled);
			// 
			// FigureCell
			// 
			Controls.Add(CheckSelected);
			Controls.Add(BtnDisable);
			Name = "FigureCell";
			Size = new System.Drawing.Size(200, 28);
			ResumeLayout(false);
		}
	}
}
