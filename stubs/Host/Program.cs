// A plain stand-in for the video-surveillance host, which is not here: it opens a plug-in's dialog
// the way the host does, and serves images as a camera's video in the host's stead.
using System;
using System.Drawing;
using System.Linq;
using MdlContracts;

namespace Host
{
    public static class Program
    {
        private const string USAGE = "usage: Host.exe <PluginClass> \"<parameters>\" [image ...]";

        /// <summary>
        /// Creates DetectorExt.&lt;PluginClass&gt;, hands it the parameters, and prints what it
        /// saves; with images, serves them as the video meanwhile.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            var type = args.Length < 2 ? null : Type.GetType("DetectorExt." + args[0] + ", DetectorExt");
            if (type == null || !typeof(IMdlPlugin).IsAssignableFrom(type))
            {
                Console.Error.WriteLine(USAGE);
                return 2;
            }
            using (var server = args.Length > 2 ? new VideoServer(args.Skip(2).Select(Image.FromFile).ToList()) : null)
            {
                var plugin = (IMdlPlugin)Activator.CreateInstance(type);
                plugin.OnPanelLoad(args[1]);
                Console.WriteLine(plugin.OnPanelSave());
                ((IDisposable)plugin).Dispose();
            }
            return 0;
        }
    }
}
