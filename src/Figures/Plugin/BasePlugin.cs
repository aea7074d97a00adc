/*
 * Base for panel plugins. The constructor initialises IntellectRoot and enables visual styles.
 * OnPanelLoad parses the parameter string into Message, and OnPanelSave turns it back into text,
 * so OnPanelSave must come after OnPanelLoad. GetControl returns null unless a subclass overrides
 * it.
 */
using System;
using System.Windows.Forms;
using DRAREREX.Misc;
using DRAREREX.AppSetting;

namespace Figures.Plugin
{
    public class BasePlugin : MdlContracts.IMdlPlugin, IDisposable
    {
        public const string CAMERA_IP = "cam_ip_address";
        public const string CAMERA_ID = "cam";
        public const string AREA = "area";

        protected Msg Message
        {
            get;
            private set;
        }

        public BasePlugin()
        {
            IntellectRoot.InitRoot();
            Application.EnableVisualStyles();
        }

        public virtual void OnPanelLoad(string parameters)
        {
            this.Message = new Msg(parameters);
        }

        public virtual string OnPanelSave()
        {
            return Message.ToString();
        }

        public virtual Control GetControl()
        {
            return null;
        }

        public virtual void Dispose()
        {
        }
    }
}
