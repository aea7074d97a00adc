using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRAREREX.Misc;
using Figures;

namespace DetectorExt.GUI
{
    /// <summary>
    /// The dialog that every plug-in opens: the camera's video with the zones on the first page,
    /// the settings on the second, OK and Cancel below.
    /// </summary>
    public partial class BasePluginForm : Form
    {
        /// <summary>
        /// The video server's source type of a camera.
        /// </summary>
        private const string CAMERA_SOURCE_TYPE = "CAM";

        private IFigure[] _figures;

        public BasePluginForm()
        {
            InitializeComponent();
        }

        public void Setup(string ip, string camera, IFigure[] figures)
        {
            Setup(ip, camera, figures, null);
        }

        public virtual void Setup(string ip, string camera, IFigure[] figures, string caption)
        {
            areaVideoControl.Setup(ip, camera, CAMERA_SOURCE_TYPE, string.Empty);
            if (!string.IsNullOrEmpty(caption))
                Text = caption;
            _figures = figures;
        }

        /// <summary>
        /// The zones as they are now; a form without zones of its own hands back those it was
        /// given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IFigure[] Figures
        {
            get { return _figures; }
        }

        /// <summary>
        /// Runs the action and traces what it throws, such as a value outside a control's range.
        /// </summary>
        protected void SafeAction(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ex.Trace();
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            areaVideoControl.Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            areaVideoControl.Stop();
        }
    }
}
