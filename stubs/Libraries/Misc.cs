// Replaces an outside library: the host platform's helpers (DRAREREX.Misc), which no registry
// serves.
using System;

namespace DRAREREX.Misc
{
    /// <summary>
    /// Raises events only when they have handlers.
    /// </summary>
    public static class CSU
    {
        public static void Call(object sender, EventHandler handler)
        {
            if (handler != null)
                handler(sender, EventArgs.Empty);
        }

        public static void Call<T>(object sender, EventHandler<T> handler, T args)
        {
            if (handler != null)
                handler(sender, args);
        }
    }

    public static class ParameterHelper
    {
        public static T CheckNull<T>(T value) where T : class
        {
            if (value == null)
                throw new ArgumentNullException("value");
            return value;
        }
    }

    public static class MiscExtensions
    {
        public static void Trace(this Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex.ToString());
        }

        public static double Limit(this double value, double min, double max)
        {
            return Math.Max(min, Math.Min(max, value));
        }
    }

    public class ContainingEventArgs<T> : EventArgs
    {
        public ContainingEventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; private set; }
    }
}
