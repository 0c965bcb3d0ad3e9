/*
 * A WPF value converter that turns a boolean-like binding value into the font style name "Italic"
 * or "Normal", and turns such a name back into a boolean.
 */
using System;
using System.Windows.Data;

namespace Zenletia.VBUC.View {
    public class BooleanToFontItalicStyle : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            string italicStyleName = "Normal";
            // A null value stays Normal. Any other value goes through Convert.ToBoolean, so the
            // string "True" or a nonzero number becomes Italic.
            if (value != null && System.Convert.ToBoolean(value))
                italicStyleName = "Italic";
            return italicStyleName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            string italicStyleName = System.Convert.ToString(value);
            // The match ignores case under the current culture, and null or empty input gives
            // false.
            return !string.IsNullOrEmpty(italicStyleName) && italicStyleName.Equals("Italic", StringComparison.CurrentCultureIgnoreCase); 
        }
    }
}
