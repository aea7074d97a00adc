namespace DetectorExt.GUI
{
	partial class MainForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._checkUseInterlacedFrame = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this._numReportFrequency = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this._numSensivity = new System.Windows.Forms.NumericUpDown();
			this._territoryCell = new Figures.GUI.FigureCell();
			this._humanCell = new Figures.GUI.FigureCell();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._numReportFrequency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._numSensivity)).BeginInit();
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
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Controls.SetChildIndex(this._territoryCell, 0);
			this.tabPage1.Controls.SetChildIndex(this.btnStart, 0);
			this.tabPage1.Controls.SetChildIndex(this.btnStop, 0);
			this.tabPage1.Controls.SetChildIndex(this.areaVideoControl, 0);
			this.tabPage1.Controls.SetChildIndex(this._humanCell, 0);
			// 
			// areaVideoControl
			// 
			resources.ApplyResources(this.areaVideoControl, "areaVideoControl");
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this._numReportFrequency);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this._numSensivity);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this._checkUseInterlacedFrame);
			resources.ApplyResources(this.groupBox1, "groupBox1");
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
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// _numReportFrequency
			// 
			resources.ApplyResources(this._numReportFrequency, "_numReportFrequency");
			this._numReportFrequency.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this._numReportFrequency.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._numReportFrequency.Name = "_numReportFrequency";
			this._numReportFrequency.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// _numSensivity
			// 
			this._numSensivity.DecimalPlaces = 2;
			this._numSensivity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			resources.ApplyResources(this._numSensivity, "_numSensivity");
			this._numSensivity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._numSensivity.Name = "_numSensivity";
			// 
			// _territoryCell
			// 
			resources.ApplyResources(this._territoryCell, "_territoryCell");
			this._territoryCell.Name = "_territoryCell";
			// 
			// _humanCell
			// 
			resources.ApplyResources(this._humanCell, "_humanCell");
			this._humanCell.Name = "_humanCell";
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "MainForm";
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._numReportFrequency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._numSensivity)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox _checkUseInterlacedFrame;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown _numReportFrequency;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown _numSensivity;
		private Figures.GUI.FigureCell _territoryCell;
		private Figures.GUI.FigureCell _humanCell;
	}
}
