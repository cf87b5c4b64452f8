/*
 * Copies one property from a new object onto an existing one, named by a lambda such as c =>
 * c.CallNumber, and reports whether it changed. The typed overloads only fix the type arguments
 * and forward to two cores: a general one that replaces the value when object.Equals says it
 * differs, and a User one that merges the user's parts. Both turn the lambda into a PropertyInfo
 * and then into getter and setter delegates on every call, through GetPropertyAccessors,
 * TryGetPropertyInfo and TryGetPropertyAccessors in that order.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Utility
{
  internal static class PropertyUtilities
  {
    #region Public Extensions

    public static bool UpdatePropertyWith( this CADCall thisCall, CADCall newCall, Expression<Func<CADCall, string>> propertyExpression )
    {
      return thisCall.UpdatePropertyWith<CADCall, string>( newCall, propertyExpression );
    }

    public static bool UpdatePropertyWith( this CADCall thisCall, CADCall newCall, Expression<Func<CADCall, int>> propertyExpression )
    {
      return thisCall.UpdatePropertyWith<CADCall, int>( newCall, propertyExpression );
    }

    public static bool UpdatePropertyWith( this CADCall thisCall, CADCall newCall, Expression<Func<CADCall, User>> propertyExpression )
    {
      // The single explicit type argument selects the private User overload rather than the
      // two-argument generic one.
      return thisCall.UpdatePropertyWith<CADCall>( newCall, propertyExpression );
    }

    public static bool UpdatePropertyWith( this CADUnit thisUnit, CADUnit newUnit, Expression<Func<CADUnit, User>> propertyExpression )
    {
      return thisUnit.UpdatePropertyWith<CADUnit>( newUnit, propertyExpression );
    }

    public static bool UpdatePropertyWith( this CADUnit thisUnit, CADUnit newUnit, Expression<Func<CADUnit, string>> propertyExpression )
    {
      return thisUnit.UpdatePropertyWith<CADUnit, string>( newUnit, propertyExpression );
    }

    public static bool UpdatePropertyWith( this CADUnit thisUnit, CADUnit newUnit, Expression<Func<CADUnit, int>> propertyExpression )
    {
      return thisUnit.UpdatePropertyWith<CADUnit, int>( newUnit, propertyExpression );
    }

    public static bool UpdatePropertyWith( this CADUnit thisUnit, CADUnit newUnit, Expression<Func<CADUnit, bool?>> propertyExpression )
    {
      return thisUnit.UpdatePropertyWith<CADUnit, bool?>( newUnit, propertyExpression );
    }

    public static bool UpdatePropertyWith<TObject, TProperty>( this TObject thisObj, TObject newObj, Expression<Func<TObject, TProperty>> propertyExpression )
    {
      Func<TObject, TProperty> getter;
      Action<TObject, TProperty> setter;
      string propertyName;
      // The lambda must be a plain property access, optionally wrapped in a conversion; anything
      // else, such as a method call or a field, throws here.
      if ( !propertyExpression.GetPropertyAccessors( out getter, out setter, out propertyName ) )
        throw new InvalidOperationException( "Invalid property expression provided." );
      var isChanged = false;
      var newValue = getter( newObj );
      // Equals compares the values, so for example a CallNumber of "17" replaced by "17" reports
      // no change and skips the setter.
      if ( !Equals( getter( thisObj ), newValue ) )
      {
        setter( thisObj, newValue );
        isChanged = true;
      }
      return isChanged;
    }

    private static bool UpdatePropertyWith<TObject>( this TObject thisObj, TObject newObj, Expression<Func<TObject, User>> propertyExpression )
    {
      Func<TObject, User> getter;
      Action<TObject, User> setter;
      string propertyName;
      if ( !propertyExpression.GetPropertyAccessors( out getter, out setter, out propertyName ) )
        throw new InvalidOperationException( "Invalid property expression provided." );
      var hasChanged = false;
      var thisValue = getter.Invoke( thisObj );
      var newValue = getter.Invoke( newObj );
      // A null incoming user never clears the existing one; a missing existing user is created,
      // attached and counted as a change before its parts are merged.
      if ( thisValue == null && newValue == null )
        return false;
      if ( newValue == null )
        return false;
      if ( thisValue == null )
      {
        thisValue = new User( );
        setter( thisObj, thisValue );
        hasChanged = true;
      }
      // Both users must have Name, UserId and WorkstationId set, since their values are read and
      // updated directly.
      hasChanged |= thisValue.Name.UpdateValue( newValue.Name.Value );
      hasChanged |= thisValue.UserId.UpdateValue( newValue.UserId.Value );
      hasChanged |= thisValue.WorkstationId.UpdateValue( newValue.WorkstationId.Value );
      return hasChanged;
    }

    #endregion

    #region Extensions for Getting and Setting Properties

    public static bool GetPropertyAccessors<TObject, TProperty>( this Expression<Func<TObject, TProperty>> expr, out Func<TObject, TProperty> getter, out Action<TObject, TProperty> setter, out string propertyName )
    {
      getter = null;
      setter = null;
      propertyName = null;

      PropertyInfo propertyInfo;
      // A null result covers a member access that is a field rather than a property.
      if ( !expr.TryGetPropertyInfo( out propertyInfo ) || propertyInfo == null )
        return false;
      propertyName = propertyInfo.Name;
      return propertyInfo.TryGetPropertyAccessors( out getter, out setter );
    }

    public static bool TryGetPropertyInfo<TObject, TProperty>( this Expression<Func<TObject, TProperty>> expr, out PropertyInfo propertyInfo )
    {
      propertyInfo = null;
      if ( expr == null )
        return false;

      MemberExpression memberExpression = null;

      var expressionBody = expr.Body;
      // When the property type differs from the lambda's declared return type, such as an int
      // property read as object, the access arrives wrapped in a Convert node, which is unwrapped
      // here.
      if ( expressionBody.NodeType == ExpressionType.MemberAccess )
        memberExpression = expressionBody as MemberExpression;
      else if ( expressionBody.NodeType == ExpressionType.Convert )
      {
        var convertExpression = expressionBody as UnaryExpression;
        if ( convertExpression == null )
          return false;
        memberExpression = convertExpression.Operand as MemberExpression;
      }
      if ( memberExpression == null )
        return false;
      var element = memberExpression.Member;
      // A field access yields null here while still returning true; GetPropertyAccessors rejects
      // that case.
      propertyInfo = element as PropertyInfo;
      return true;
    }

    public static bool TryGetPropertyAccessors<TObject, TProperty>( this PropertyInfo THIS, out Func<TObject, TProperty> getter, out Action<TObject, TProperty> setter )
    {
      getter = null;
      setter = null;
      // The property must fit the requested value type and be declared on TObject or on a base of
      // it.
      if ( !typeof( TProperty ).IsAssignableFrom( THIS.PropertyType ) )
        return false;
      if ( !THIS.DeclaringType.IsAssignableFrom( typeof( TObject ) ) )
        return false;
      if ( THIS.CanRead )
      {
        var getterDelType = typeof( Func<,> ).MakeGenericType( typeof( TObject ), THIS.PropertyType );
        // An open-instance delegate calls the getter directly; when the property type differs from
        // TProperty, it is wrapped in a DynamicInvoke lambda that converts the result at the cost
        // of a reflection call.
        var getterDel = Delegate.CreateDelegate( getterDelType, THIS.GetGetMethod( ) );
        if ( THIS.PropertyType == typeof( TProperty ) )
          getter = (Func<TObject, TProperty>)getterDel;
        else
          getter = to => (TProperty)getterDel.DynamicInvoke( to );
      }
      if ( THIS.CanWrite )
      {
        var setterDelType = typeof( Action<,> ).MakeGenericType( typeof( TObject ), THIS.PropertyType );
        var setterDel = Delegate.CreateDelegate( setterDelType, THIS.GetSetMethod( ) );
        if ( THIS.PropertyType == typeof( TProperty ) )
          setter = (Action<TObject, TProperty>)setterDel;
        else
          setter = ( to, tp ) => setterDel.DynamicInvoke( to, tp );
      }
      // A getter or setter stays null when the property can't be read or written, yet true is
      // still returned.
      return true;
    }

    #endregion
  }
}
