/*
 * Scales a bound double width by a factor, 0.8 unless the binding parameter supplies one; for
 * example 500 becomes 400, or 250 with parameter "0.5". Converting back is not supported.
 */
using System;
using System.Windows.Data;

namespace norvelio.Converters
{
    public class DoubleWidthToWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double width = (double)value;
            double multiplier = 0.8; // 默认因子为0.8

            // 如果参数不为空，则尝试将其用作乘数
            if (parameter != null)
            {
                double.TryParse(parameter.ToString(), out multiplier);
            }
            return width * multiplier; // 计算新的宽度
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
