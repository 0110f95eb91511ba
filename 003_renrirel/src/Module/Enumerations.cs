using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace renrirel.Module
{
    public static class Enumerations
    {
        /// <summary>The [Description] text of an enum value, or its name when it has none.</summary>
        public static string GetEnumDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attr = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attr?.Description ?? value.ToString();
        }

        /// <summary>The last <paramref name="count"/> items (all of them when there are fewer).</summary>
        public static IEnumerable<T> TakeLast<T>(IEnumerable<T> source, int count)
        {
            var list = source as IList<T> ?? source.ToList();
            return list.Skip(Math.Max(0, list.Count - count));
        }
    }
}
