/*
 * Attaches a display string to enum fields and reads it back, falling back to the enum member's
 * own name when a field has none.
 */
using System;

namespace Maps.Logging.LogHelper
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EnumStringAttribute : Attribute
    {
        public EnumStringAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        public static string GetStringValue(Enum enumValue)
        {
            var fi = enumValue.GetType().GetField(enumValue.ToString());

            var attributes = (EnumStringAttribute[])fi.GetCustomAttributes(typeof(EnumStringAttribute), false);

            if (attributes != null && attributes.Length > 0)
            {
                // AllowMultiple defaults to false, so a field carries at most one such attribute.
                return attributes[0].Name;
            }

            return enumValue.ToString();
        }
    }
}
