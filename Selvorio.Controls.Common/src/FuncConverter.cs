using System;
using System.Linq;
using System.Windows.Data;
using System.Windows;
using System.Globalization;
using Utilities;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Represents a value converter that uses a function delegates for converting.
    /// </summary>
    /// <typeparam name="TSrc"></typeparam>
    /// <typeparam name="TDest"></typeparam>
    public class FuncConverter<TSrc, TDest> : IValueConverter
    {
        /// <summary>
        /// Typed delegates behind an untyped converter; the binding values are cast to these types.
        /// </summary>
        public Func<TSrc, TDest> ConvertFunc { get; private set; }
        public Func<TDest, TSrc> ConvertBackFunc { get; private set; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FuncConverter&lt;TSrc, TDest&gt;"/> class.
        /// </summary>
        /// <param name="convert">The convert function.</param>
        /// <param name="convertBack">The convert back function.</param>
        public FuncConverter(Func<TSrc, TDest> convert, Func<TDest, TSrc> convertBack = null)
        {
            this.ConvertFunc = convert;
            this.ConvertBackFunc = convertBack;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // UnsetValue is passed on instead of cast, because the cast would fail on it.
            if (value == DependencyProperty.UnsetValue)
                return DependencyProperty.UnsetValue;

            // A value of the wrong type throws InvalidCastException. Null throws as well when TSrc
            // is a non-nullable value type.
            return this.ConvertFunc((TSrc)value);
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This check comes before the UnsetValue test, so one-way converters always throw on
            // ConvertBack.
            if (this.ConvertBackFunc == null)
            {
                throw new SelvorioNotSupportedException("This converter can't convert back");
            }

            if (value == DependencyProperty.UnsetValue)
                return DependencyProperty.UnsetValue;

            return this.ConvertBackFunc((TDest)value);
        }
    }

    /// <summary>
    /// Represents multivalue converter with additional static type checks
    /// </summary>
    /// <typeparam name="TSrc1">First source type</typeparam>
    /// <typeparam name="TSrc2">Second soure type</typeparam>
    /// <typeparam name="TDest">Destination type</typeparam>
    public class FuncConverter<TSrc1, TSrc2, TDest> : IMultiValueConverter
    {
        public Func<TSrc1, TSrc2, TDest> Func { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FuncConverter&lt;TSrc1, TSrc2, TDest&gt;"/> class.
        /// </summary>
        /// <param name="func">The func.</param>
        public FuncConverter(Func<TSrc1, TSrc2, TDest> func)
        {
            this.Func = func;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the first two values are read; values beyond them are ignored, and fewer than
            // two throws.
            if (values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
                return DependencyProperty.UnsetValue;

            return this.Func((TSrc1)values[0], (TSrc2)values[1]);
        }


        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetTypes">The types to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// An array of values that have been converted from the target value back to the source values.
        /// </returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Multi-value bindings using this converter must be one-way.
            throw new NotSupportedException();
        }
    }
}
