namespace DetectorExt.GUI
{
    partial class BarcodeForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeForm));
            this.SuspendLayout();
            // 
            // BarcodeForm
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BarcodeForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
