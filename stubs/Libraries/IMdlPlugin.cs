// Replaces an outside library: the host's plug-in contract (MdlContracts), which no registry serves.
using System.Windows.Forms;

namespace MdlContracts
{
    /// <summary>
    /// What the host calls on a plug-in: it hands in the parameter string, reads it back and may
    /// embed the plug-in's control.
    /// </summary>
    public interface IMdlPlugin
    {
        void OnPanelLoad(string parameters);

        string OnPanelSave();

        Control GetControl();
    }
}
