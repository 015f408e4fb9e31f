using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using ElectrumApplication.Resources;

namespace ElectrumApplication.Models
{
    /// <summary>
    /// Shows an enum value as its resource text (key "EnumTypeName_MemberName", the member name
    /// where the key has no text) and reads a resource text or a member name back to the value.
    /// </summary>
    public class ResourceEnumConverter : EnumConverter
    {
        private readonly ResourceManager resourceManager;

        public ResourceEnumConverter(Type type, ResourceManager resourceManager)
            : base(type)
        {
            this.resourceManager = resourceManager;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Enum)
            {
                return GetText(culture, (Enum)value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            foreach (Enum member in Enum.GetValues(EnumType))
            {
                if (Equals(GetText(culture, member), value))
                {
                    return member;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        private string GetText(CultureInfo culture, Enum value)
        {
            return resourceManager.GetString(EnumType.Name + "_" + value, culture ?? CultureInfo.CurrentUICulture) ?? value.ToString();
        }

        /// <summary>
        /// Each value of the enum, in the enum's order, with its text in the current UI culture.
        /// </summary>
        public static List<KeyValuePair<Enum, string>> GetValues(Type enumType)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(enumType);
            var values = new List<KeyValuePair<Enum, string>>();
            foreach (Enum value in Enum.GetValues(enumType))
            {
                values.Add(new KeyValuePair<Enum, string>(value, converter.ConvertToString(null, CultureInfo.CurrentUICulture, value)));
            }
            return values;
        }

        /// <summary>
        /// The EnumResources text of the key in that culture; null where the key has none.
        /// </summary>
        public static string GetCultureValueText(CultureInfo culture, string key)
        {
            return EnumResources.ResourceManager.GetString(key, culture);
        }
    }
}
