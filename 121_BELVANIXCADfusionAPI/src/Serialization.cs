/*
 * Forwards JSON serialization and deserialization, generic or by runtime Type, unchanged to the
 * REST models' Serialization class.
 */
using System;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API
{
  public static class Serialization
  {
    public static string ToJson( object o )
    {
      return BELVANIX.REST.Models.Serialization.ToJson( o );
    }
    public static T FromJson<T>( string json )
    {
      return BELVANIX.REST.Models.Serialization.FromJson<T>( json );
    }
    public static object FromJson( string json, Type type )
    {
      return BELVANIX.REST.Models.Serialization.FromJson( json, type );
    }
  }
}
