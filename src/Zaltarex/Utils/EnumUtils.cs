/*
 * Parses a name into a member of the enum T, optionally ignoring case.
 */
using System;

namespace Zaltarex.Utils
{
    public static class EnumUtils
    {
        public static T ParseEnum<T>(string value, bool ignoreCase = false)
        {
            return (T)Enum.Parse(typeof(T), value, ignoreCase);
        }
    }
}
