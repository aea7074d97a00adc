namespace DetectorExt.GUI
{
    partial class HeatZoneForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatZoneForm));
            this._humanCell = new Figures.GUI.FigureCell();
            this._territoryCell = new Figures.GUI.FigureCell();
            this.label2 = new System.Windows.Forms.Label();
            this._numSensivity = new System.Windows.Forms.NumericUpDown();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numSensivity)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this._humanCell);
            this.tabPage1.Controls.Add(this._territoryCell);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this._numSensivity);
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
            // HeatZoneForm
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "HeatZoneForm";
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numSensivity)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Figures.GUI.FigureCell _humanCell;
        private Figures.GUI.FigureCell _territoryCell;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numSensivity;
    }
}
