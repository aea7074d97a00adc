// Replaces an outside library: the host platform's array helpers (DRAREREX.Misc.Array), which no
// registry serves.
using System;

namespace DRAREREX.Misc.Array
{
    public static class ArrayHelper
    {
        public static TOut[] ConvertAll<TIn, TOut>(TIn[] array, Converter<TIn, TOut> converter)
        {
            return array == null ? null : System.Array.ConvertAll(array, converter);
        }
    }
}
