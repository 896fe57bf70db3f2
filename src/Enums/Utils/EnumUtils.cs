using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace InstaTemplate.Enums.Utils
{
    public static class EnumUtils
    {
        /// <summary>
        /// Returns every value declared in T, in declaration order. T must be an enum type, or
        /// Enum.GetValues throws.
        /// </summary>
        public static List<T> GetEnumValues<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>().ToList();
        }

        /// <summary>
        /// Returns an enum attribute with type T
        /// </summary>
        /// <typeparam name="T">Attribute type</typeparam>
        /// <param name="value">enum from which we need to take</param>
        public static T GetAttribute<T>(this Enum value) where T : Attribute
        {
            // GetMember looks the value up by its ToString name. A combined flags value or an
            // undeclared number has no such member, so indexing [0] throws.
            var attributes = value.GetType().GetMember(value.ToString())[0].GetCustomAttributes(typeof(T), false);

            // Returns null rather than throwing when the member has no T attribute, so callers
            // must check for null.
            if (attributes.Length == 0)
                return null;

            return (T) attributes[0];
        }
    }
}
