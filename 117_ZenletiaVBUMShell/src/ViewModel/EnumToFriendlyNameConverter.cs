/*
 * Turns an enum member into display text for one-way bindings: the converter finds the member's
 * field by reflection and reads its LocalizableDescriptionAttribute, whose Description looks up
 * the stored text as a key in the Commands resources at the Commands culture.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;
using System.ComponentModel;
using System.Resources;
using Zenletia.StringResources;

namespace Zenletia.VBUMShell.ViewModel {
    [ValueConversion(typeof(object), typeof(string))]
    public class EnumToFriendlyNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // GetField by the ToString text matches only a named member; a combined flags
                // value such as "A, B" or an undefined number finds no field and yields an empty
                // string.
                FieldInfo fi = value.GetType().GetField(value.ToString());
                if (fi != null) 
                {
                    LocalizableDescriptionAttribute[] attributes = (LocalizableDescriptionAttribute[])fi.GetCustomAttributes(typeof(LocalizableDescriptionAttribute), false);
                    // AllowMultiple permits several attributes, but only the first is read; null
                    // or empty text falls back to the member name.
                    if (attributes.Length == 0 || string.IsNullOrEmpty(attributes [0] .Description))
                        return value.ToString(); 
                    return attributes[0].Description;
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new Exception("Cant convert back");
        }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class LocalizableDescriptionAttribute : DescriptionAttribute
    {
        public LocalizableDescriptionAttribute(string description)
            :base(description)
        {
            
        }

        public override string Description
        {
            get
            {
                ResourceManager manager = Commands.ResourceManager;
                // GetString gives null for an unknown key, which the converter then replaces with
                // the member name.
                return manager.GetString(DescriptionValue, Commands.Culture);
            }
        }
    }
}
