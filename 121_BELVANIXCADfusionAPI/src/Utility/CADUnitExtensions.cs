/*
 * Merges a newly received unit into an existing unit and reports whether anything differed.
 * Identity properties and User pass through PropertyUtilities, which replaces a value only when it
 * is unequal or, for User, merges its name, ID and workstation parts. The delta fields are then
 * updated one by one, shifting each old value into PreviousValue, and custom fields are merged
 * last.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Utility
{
  public static class CADUnitExtensions
  {
    /// <summary>
    /// Both units must have every delta field and their Custom collections set, since each Value is
    /// read directly. Because |= does not short-circuit, every update still runs after the first
    /// change: a new Status alone still lets Latitude and the rest refresh.
    /// </summary>
    public static bool UpdateWith( this CADUnit This, CADUnit newUnit )
    {
      var isChanged = false;

      // Common fields
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newUnit, u => u.UniqueId );
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newUnit, u => u.UnitNumber );
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newUnit, u => u.IsVirtual );
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newUnit, u => u.User );

      // Delta Fields
      isChanged |= This.Status.UpdateValue( newUnit.Status.Value );
      isChanged |= This.Agency.UpdateValue( newUnit.Agency.Value );
      isChanged |= This.AssignedCallNumber.UpdateValue( newUnit.AssignedCallNumber.Value );
      isChanged |= This.AssignedCallDispatchCenter.UpdateValue( newUnit.AssignedCallDispatchCenter.Value );
      isChanged |= This.AssignedCallUniqueId.UpdateValue( newUnit.AssignedCallUniqueId.Value );
      isChanged |= This.Zone.UpdateValue( newUnit.Zone.Value );
      isChanged |= This.TransportDestination.UpdateValue( newUnit.TransportDestination.Value );
      isChanged |= This.TimeAtStatusUTC.UpdateValue( newUnit.TimeAtStatusUTC.Value );
      isChanged |= This.Location.UpdateValue( newUnit.Location.Value );
      isChanged |= This.Description.UpdateValue( newUnit.Description.Value );
      isChanged |= This.Station.UpdateValue( newUnit.Station.Value );
      isChanged |= This.IsSignedOn.UpdateValue( newUnit.IsSignedOn.Value );
      isChanged |= This.Latitude.UpdateValue( newUnit.Latitude.Value );
      isChanged |= This.Longitude.UpdateValue( newUnit.Longitude.Value );
      isChanged |= This.Speed.UpdateValue( newUnit.Speed.Value );
      isChanged |= This.Heading.UpdateValue( newUnit.Heading.Value );
      isChanged |= This.TimeAtCoordinateUTC.UpdateValue( newUnit.TimeAtCoordinateUTC.Value );
      isChanged |= This.TimeLastCheckedIn.UpdateValue( newUnit.TimeLastCheckedIn.Value );            
      isChanged |= This.Custom.UpdateWith( newUnit.Custom );

      // We don't handle updating unitResourceAssignments at this point as If we get it in the messages
      // we'll already be handling updating the unit when a unitResources comes in.
      return isChanged;
    }
  }
}
