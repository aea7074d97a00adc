// Plain stand-ins for the host platform's set-up (DRAREREX.AppSetting) and its translation of
// forms (DRAREREX.LocalizationForm); the platform itself is not here.
using System.Windows.Forms;

namespace DRAREREX.AppSetting
{
    public static class IntellectRoot
    {
        /// <summary>
        /// The platform would set itself up here; there is nothing to set up, however often a
        /// plug-in calls it.
        /// </summary>
        public static void InitRoot()
        {
        }
    }
}

namespace DRAREREX.LocalizationForm
{
    public class UILocalizer
    {
        private static readonly UILocalizer _instance = new UILocalizer();

        public static UILocalizer Get()
        {
            return _instance;
        }

        /// <summary>
        /// There is no translation table: the texts that the form's resources set stay.
        /// </summary>
        public void Localize(Control control)
        {
        }
    }
}
