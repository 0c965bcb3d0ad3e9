/*
 * Converts a HintNotification value to a status icon for binding. Error, Ok and Warning each map
 * to a relative resource image, while null and any other value give null. Conversion is one-way:
 * ConvertBack always returns null.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Zenletia.VBUMShell.ViewModel;
using System.Windows.Media.Imaging;

namespace Zenletia.VBUC.View
{
    public class HintEnumToPicConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // The cast expects a HintNotification, and each conversion creates a new
                // BitmapImage.
                switch ((HintNotification)value)
                {
                    case HintNotification.Error:
                        return new BitmapImage(new Uri("Resources/Error14.png", UriKind.Relative));
                    case HintNotification.Ok:
                        return new BitmapImage(new Uri("Resources/Check16.png", UriKind.Relative));
                    case HintNotification.Warning:
                        return new BitmapImage(new Uri("Resources/Warning16.png", UriKind.Relative));
                    default:
                        break;
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
