namespace DetectorExt.GUI
{
    partial class TrafficLightsForm
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrafficLightsForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._checkUseInterlacedFrame = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._trafficLightsCellYellow = new DetectorExt.GUI.TrafficLightsCell();
            this._trafficLightsCellRed = new DetectorExt.GUI.TrafficLightsCell();
            this._trafficLightsCellGreen = new DetectorExt.GUI.TrafficLightsCell();
            this._trafficLightsCellGreenLeft = new DetectorExt.GUI.TrafficLightsCell();
            this._trafficLightsCellGreenRight = new DetectorExt.GUI.TrafficLightsCell();
            this.label3 = new System.Windows.Forms.Label();
            this._numReportFrequency = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this._numSensivity = new System.Windows.Forms.NumericUpDown();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numReportFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numSensivity)).BeginInit();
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
            this.tabPage1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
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
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this._numReportFrequency);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this._numSensivity);
            this.tabPage2.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this._trafficLightsCellYellow, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this._trafficLightsCellRed, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this._trafficLightsCellGreen, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this._trafficLightsCellGreenLeft, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this._trafficLightsCellGreenRight, 2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // _trafficLightsCellYellow
            // 
            this._trafficLightsCellYellow.Caption = "";
            this._trafficLightsCellYellow.Color = System.Drawing.Color.Yellow;
            resources.ApplyResources(this._trafficLightsCellYellow, "_trafficLightsCellYellow");
            this._trafficLightsCellYellow.MaximumSize = new System.Drawing.Size(65, 45);
            this._trafficLightsCellYellow.MinimumSize = new System.Drawing.Size(65, 45);
            this._trafficLightsCellYellow.Name = "_trafficLightsCellYellow";
            // 
            // _trafficLightsCellRed
            // 
            this._trafficLightsCellRed.Caption = "";
            this._trafficLightsCellRed.Color = System.Drawing.Color.Red;
            resources.ApplyResources(this._trafficLightsCellRed, "_trafficLightsCellRed");
            this._trafficLightsCellRed.MaximumSize = new System.Drawing.Size(65, 45);
            this._trafficLightsCellRed.MinimumSize = new System.Drawing.Size(65, 45);
            this._trafficLightsCellRed.Name = "_trafficLightsCellRed";
            // 
            // _trafficLightsCellGreen
            // 
            this._trafficLightsCellGreen.Caption = "";
            this._trafficLightsCellGreen.Color = System.Drawing.Color.Lime;
            resources.ApplyResources(this._trafficLightsCellGreen, "_trafficLightsCellGreen");
            this._trafficLightsCellGreen.MaximumSize = new System.Drawing.Size(65, 45);
            this._trafficLightsCellGreen.MinimumSize = new System.Drawing.Size(65, 45);
            this._trafficLightsCellGreen.Name = "_trafficLightsCellGreen";
            // 
            // _trafficLightsCellGreenLeft
            // 
            this._trafficLightsCellGreenLeft.Caption = "";
            this._trafficLightsCellGreenLeft.Color = System.Drawing.Color.Lime;
            resources.ApplyResources(this._trafficLightsCellGreenLeft, "_trafficLightsCellGreenLeft");
            this._trafficLightsCellGreenLeft.MaximumSize = new System.Drawing.Size(65, 45);
            this._trafficLightsCellGreenLeft.MinimumSize = new System.Drawing.Size(65, 45);
            this._trafficLightsCellGreenLeft.Name = "_trafficLightsCellGreenLeft";
            // 
            // _trafficLightsCellGreenRight
            // 
            this._trafficLightsCellGreenRight.Caption = "";
            this._trafficLightsCellGreenRight.Color = System.Drawing.Color.Lime;
            resources.ApplyResources(this._trafficLightsCellGreenRight, "_trafficLightsCellGreenRight");
            this._trafficLightsCellGreenRight.MaximumSize = new System.Drawing.Size(65, 45);
            this._trafficLightsCellGreenRight.MinimumSize = new System.Drawing.Size(65, 45);
            this._trafficLightsCellGreenRight.Name = "_trafficLightsCellGreenRight";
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
            this._numReportFrequency.Name = "_numReportFrequency";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _numSensivity
            // 
            resources.ApplyResources(this._numSensivity, "_numSensivity");
            this._numSensivity.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this._numSensivity.Name = "_numSensivity";
            this._numSensivity.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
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
            // TrafficLightsForm
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TrafficLightsForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._numReportFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numSensivity)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox _checkUseInterlacedFrame;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private TrafficLightsCell _trafficLightsCellYellow;
        private TrafficLightsCell _trafficLightsCellRed;
        private TrafficLightsCell _trafficLightsCellGreen;
        private TrafficLightsCell _trafficLightsCellGreenLeft;
        private TrafficLightsCell _trafficLightsCellGreenRight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown _numReportFrequency;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numSensivity;
    }
}
