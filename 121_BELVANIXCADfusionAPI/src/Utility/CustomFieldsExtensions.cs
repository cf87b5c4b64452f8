/*
 * Merges incoming custom fields into an existing set by ID, adding entries the set lacks and
 * updating those it already has; fields absent from the input remain.
 */
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Utility
{
  internal static class CustomFieldsExtensions
  {
    public static bool UpdateWith( this CustomFields This, CustomFields newCustomFields )
    {
      var isChanged = false;
      foreach ( string id in newCustomFields.Source.Keys )
      {
        var customField = This.TryGetValue( id, null);
        if ( customField == null )
        {
          isChanged = true;
          This[id] = newCustomFields[id];
        }
        else
        {
          isChanged |= customField.UpdateValue( (string)newCustomFields[id] );
        }
      }
      return isChanged;
    }
  }
}
