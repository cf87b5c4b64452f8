/*
 * Helpers for delta fields: an update that records the prior value and reports a change, and null
 * checks that treat a missing field like a null value.
 */
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Utility
{
  public static class DeltaFieldExtensions
  {
    internal static bool UpdateValue<T>( this DeltaField<T> This, T newValue )
    {
      This.PreviousValue = This.Value;
      This.Value = newValue;
      return !Equals( This.Value, This.PreviousValue );
    }

    public static bool ValueIsNull<T>( this DeltaField<T> This )
    {
      return This == null || This.Value == null;
    }

    public static bool CommonValueIsNull<T>( this DeltaField<T> This )
    {
      return This == null || This.CommonValue == null;
    }
  }
}
