using System;
using System.ComponentModel;
using System.Reflection;

namespace WPFPageSwitch.ConfigList.Definition
{
    /// <summary>
    /// Reads the [Description] texts of the *Def enums.
    /// </summary>
    public static class EnumHelper<T>
    {
        // A value without a description, or one the enum does not define, gives its name or number.
        public static string GetEnumDescription(T value)
        {
            FieldInfo field = typeof(T).GetField(value.ToString());
            if (field != null)
            {
                DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                if (attribute != null)
                {
                    return attribute.Description;
                }
            }
            return value.ToString();
        }
    }
}
