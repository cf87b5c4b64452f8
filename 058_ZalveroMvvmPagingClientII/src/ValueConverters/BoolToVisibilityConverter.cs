/*
 * Converts a boolean, plain or nullable, to Visible or Collapsed for WPF bindings, and back again.
 * An optional string parameter of "True" inverts the result in both directions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows;

namespace Zalvero.Mvvm.Paging.ClientII.ValueConverters
{
  [ValueConversion(typeof(bool), typeof(Visibility))]
  public class BoolToVisibilityConverter : IValueConverter
  {
    public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)        
    {
      bool thisBoolean = false;
      
      // Anything that is not a bool counts as false and collapses. That includes null.
      if (value is bool)
        thisBoolean = (bool)value;
      else if (value is bool?)
        thisBoolean = ((bool?)value).GetValueOrDefault();

      // The parameter must be a string that parses as a boolean, or the parse throws. "True"
      // inverts, so a true value becomes Collapsed.
      if (parameter != null)
        if (bool.Parse((string)parameter))
          thisBoolean = !thisBoolean;

      if (thisBoolean)
        return Visibility.Visible;
      else
        return Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // Only Visible maps back to true. Hidden, Collapsed or a non-Visibility value give false
      // before any inversion.
      bool thisBoolean = (value is Visibility && (Visibility)value == Visibility.Visible);
      
      if (parameter != null)
        if (bool.Parse(parameter.ToString()))
          thisBoolean = !thisBoolean;
      
      return thisBoolean;
    }
  }
}
