namespace DetectorExt.GUI
{
    partial class GlowForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlowForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._numericLightCount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this._lampsPanel = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericLightCount)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this._lampsPanel);
            this.tabPage1.Controls.SetChildIndex(this._lampsPanel, 0);
            this.tabPage1.Controls.SetChildIndex(this.btnStart, 0);
            this.tabPage1.Controls.SetChildIndex(this.btnStop, 0);
            this.tabPage1.Controls.SetChildIndex(this.areaVideoControl, 0);
            // 
            // areaVideoControl
            // 
            resources.ApplyResources(this.areaVideoControl, "areaVideoControl");
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this._numericLightCount);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _numericLightCount
            // 
            resources.ApplyResources(this._numericLightCount, "_numericLightCount");
            this._numericLightCount.Name = "_numericLightCount";
            this._numericLightCount.Value = new decimal(new int[] {
            85,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _lampsPanel
            // 
            resources.ApplyResources(this._lampsPanel, "_lampsPanel");
            this._lampsPanel.Name = "_lampsPanel";
            // 
            // GlowForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GlowForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericLightCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown _numericLightCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel _lampsPanel;

    }
}
