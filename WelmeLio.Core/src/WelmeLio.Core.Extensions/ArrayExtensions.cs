using System;

namespace WelmeLio.Core.Extensions
{
    public static class ArrayExtensions
    {
        /// <summary>True when the array is null or has no elements.</summary>
        public static bool IsNullOrEmpty(this Array array) => array == null || array.Length == 0;

        /// <summary>The older name of IsNullOrEmpty.</summary>
        public static bool IsNullOrEmptyA(this Array array) => IsNullOrEmpty(array);
    }
}
