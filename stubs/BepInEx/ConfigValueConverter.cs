// Stand-in for BepInEx (not available from a registry): turns config values into file text and back.
using System;
using System.Globalization;

namespace BepInEx.Configuration
{
    internal static class ConfigValueConverter
    {
        public static string Serialize(object value, Type type)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (type == typeof(string))
            {
                // This stub writes strings as they are, whereas BepInEx escapes backslashes and
                // control characters such as newlines and unescapes them on reading.
                return (string)value;
            }

            if (type == typeof(bool))
            {
                return (bool)value ? "true" : "false";
            }

            if (type == typeof(int))
            {
                return ((int)value).ToString(CultureInfo.InvariantCulture);
            }

            if (type == typeof(long))
            {
                return ((long)value).ToString(CultureInfo.InvariantCulture);
            }

            if (type == typeof(float))
            {
                return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            }

            if (type == typeof(double))
            {
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }

            if (type.IsEnum)
            {
                return value.ToString();
            }

            if (type == typeof(KeyboardShortcut))
            {
                return ((KeyboardShortcut)value).Serialize();
            }

            // This stub falls back to Convert for other types, whereas BepInEx's converter throws
            // for a type it has no converter for.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static object Deserialize(string text, Type type)
        {
            if (type == typeof(string))
            {
                return text ?? string.Empty;
            }

            if (text == null)
            {
                throw new FormatException("No value given.");
            }

            text = text.Trim();

            if (type == typeof(bool))
            {
                return bool.Parse(text);
            }

            if (type == typeof(int))
            {
                return int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
            }

            if (type == typeof(long))
            {
                return long.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
            }

            if (type == typeof(float))
            {
                return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            if (type == typeof(double))
            {
                return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            if (type.IsEnum)
            {
                // Enum.Parse takes a member name (any case) or a number.
                return Enum.Parse(type, text, true);
            }

            if (type == typeof(KeyboardShortcut))
            {
                return KeyboardShortcut.Deserialize(text);
            }

            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
