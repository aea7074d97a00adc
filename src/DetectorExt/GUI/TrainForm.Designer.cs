namespace DetectorExt.GUI 
{
    partial class TrainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainForm));
            this._territoryCell = new Figures.GUI.FigureCell();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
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
            this.tabPage1.Controls.Add(this._territoryCell);
            this.tabPage1.Controls.SetChildIndex(this.btnStart, 0);
            this.tabPage1.Controls.SetChildIndex(this.btnStop, 0);
            this.tabPage1.Controls.SetChildIndex(this.areaVideoControl, 0);
            this.tabPage1.Controls.SetChildIndex(this._territoryCell, 0);
            // 
            // areaVideoControl
            // 
            resources.ApplyResources(this.areaVideoControl, "areaVideoControl");
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // _territoryCell
            // 
            resources.ApplyResources(this._territoryCell, "_territoryCell");
            this._territoryCell.Name = "_territoryCell";
            // 
            // TrainForm
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TrainForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Figures.GUI.FigureCell _territoryCell;
    }
}
