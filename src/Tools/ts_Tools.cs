using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalbeno.Framework.Tools
{
    public static class ts_Tools
    {
        /// <summary>
        /// Every value of the enum, with the value as Key and its text as Value.
        /// </summary>
        public static List<KeyValuePair<T, string>> EnumToList<T>() where T : struct
        {
            return Enum.GetValues(typeof(T)).Cast<T>().Select(value => new KeyValuePair<T, string>(value, value.ToString())).ToList();
        }
    }
}
