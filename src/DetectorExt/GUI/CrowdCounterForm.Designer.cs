namespace DetectorExt.GUI
{
    partial class CrowdCounterForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrowdCounterForm));
            this._humanCell = new Figures.GUI.FigureCell();
            this._territoryCell = new Figures.GUI.FigureCell();
            this.label2 = new System.Windows.Forms.Label();
            this._numSensivity = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._radioDown = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this._numMenInCrowd = new System.Windows.Forms.NumericUpDown();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numSensivity)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numMenInCrowd)).BeginInit();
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
            this.tabPage1.Controls.Add(this._humanCell);
            this.tabPage1.Controls.Add(this._territoryCell);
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
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this._numMenInCrowd);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this._numSensivity);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _numSensivity
            // 
            resources.ApplyResources(this._numSensivity, "_numSensivity");
            this._numSensivity.DecimalPlaces = 2;
            this._numSensivity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._numSensivity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numSensivity.Name = "_numSensivity";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this._radioDown);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _radioDown
            // 
            resources.ApplyResources(this._radioDown, "_radioDown");
            this._radioDown.Name = "_radioDown";
            this._radioDown.TabStop = true;
            this._radioDown.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _numMenInCrowd
            // 
            resources.ApplyResources(this._numMenInCrowd, "_numMenInCrowd");
            this._numMenInCrowd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numMenInCrowd.Name = "_numMenInCrowd";
            this._numMenInCrowd.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // CrowdCounterForm
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CrowdCounterForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numSensivity)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numMenInCrowd)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Figures.GUI.FigureCell _humanCell;
        private Figures.GUI.FigureCell _territoryCell;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numSensivity;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton _radioDown;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown _numMenInCrowd;
    }
}
