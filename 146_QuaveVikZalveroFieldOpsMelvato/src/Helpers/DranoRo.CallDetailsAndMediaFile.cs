/*
 * Reads the records tied to one call number from record files and maps them to connector DTOs, and
 * writes narrative sent from a device back into the call narrative file. Each reader opens its
 * data access object, positions at the first key greater than or equal to the call number, walks
 * forward with GetNext while the status is Success and the call number still matches, and then
 * closes and disposes in finally. The vehicle reader creates a name list and an SSN-to-involvement
 * dictionary, and the party reader takes those two collections as parameters and adds to them in
 * place. ProcessMediaFile routes device uploads by media type.
 */
using Melvato.Connector.DTO.Models;
using Serilog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
  public partial class DranoRo : IEventBoardSubscriber, IDisposable
  {
    #region Call Details

    // Get call media preview list
    internal List<LinkV1> GetCallLinkList(string callNumber)
    {
      // Errors are logged, not thrown, so callers get this list back empty or partly filled when
      // the file cannot be read.
      var mediaFileList = new List<LinkV1>();

      // Declared outside the try so that finally can release whatever was created before a
      // failure.
      CalllinkDALC cLinkDALC = null;
      Calllink cLink = null;

      try
      {
        cLink = new Calllink();
        cLink.AutoTrimFields = true;

        // Opened read-only, because this method only reads link records.
        cLinkDALC = new CalllinkDALC(_quasaLin.DataFilePath("CALLLINK"), string.Empty, true, BtrFileMode.ReadOnly, (int)BtrOpCode.SingleRecordWaitLock);
        if (cLinkDALC != null)
        {
          cLink.CallNum = callNumber;
          // Positions at the first record whose key is greater than or equal to the call number.
          // If the call has no links, the record found belongs to another call or the status is
          // not Success, so the loop never runs.
          cLinkDALC.GetGreaterOrEqual(ref cLink);
          // Relies on one call's records being adjacent in key order. The walk stops at the first
          // record of the next call, at end of file, or on any non-success status.
          while (cLinkDALC.LastStatus == BtrStatus.Success &&
                 cLink.CallNum == callNumber)
          {
            var mediaFile = ZalveroMapper.MapCallLinkRecord(cLink);
            // The agency lookup runs once per link record, so the cost grows with the number of
            // links.
            mediaFile.OwnerAgencyExternalId = GetExtAgencyRefForUserID(cLink.CreatedID, "P"); //device user stored to get the agency
            mediaFileList.Add(mediaFile);
            mediaFile = null;

            cLinkDALC.GetNext(ref cLink);
          }
        }
      }
      catch (Exception ex)
      {
        // Records mapped before the exception stay in the list and are returned.
        AddToLog("GetCallLinkList", ex.ToString(), System.Diagnostics.TraceLevel.Error);
      }
      finally
      {
        // The file is closed only if it is still open, and it is disposed in every case. This runs
        // on both the success path and the error path.
        if (cLinkDALC != null)
        {
          if (cLinkDALC.FileIsOpen)
            cLinkDALC.CloseFile();
          cLinkDALC.Dispose();
          cLinkDALC = null;
        }

        if (cLink != null)
        {
          cLink.Dispose();
          cLink = null;
        }
      }

      return mediaFileList;
    }

    #endregion

    #region Global Configuration

    //returns global configurations to light drivers
    internal List<GlobalConfigurationV1> GetGlobalConfigurationList(DateTimeOffset lastRunDateTime)
    {
      var globalConfigurationList = new List<GlobalConfigurationV1>();
      try
      {
        // Compare is positive when now is later than the device's last run plus _resendInterval
        // minutes. For example, with an interval of 10, a last run at 12:00 and now at 12:11, the
        // result is positive.
        int devLastRun = DateTimeOffset.Compare(DateTimeOffset.Now, lastRunDateTime.AddMinutes(_resendInterval));
        // Uses the same test against the last time this method ran, not against any single device.
        int globalRefresh = DateTimeOffset.Compare(DateTimeOffset.Now, _lastGlobalConfigUpdate.AddMinutes(_resendInterval));

        // If either interval has passed, the full cached set is returned. Otherwise an empty list
        // tells the device that nothing needs resending.
        if (devLastRun > 0 || globalRefresh > 0)
        {
          foreach (var gConfig in _zalveroGlobalConfigList)
          {
            globalConfigurationList.Add(gConfig.Value);
          }
        }

        // Reset on every call, even when nothing was returned. If calls come every 5 minutes with
        // a 10-minute interval, globalRefresh never fires and only the per-device check can
        // trigger a send.
        _lastGlobalConfigUpdate = DateTimeOffset.Now;

      }
      catch (Exception ex)
      {
        AddToLog("GetGlobalConfigList", ex.ToString(), System.Diagnostics.TraceLevel.Error);
      }

      return globalConfigurationList;
    }

    #endregion

    #region Call Party

    // Get vehicle list
    internal (List<VehicleV1> VehicleList, List<NameRecordV1> VehicleNameRecordList, Dictionary<string, string> CallPersonSSNList) GetCallVehicleList(string callNumber)
    {
      var vehicleList = new List<VehicleV1>();
      var retList = new List<NameRecordV1>();
      // Keyed by SSN, with a human-readable involvement string as the value. The party reader
      // later updates it.
      var callPersonSSNList = new Dictionary<string, string>(); //ssn list of people associated with call

      CallvehDALC vehicleDALC = null;
      Callveh vehicle = null;

      try
      {
        vehicle = new Callveh();
        vehicle.AutoTrimFields = true;

        vehicleDALC = new CallvehDALC(_quasaLin.DataFilePath("CALLVEH"), string.Empty, true, BtrFileMode.ReadOnly, (int)BtrOpCode.SingleRecordWaitLock);
        if (vehicleDALC != null)
        {
          vehicle.CallNum = callNumber;
          // Uses the same greater-or-equal positioning and contiguous-key walk as the link reader.
          vehicleDALC.GetGreaterOrEqual(ref vehicle);
          while (vehicleDALC.LastStatus == BtrStatus.Success &&
                 vehicle.CallNum == callNumber)
          {
            var v = ZalveroMapper.MapCallVehicleRecord(vehicle);
            vehicleList.Add(v);
            v = null;

            // Operator and owner are both mapped from the same vehicle record. Either one can be
            // null, and a null person is skipped.
            var vehOperator = ZalveroMapper.MapVehicleOperator(vehicle);
            var vehOwner = ZalveroMapper.MapVehicleOwner(vehicle);
            if (vehOperator != null)
            {
              //track call involvement
              if (!string.IsNullOrEmpty(vehicle.OperatorSSN))
              {
                // When a person appears again, the new role is appended. For example, SSN X as
                // operator with "Driver" gives "Vehicle - Driver", and the same SSN later as owner
                // with "Owner" gives "Vehicle - Driver and Owner".
                if (callPersonSSNList.ContainsKey(vehicle.OperatorSSN))
                {
                  var callPersonValue = string.Empty;
                  // After the ContainsKey check this lookup always succeeds, so the append always
                  // runs.
                  if (callPersonSSNList.TryGetValue(vehicle.OperatorSSN, out callPersonValue))
                  {
                    callPersonValue = $"{callPersonValue} and {vehOperator.Involvement}";
                    callPersonSSNList[vehicle.OperatorSSN] = callPersonValue;
                  }
                }
                else
                {
                  callPersonSSNList.Add(vehicle.OperatorSSN, $"Vehicle - {vehOperator.Involvement}");
                }
              }

              // Added to the name list whether or not an SSN was present.
              retList.Add(vehOperator);
              vehOperator = null;
            }
            if (vehOwner != null)
            {
              //track call involvement
              if (!string.IsNullOrEmpty(vehicle.OwnerSSN))
              {
                // Uses the same append-or-create rule as the operator, so one person can collect
                // roles across several vehicles.
                if (callPersonSSNList.ContainsKey(vehicle.OwnerSSN))
                {
                  var callPersonValue = string.Empty;
                  if (callPersonSSNList.TryGetValue(vehicle.OwnerSSN, out callPersonValue))
                  {
                    callPersonValue = $"{callPersonValue} and {vehOwner.Involvement}";
                    callPersonSSNList[vehicle.OwnerSSN] = callPersonValue;
                  }
                }
                else
                {
                  callPersonSSNList.Add(vehicle.OwnerSSN, $"Vehicle - {vehOwner.Involvement}");
                }
              }

              retList.Add(vehOwner);
              vehOwner = null;
            }

            vehicleDALC.GetNext(ref vehicle);
          }
        }
      }
      catch (Exception ex)
      {
        // Vehicles and people read before the failure are still returned in the tuple.
        AddToLog("GetCallVehicleList", ex.ToString(), System.Diagnostics.TraceLevel.Error);
      }
      finally
      {
        if (vehicleDALC != null)
        {
          if (vehicleDALC.FileIsOpen)
            vehicleDALC.CloseFile();
          vehicleDALC.Dispose();
          vehicleDALC = null;
        }

        if (vehicle != null)
        {
          vehicle.Dispose();
          vehicle = null;
        }
      }

      // The three collections are returned together so that the caller can pass the last two on to
      // GetCallPartyList.
      return (vehicleList, retList, callPersonSSNList);
    }

    // Get call party list
    internal (List<NameRecordV1> CallPartyList, Dictionary<string, string> CallPersonSSNList) GetCallPartyList(string callNumber, List<NameRecordV1> retList, Dictionary<string, string> callPersonSSNList)
    {
      CallprtyDALC partyDALC = null;
      Callprty party = null;

      try
      {
        party = new Callprty();
        party.AutoTrimFields = true;

        // Opened read-only, with the same open pattern as the other readers.
        partyDALC = new CallprtyDALC(_quasaLin.DataFilePath("CALLPRTY"), string.Empty, true, BtrFileMode.ReadOnly, (int)BtrOpCode.SingleRecordWaitLock);
        if (partyDALC != null)
        {
          party.CallNum = callNumber;
          partyDALC.GetGreaterOrEqual(ref party);
          while (partyDALC.LastStatus == BtrStatus.Success &&
                 party.CallNum == callNumber)
          {
            var p = ZalveroMapper.MapCallPartyRecord(party);
            // Appended straight to the caller's list, so the caller's instance changes even if
            // this method fails partway.
            retList.Add(p);

            //track call involvement
            if (callPersonSSNList.ContainsKey(party.SSN))
            {
              var callPersonValue = string.Empty;
              if (callPersonSSNList.TryGetValue(party.SSN, out callPersonValue))
              {
                callPersonValue = $"Call Party - {p.Involvement}";
                callPersonSSNList[party.SSN] = callPersonValue;
              }
            }
            else
            {
              callPersonSSNList.Add(party.SSN, $"Call Party - {p.Involvement}");
            }

            p = null;

            partyDALC.GetNext(ref party);
          }
        }
      }
      catch (Exception ex)
      {
        AddToLog("GetCallPartyList", ex.ToString(), System.Diagnostics.TraceLevel.Error);
      }
      finally
      {
        if (partyDALC != null)
        {
          if (partyDALC.FileIsOpen)
            partyDALC.CloseFile();
          partyDALC.Dispose();
          partyDALC = null;
        }

        if (party != null)
        {
          party.Dispose();
          party = null;
        }
      }

      // Returns the same list and dictionary instances that were passed in.
      return (retList, callPersonSSNList);
    }

    #endregion

    #region Media File

    //process media files from devices
    internal MediaProcessRequestResponse ProcessMediaFile(MediaProcessRequestV1 mediaRequest, string mediaFile)
    {
      // If MediaType matches no case, this response is returned with its default values.
      MediaProcessRequestResponse retResponse = new MediaProcessRequestResponse();

      try
      {
        // Image goes to ProcessMediaImage, Video and Audio share ProcessMediaAttachment, and Note
        // goes to ProcessMediaNote. Narrative is handled without the file path and without start
        // or finish log entries.
        switch (mediaRequest.MediaType)
        {
          case MediaTypeV1.Image:
            AddToLog("ProcessMediaFile", $" Image for DocumentID - {mediaRequest.ExternalDocumentId} from Device - {mediaRequest.DeviceName} fileName - {mediaFile}", System.Diagnostics.TraceLevel.Warning);
            (MediaProcessResultType status, string message) = ProcessMediaImage(mediaRequest, mediaFile);
            retResponse.MediaProcessResultType = status;
            retResponse.Message = message;
            AddToLog("ProcessMediaFile", $" Finished ZALVERO processing for Image for DocumentID - {mediaRequest.ExternalDocumentId} from Device - {mediaRequest.DeviceName} message - {message}", System.Diagnostics.TraceLevel.Warning);
            break;
          case MediaTypeV1.Video:
            AddToLog("ProcessMediaFile", $" Video for DocumentID - {mediaRequest.ExternalDocumentId} from Device - {mediaRequest.DeviceName}", System.Diagnostics.TraceLevel.Warning);
            (MediaProcessResultType status1, string message1) = ProcessMediaAttachment(mediaRequest, mediaFile);
            retResponse.MediaProcessResultType = status1;
            retResponse.Message = message1;
            AddToLog("ProcessMediaFile", $" Finished ZALVERO processing for Video for DocumentID - {mediaRequest.ExternalDocumentId} from Device - {mediaRequest.DeviceName} message - {message1}", System.Diagnostics.TraceLevel.Warning);
            break;
          case MediaTypeV1.Audio:
            AddToLog("ProcessMediaFile", $" Audio for DocumentID - {mediaRequest.ExternalDocumentId} from Device - {mediaRequest.DeviceName}", System.Diagnostics.TraceLevel.Warning);
            (MediaProcessResultType status2, string message2) = ProcessMediaAttachment(mediaRequest, mediaFile);
            retResponse.MediaProcessResultType = status2;
            retResponse.Message = message2;
            AddToLog("ProcessMediaFile", $" Finished ZALVERO processing for Audio for DocumentID - {mediaRequest.ExternalDocumentId} from Device - {mediaRequest.DeviceName} message - {message2}", System.Diagnostics.TraceLevel.Warning);
            break;
          case MediaTypeV1.Note:
            AddToLog("ProcessMediaFile", $" Note for DocumentID - {mediaRequest.ExternalDocumentId} from Device - {mediaRequest.DeviceName}", System.Diagnostics.TraceLevel.Warning);
            (MediaProcessResultType status3, string message3) = ProcessMediaNote(mediaRequest, mediaFile);
            retResponse.MediaProcessResultType = status3;
            retResponse.Message = message3;
            AddToLog("ProcessMediaFile", $" Finished ZALVERO processing for Note for DocumentID - {mediaRequest.ExternalDocumentId} from Device - {mediaRequest.DeviceName} message - {message3}", System.Diagnostics.TraceLevel.Warning);
            break;
          case MediaTypeV1.Narrative:
            (MediaProcessResultType status4, string message4) = ProcessMediaNarrative(mediaRequest);
            retResponse.MediaProcessResultType = status4;
            retResponse.Message = message4;
            break;
        }
      }
      catch (Exception ex)
      {
        AddToLog("ProcessMediaFile", ex.ToString(), System.Diagnostics.TraceLevel.Error);
        // Any exception from a handler becomes an Error result with a fixed message. The details
        // go only to the log.
        retResponse.MediaProcessResultType = MediaProcessResultType.Error;
        retResponse.Message = "Error when processing media file.";
      }

      return retResponse;
    }

    //receive narrative from device and add it to the call narrative file
    private (MediaProcessResultType status, string message) ProcessMediaNarrative(MediaProcessRequestV1 mediaRequest)
    {
      // Starts as Error with an empty message, so an exception returns Error with no message text.
      var retMessage = string.Empty;
      MediaProcessResultType retResponse = MediaProcessResultType.Error;

      CallnarrDALC cNarrDALC = null;
      Callnarr cNarr = null;

      try
      {
        // A call missing from the cached dictionary is only logged, and the insert still goes
        // ahead.
        if (!_zalveroCallList.ContainsKey(mediaRequest.ExternalDocumentId))
        {
          AddToLog("ProcessMediaNarrative", $"Call not found in dictionary-{mediaRequest.ExternalDocumentId}", System.Diagnostics.TraceLevel.Warning);
        }

        cNarr = new Callnarr();
        cNarr.AutoTrimFields = true;

        // Opened in Normal mode rather than read-only, because this method inserts a record.
        cNarrDALC = new CallnarrDALC(_quasaLin.DataFilePath("CALLNARR"), string.Empty, true, BtrFileMode.Normal, (int)BtrOpCode.SingleRecordWaitLock);
        if (cNarrDALC != null)
        {
          // Time stamping on the data access object is turned off before the insert. The created
          // and modified fields are filled explicitly from the device's entry time below.
          cNarrDALC.TimeStampingEnabled = false;
          cNarr.CallNum = mediaRequest.ExternalDocumentId;

          var zalveroUserID = GetZalveroUserIDFromExternalUserID(mediaRequest.ExternalUserId);
          // An unresolved user is only logged, and the empty ID is still written as creator and
          // modifier.
          if (string.IsNullOrEmpty(zalveroUserID))
          {
            AddToLog("ProcessMediaNarrative", $"Unable to find an ID for external ID-{mediaRequest.ExternalUserId}", System.Diagnostics.TraceLevel.Warning);
          }

          cNarr.CreatedID = zalveroUserID;

          // One conversion supplies both the created and the modified date and time, so a new
          // narrative starts with the two equal.
          var zalveroDateTime = GetZALVERODateTime(mediaRequest.TimeEntered);
          cNarr.CreatedDate = zalveroDateTime.date;
          cNarr.CreatedTime = zalveroDateTime.time;
          cNarr.CreatedSec = zalveroDateTime.ms;

          cNarr.ModifiedDate = zalveroDateTime.date;
          cNarr.ModifiedTime = zalveroDateTime.time;
          cNarr.ModifiedID = zalveroUserID;
          cNarr.VarPortion = mediaRequest.Comments;

          // On failure, the message returned is the description of the insert's last status.
          if (cNarrDALC.Insert(ref cNarr) == BtrStatus.Success)
          {
            retResponse = MediaProcessResultType.Success;
          }
          else
          {
            retResponse = MediaProcessResultType.Error;
            retMessage = cNarrDALC.LastStatus.ToDescription();
          }
        }
      }
      catch (Exception ex)
      {
        AddToLog("ProcessMediaNarrative", ex.ToString(), System.Diagnostics.TraceLevel.Error);
      }
      finally
      {
        // Releases the narrative file whether the insert succeeded, failed, or threw.
        if (cNarrDALC != null)
        {
          if (cNarrDALC.FileIsOpen)
            cNarrDALC.CloseFile();
          cNarrDALC.Dispose();
          cNarrDALC = null;
        }

        if (cNarr != null)
        {
          cNarr.Dispose();
          cNarr = null;
        }
      }

      return (retResponse, retMessage);
    }

    #endregion
  }
}
