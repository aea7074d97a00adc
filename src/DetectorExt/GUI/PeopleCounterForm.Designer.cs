namespace DetectorExt.GUI
{
	partial class PeopleCounterForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeopleCounterForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._checkUseInterlacedFrame = new System.Windows.Forms.CheckBox();
			this.btnSwapSectors = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this._humanCell = new Figures.GUI.FigureCell();
			this._territoryCell = new Figures.GUI.FigureCell();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnStart
			// 
			resources.ApplyResources(this.btnStart, "btnStart");
			// 
			// btnStop
			// 
			resources.ApplyResources(this.btnStop, "btnStop");
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this._humanCell);
			this.tabPage1.Controls.Add(this._territoryCell);
			this.tabPage1.Controls.Add(this.btnSwapSectors);
			this.tabPage1.Controls.Add(this.textBox1);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Controls.SetChildIndex(this.textBox1, 0);
			this.tabPage1.Controls.SetChildIndex(this.btnSwapSectors, 0);
			this.tabPage1.Controls.SetChildIndex(this.btnStart, 0);
			this.tabPage1.Controls.SetChildIndex(this.btnStop, 0);
			this.tabPage1.Controls.SetChildIndex(this.areaVideoControl, 0);
			this.tabPage1.Controls.SetChildIndex(this._territoryCell, 0);
			this.tabPage1.Controls.SetChildIndex(this._humanCell, 0);
			// 
			// areaVideoControl
			// 
			resources.ApplyResources(this.areaVideoControl, "areaVideoControl");
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this._checkUseInterlacedFrame);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// _checkUseInterlacedFrame
			// 
			resources.ApplyResources(this._checkUseInterlacedFrame, "_checkUseInterlacedFrame");
			this._checkUseInterlacedFrame.Checked = true;
			this._checkUseInterlacedFrame.CheckState = System.Windows.Forms.CheckState.Checked;
			this._checkUseInterlacedFrame.Name = "_checkUseInterlacedFrame";
			this._checkUseInterlacedFrame.UseVisualStyleBackColor = true;
			// 
			// btnSwapSectors
			// 
			resources.ApplyResources(this.btnSwapSectors, "btnSwapSectors");
			this.btnSwapSectors.Name = "btnSwapSectors";
			this.btnSwapSectors.UseVisualStyleBackColor = true;
			this.btnSwapSectors.Click += new System.EventHandler(this.btnSwapSectors_Click);
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			// 
			// _humanCell
			// 
			resources.ApplyResources(this._humanCell, "_humanCell");
			this._humanCell.Name = "_humanCell";
			// 
			// _territoryCell
			// 
			resources.ApplyResources(this._territoryCell, "_territoryCell");
			this._territoryCell.Name = "_territoryCell";
			// 
			// PeopleCounterForm
			// 
			resources.ApplyResources(this, "$this");
			this.DoubleBuffered = true;
			this.Name = "PeopleCounterForm";
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox _checkUseInterlacedFrame;
		private System.Windows.Forms.Button btnSwapSectors;
		private System.Windows.Forms.TextBox textBox1;
		private Figures.GUI.FigureCell _humanCell;
		private Figures.GUI.FigureCell _territoryCell;
	}
}
