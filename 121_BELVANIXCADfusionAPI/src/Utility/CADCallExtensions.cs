/*
 * Merges a newly received call into an existing call object and reports whether anything changed.
 * Plain properties are copied through the reflection helpers in PropertyUtilities only when they
 * differ. Delta fields go through UpdateValue, which also moves the old value into PreviousValue,
 * and custom fields go through the CustomFields merge. Comments are matched by HistoryEventId:
 * unknown ones are added, known ones are merged field by field, and comments missing from the new
 * call are left in place. Each step is combined with |=, so no step is skipped once a change has
 * been found.
 */
using System.Linq;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Utility
{
  internal static class CADCallExtensions
  {
    /// <summary>
    /// Both calls must have every delta field listed below set, since each one's Value is read
    /// without a null check. Example: an existing Priority of "2" and an incoming "1" leave Value
    /// "1", PreviousValue "2" and a true result.
    /// </summary>
    public static bool UpdateWith( this CADCall This, CADCall newCall )
    {
      var isChanged = false;

      // Common fields
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newCall, c => c.UniqueId );
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newCall, c => c.ParentId );
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newCall, c => c.OriginatingId );
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newCall, c => c.BelvanixId );
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newCall, c => c.CallNumber );
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newCall, c => c.CallNumberCharsHighlighted );
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newCall, c => c.CommonCallKey );
      // If one of these properties is User-typed, the matching overload merges its name, user ID
      // and workstation parts rather than replacing the object.
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newCall, c => c.AcknowledgedBy );
      isChanged |= PropertyUtilities.UpdatePropertyWith( This, newCall, c => c.CallTaker );

      // Delta fields
      isChanged |= This.Custom.UpdateWith( newCall.Custom );
      // Each delta field is updated even when its value is equal, so after the merge an unchanged
      // field's PreviousValue equals its Value.
      isChanged |= This.DispatchCenter.UpdateValue( newCall.DispatchCenter.Value );
      isChanged |= This.OriginatingDispatchCenter.UpdateValue( newCall.OriginatingDispatchCenter.Value );
      isChanged |= This.Agency.UpdateValue( newCall.Agency.Value );
      isChanged |= This.CallerName.UpdateValue( newCall.CallerName.Value );
      isChanged |= This.CallerPhone.UpdateValue( newCall.CallerPhone.Value );
      isChanged |= This.CallerAddress.UpdateValue( newCall.CallerAddress.Value );
      isChanged |= This.ANI.UpdateValue( newCall.ANI.Value );
      isChanged |= This.ALI.UpdateValue( newCall.ALI.Value );
      isChanged |= This.CallType.UpdateValue( newCall.CallType.Value );
      isChanged |= This.AlarmLevel.UpdateValue( newCall.AlarmLevel.Value );
      isChanged |= This.PhoneType.UpdateValue( newCall.PhoneType.Value );
      isChanged |= This.Address.UpdateValue( newCall.Address.Value );
      isChanged |= This.City.UpdateValue( newCall.City.Value );
      isChanged |= This.State.UpdateValue( newCall.State.Value );
      isChanged |= This.Zip.UpdateValue( newCall.Zip.Value );
      isChanged |= This.BuildingNumber.UpdateValue( newCall.BuildingNumber.Value );
      isChanged |= This.ApartmentNumber.UpdateValue( newCall.ApartmentNumber.Value );
      isChanged |= This.Zone.UpdateValue( newCall.Zone.Value );
      isChanged |= This.Location.UpdateValue( newCall.Location.Value );
      isChanged |= This.CrossStreet.UpdateValue( newCall.CrossStreet.Value );
      isChanged |= This.MileMarker.UpdateValue( newCall.MileMarker.Value );
      isChanged |= This.NearestIntersection.UpdateValue( newCall.NearestIntersection.Value );
      isChanged |= This.LocationNote.UpdateValue( newCall.LocationNote.Value );
      isChanged |= This.RadioChannel.UpdateValue( newCall.RadioChannel.Value );
      isChanged |= This.LocationHazard.UpdateValue( newCall.LocationHazard.Value );
      isChanged |= This.AlternateContact.UpdateValue( newCall.AlternateContact.Value );
      isChanged |= This.Nature.UpdateValue( newCall.Nature.Value );
      isChanged |= This.Priority.UpdateValue( newCall.Priority.Value );
      isChanged |= This.DispositionCode.UpdateValue( newCall.DispositionCode.Value );
      isChanged |= This.Latitude.UpdateValue( newCall.Latitude.Value );
      isChanged |= This.Longitude.UpdateValue( newCall.Longitude.Value );
      isChanged |= This.TimeCreatedUTC.UpdateValue( newCall.TimeCreatedUTC.Value );
      isChanged |= This.TimeHumanAcknowledgedUTC.UpdateValue( newCall.TimeHumanAcknowledgedUTC.Value );
      isChanged |= This.TimeClosedUTC.UpdateValue( newCall.TimeClosedUTC.Value );
      isChanged |= This.TimeIncidentUTC.UpdateValue( newCall.TimeIncidentUTC.Value );
      isChanged |= This.TimeReopenedUTC.UpdateValue( newCall.TimeReopenedUTC.Value );
      isChanged |= This.IsOpen.UpdateValue( newCall.IsOpen.Value );

      // Update comments
      foreach ( var newComment in newCall.Comments )
      {
        // Comments are matched on HistoryEventId; FirstOrDefault takes the first match if the
        // existing list holds duplicates, and null means the comment is new.
        var comment = This.Comments.FirstOrDefault( h => h.HistoryEventId == newComment.HistoryEventId );
        if ( comment == null )
        {
          // A new comment counts as a change whatever its content.
          isChanged = true;
          // AddComment creates the comment with its ID, time and text; the optional agency,
          // dispatch center and user parts are attached afterwards, only when the incoming comment
          // has them.
          comment = This.AddComment( newComment.HistoryEventId, newComment.EventTimeUTC, newComment.Text );
          if ( newComment.Agency != null )
            comment.Agency = newComment.Agency;
          if ( newComment.DispatchCenter != null )
            comment.DispatchCenter = newComment.DispatchCenter;
          if ( newComment.User != null )
          {
            // A fresh User is built and given the incoming user's field objects, and any part that
            // is null on the incoming side stays unset.
            comment.User = new User( );
            if ( newComment.User.Name != null )
              comment.User.Name = newComment.User.Name;
            if ( newComment.User.UserId != null )
              comment.User.UserId = newComment.User.UserId;
            if ( newComment.User.WorkstationId != null )
              comment.User.WorkstationId = newComment.User.WorkstationId;
          }
        }
        else
        {
          // we don't expect the ID to change
          isChanged |= comment.UpdatePropertyWith( newComment, h => h.EventTimeUTC );
          // Time and text go through the reflection helper, so they are replaced outright rather
          // than tracked as deltas.
          isChanged |= comment.UpdatePropertyWith( newComment, h => h.Text );
          if ( newComment.Agency != null )
          {
            // An existing comment may lack this field, so an empty delta field is created before
            // merging; a null incoming field leaves the existing one untouched.
            if ( comment.Agency == null )
              comment.Agency = new DeltaField<string>( );
            isChanged |= comment.Agency.UpdateValue( newComment.Agency.Value );
          }
          if ( newComment.DispatchCenter != null )
          {
            if ( comment.DispatchCenter == null )
              comment.DispatchCenter = new DeltaField<string>( );
            isChanged |= comment.DispatchCenter.UpdateValue( newComment.DispatchCenter.Value );
          }
          if ( newComment.User != null )
          {
            // The user and each of its parts are created on demand in the same way, so a partial
            // incoming user only touches the parts it carries.
            comment.User = comment.User ?? new User( );
            if ( newComment.User.Name != null )
            {
              if ( comment.User.Name == null )
                comment.User.Name = new DeltaField<string>( );
              isChanged |= comment.User.Name.UpdateValue( newComment.User.Name.Value );
            }
            if ( newComment.User.UserId != null )
            {
              if ( comment.User.UserId == null )
                comment.User.UserId = new DeltaField<string>( );
              isChanged |= comment.User.UserId.UpdateValue( newComment.User.UserId.Value );
            }
            if ( newComment.User.WorkstationId != null )
            {
              if ( comment.User.WorkstationId == null )
                comment.User.WorkstationId = new DeltaField<string>( );
              isChanged |= comment.User.WorkstationId.UpdateValue( newComment.User.WorkstationId.Value );
            }
          }
        }
      }

      // We don't handle updating unitResourceAssignments at this point as If we get it in the messages
      // we'll already be handling updating the unit when a unitResources comes in.
      return isChanged;
    }
  }
}
