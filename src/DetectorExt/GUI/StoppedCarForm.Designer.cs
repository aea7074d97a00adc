namespace DetectorExt.GUI
{
	partial class StoppedCarForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoppedCarForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._stoppedTimeNumeric = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._directionCombo = new System.Windows.Forms.ComboBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._stoppedTimeNumeric)).BeginInit();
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
			resources.ApplyResources(this.tabPage1, "tabPage1");
			// 
			// areaVideoControl
			// 
			resources.ApplyResources(this.areaVideoControl, "areaVideoControl");
			// 
			// tabPage2
			// 
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Controls.Add(this.groupBox1);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this._stoppedTimeNumeric);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this._directionCombo);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// _stoppedTimeNumeric
			// 
			resources.ApplyResources(this._stoppedTimeNumeric, "_stoppedTimeNumeric");
			this._stoppedTimeNumeric.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this._stoppedTimeNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._stoppedTimeNumeric.Name = "_stoppedTimeNumeric";
			this._stoppedTimeNumeric.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _directionCombo
			// 
			resources.ApplyResources(this._directionCombo, "_directionCombo");
			this._directionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._directionCombo.FormattingEnabled = true;
			this._directionCombo.Items.AddRange(new object[] {
            resources.GetString("_directionCombo.Items"),
            resources.GetString("_directionCombo.Items1"),
            resources.GetString("_directionCombo.Items2")});
			this._directionCombo.Name = "_directionCombo";
			// 
			// StoppedCarForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "StoppedCarForm";
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._stoppedTimeNumeric)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox _directionCombo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown _stoppedTimeNumeric;
		private System.Windows.Forms.Label label2;
	}
}
