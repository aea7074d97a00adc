/*
 * A one-row control that shows an index on a toggle-style check box, an editable caption in a text
 * box and a small "x" button. Clicks, check changes and text edits on these children are re-raised
 * as the control's own OnDisabled, OnSelectionChanged and OnCaptionChanged events. Each instance
 * also carries a Guid identifier.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRAREREX.Misc;

#endregion

namespace Figures.GUI
{
	public class NamedCell : UserControl, ICell
	{
		/// <summary>
		/// Backing delegates for the three events, filled by the explicit add/remove accessors so
		/// the child-control handlers can pass them on.
		/// </summary>
		private EventHandler m_selected;
		private EventHandler m_disabledEvent;
		private EventHandler m_captionChanged;

        public event EventHandler OnSelectionChanged
		{
			add { m_selected += value; }
			remove { m_selected -= value; }
		}

		public event EventHandler OnDisabled
		{
			add { m_disabledEvent += value; }
			remove { m_disabledEvent -= value; }
		}

		public event EventHandler OnCaptionChanged
		{
			add { m_captionChanged += value; }
			remove { m_captionChanged -= value; }
		}

		#region Auto genereted methods and fielsd

		private TableLayoutPanel tableLayoutPanel1;
		protected Button BtnDisable;
		private TextBox BoxName;
		protected CheckBox CheckSelected;
		private IContainer components;

		public NamedCell()
		{
			InitializeComponent();
			// Every construction gets a new Guid, and since the property is hidden from designer
			// serialization, designer-placed cells are not given a fixed one either.
			Guid = Guid.NewGuid();
		}

		[Localizable(true)]
		public string Caption
		{
			get { return BoxName.Text; }
			// Writing Caption changes the text box, which raises TextChanged and so
			// OnCaptionChanged when the text differs.
			set { BoxName.Text = value; }
		}

		[Localizable(true)]
		public string Index
		{
			get { return CheckSelected.Text; }
			set { CheckSelected.Text = value; }
		}

		/// <summary>
		/// Setting IsSelected changes Checked, so OnSelectionChanged fires for code-driven changes
		/// too, not only clicks.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsSelected
		{
			get { return CheckSelected.Checked; }
			set { CheckSelected.Checked = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Guid Guid { get; set; }

		private void BtnDisable_Click(object sender, EventArgs e)
		{
			// This control, not the inner child, is passed to CSU.Call together with the stored
			// delegate.
			CSU.Call(this, m_disabledEvent);
		}

		private void CheckSelected_CheckedChanged(object sender, EventArgs e)
		{
			CSU.Call(this, m_selected);
		}

		private void BoxName_TextChanged(object sender, EventArgs e)
		{
			CSU.Call(this, m_captionChanged);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			tableLayoutPanel1 = new TableLayoutPanel();
			CheckSelected = new CheckBox();
			BtnDisable = new Button();
			BoxName = new TextBox();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 21F));
			tableLayoutPanel1.Controls.Add(CheckSelected, 0, 0);
			tableLayoutPanel1.Controls.Add(BtnDisable, 2, 0);
			tableLayoutPanel1.Controls.Add(BoxName, 1, 0);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 1;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.Size = new System.Drawing.Size(355, 28);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// CheckSelected
			// 
			CheckSelected.Appearance = Appearance.Button;
			CheckSelected.Dock = DockStyle.Fill;
			CheckSelected.Location = new System.Drawing.Point(3, 3);
			CheckSelected.Name = "CheckSelected";
			CheckSelected.Size = new System.Drawing.Size(39, 22);
			CheckSelected.TabIndex = 6;
			CheckSelected.Text = "123.";
			CheckSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			CheckSelected.UseVisualStyleBackColor = true;
			CheckSelected.CheckedChanged += CheckSelected_CheckedChanged;
			// 
			// BtnDisable
			// 
			BtnDisable.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			BtnDisable.Location = new System.Drawing.Point(337, 3);
			BtnDisable.Name = "BtnDisable";
			BtnDisable.Size = new System.Drawing.Size(15, 22);
			BtnDisable.TabIndex = 3;
			BtnDisable.Text = "x";
			BtnDisable.UseVisualStyleBackColor = true;
			BtnDisable.Click += BtnDisable_Click;
			// 
			// BoxName
			// 
			BoxName.Dock = DockStyle.Fill;
			BoxName.Location = new System.Drawing.Point(48, 4);
			BoxName.Margin = new Padding(3, 4, 3, 3);
			BoxName.Name = "BoxName";
			BoxName.Size = new System.Drawing.Size(283, 20);
			BoxName.TabIndex = 5;
			BoxName.TextChanged += BoxName_TextChanged;
			// 
			// NamedCell
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel1);
			Name = "NamedCell";
			Size = new System.Drawing.Size(355, 28);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}

		#endregion Auto genereted methods and fielsd
	}
}
