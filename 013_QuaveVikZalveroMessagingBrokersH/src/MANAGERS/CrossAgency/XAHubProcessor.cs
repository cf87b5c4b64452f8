using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using TraceLevel = System.Diagnostics.TraceLevel;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.CrossAgency
  {
  /// <summary>
  /// Class for config info for the HubProcessor
  /// </summary>
   internal  class XAHubProcessor : IEventBoardSubscriber
    {
    #region Fields

    /// <summary>
    /// Event board this processor subscribes to in the constructor; it also carries every trace and
    /// provider event posted here.
    /// </summary>
    private EventBoard _eventBoard;
    /// <summary>
    /// Holds reference to the HubId for this Hub or SuperHub
    /// </summary>
    private string _hubAgency = string.Empty;
    /// <summary>
    /// Holds reference to the Utils class
    /// </summary>
    private Utils _utils;
    /// <summary>
    /// Holds reference to the ZalveroInterfaceSettingsStruct
    /// </summary>
    private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
    /// <summary>
    /// Indicates tracing of the Message queues is on Or Off
    /// </summary>
    private bool _traceOn;

    #endregion Fields

    #region Constructors
    /// <summary>
    /// Class constructor
    /// </summary>
    /// <param name="hubID"></param>
    /// <param name="utils"></param>
    /// <param name="eventBoard"></param>
    /// <param name="zalveroInterfaceSettingsStruct"></param>
    public XAHubProcessor(string hubID, Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
      {
      //Set up internal reference
      _eventBoard = eventBoard;

      //Subscribe to events
      _eventBoard.AddSubscriber(this);

      _utils = utils;
      _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

      // Must run after _zalveroInterfaceSettingsStruct is set, because it reads the workstation flags
      // from it.
      InitializeClass();
      }

    #endregion Constructors

    #region Private Methods

    /// <summary>
    /// Method for initialization
    /// </summary>
    /// <returns></returns>
    private bool InitializeClass()
      {
      //Set the HubAgency to the applicable field value based on the type of machine
      if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
        {
        //Hub2Hub then just use the SuperHub Setting in the database
        _hubAgency = _zalveroInterfaceSettingsStruct.HubIDForSuperHub;
        }
      else if (_zalveroInterfaceSettingsStruct.WorkStationIsHub)
        {
        //Hub then just use the Hub Setting in the database
        _hubAgency = _zalveroInterfaceSettingsStruct.HubIDForXAHubs;
        }
      // Hub2Hub is tested first, so it wins when both flags are set. If neither flag is set,
      // _hubAgency keeps its initial empty value. Always returns true.
      return true;
      }
    #endregion Private Methods

    #region IEventBoardSubscriber Members

    /// <summary>
    /// EventBoard EventPosted() event handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void EventBoard_EventPosted(object sender, System.EventArgs e)
      {
      // Only TraceOnEventArgs is handled; every other posted event is ignored.
      if (e is TraceOnEventArgs)
        {
        OnTraceOn(sender, (TraceOnEventArgs)e);
        }
      }

    /// <summary>
    /// Turn tracing Of Off
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void OnTraceOn(object sender, TraceOnEventArgs e)
      {
      _traceOn = e.TraceOn;
      }

    #endregion

    #region Public Methods

    /// <summary>
    /// Method to determine all HubAgencies connected to this Agency
    /// </summary>
    /// <param name="region"></param>
    /// <returns></returns>
    public Dictionary<string, string> GetHubAgenciesForRegion(string region, Dictionary<string, string> priorRegionList)
      {
      // Returns keys of the form "OrigDefID,XARegionID", each stored as both key and value. Errors
      // inside the inner blocks are traced and the entries gathered so far are still returned.
      // Null comes back only when the outer block itself throws.
      try
        {
        Dictionary<string, string> hubAgencyRegionList = new Dictionary<string, string>();
        Dictionary<string, string> nodeAgencyRegionList = new Dictionary<string, string>();

        XARegionDALC xaRegionDalc = null;
        XARegion xaRegion = null;

        try
          {
          xaRegion = new XARegion { AutoTrimFields = true };
          xaRegionDalc = new XARegionDALC(_utils.QuasaLin.FullDB("XAREGION", true, false, ""));

          //Make sure the file is open
          if (xaRegionDalc != null)
            {
            // The forward walk from the first key at or after region on index 2 finds every record
            // of the region only if that index keeps each region's records together.
            xaRegion.XARegionID = region;
            const short indexNum = 2;
            xaRegionDalc.GetGreaterOrEqual(ref xaRegion, indexNum);

            // The loop stops at the first record of another region or at any status other than
            // NoError, which includes reaching the end of the file.
            while (xaRegionDalc.LastStatus == BtrStatus.NoError && xaRegion.XARegionID == region)
              {
              // Only active ("A") records of node type "R" count. All other records are skipped,
              // but the walk still advances past them.
              if (xaRegion.ActiveAI == "A" && xaRegion.XANodeType == "R")
                {
                //If the record is the HubAgency is what we are configured as just add to nodeAgencyList
                if (xaRegion.OrigDefID == _hubAgency)
                  {
                  string regionName;
                  // Nodes owned by this hub are regions to expand further. Key and value are both
                  // the node ID, and the value is later used as the XAREGDEF lookup key. Repeated
                  // nodes are added once.
                  if (!nodeAgencyRegionList.TryGetValue(xaRegion.XANodeID, out regionName))
                    {
                    nodeAgencyRegionList.Add(xaRegion.XANodeID, xaRegion.XANodeID);
                    }
                  }
                //else add add the orgNode as a HubAgency
                else
                  {
                  // Records owned by another agency name a hub agency directly. For example,
                  // OrigDefID "H1" in region "R9" gives "H1,R9".
                  var agencyRegion = xaRegion.OrigDefID + "," + xaRegion.XARegionID;
                  string agencyName;
                  if (!hubAgencyRegionList.TryGetValue(agencyRegion, out agencyName))
                    {
                    hubAgencyRegionList.Add(agencyRegion, agencyRegion);
                    }
                  }
                }
              xaRegionDalc.GetNext(ref xaRegion, indexNum);
              }

            // The second pass runs only when this hub owns at least one node in the region;
            // otherwise the result holds only the direct hub agencies.
            if (nodeAgencyRegionList.Count > 0)
              {
              //Need to search through nodeAgencyList build
              XARegDefDALC xaRegDefDalc = null;
              XARegDef xaRegDef = null;
              try
                {
                xaRegDef = new XARegDef { AutoTrimFields = true };
                xaRegDefDalc = new XARegDefDALC(_utils.QuasaLin.FullDB("XAREGDEF", true, false, ""));

                //Make sure the file is open
                if (xaRegDefDalc != null)
                  {
                  foreach (KeyValuePair<string, string> node in nodeAgencyRegionList)
                    {
                    xaRegDef.XARegionID = node.Value;
                    // Exact-key lookup; a node region with no XAREGDEF record is skipped without a
                    // trace.
                    if (xaRegDefDalc.GetEqual(ref xaRegDef) == BtrStatus.NoError)
                      {
                      if (xaRegDef.OrigDefID != _hubAgency)
                        {
                        //the org Node is a hubAgency add it to the list
                        string agencyRegion = xaRegDef.OrigDefID + "," + xaRegDef.XARegionID;
                        string regionName;
                        if (!hubAgencyRegionList.TryGetValue(agencyRegion, out regionName))
                          {
                          hubAgencyRegionList.Add(agencyRegion, agencyRegion);
                          }

                        }
                      //else Need to call method again for Node's RegionID and Node Values
                      else if (!priorRegionList.ContainsKey(node.Value))
                        {
                        //Merge 2 lists so that we don't accidentally get in endless loop
                        Dictionary<string, string> regionList = new Dictionary<string, string>();
                        // regionList is the current nodes plus every prior region not already
                        // among them. It is handed down so the nested call will not expand a
                        // region already being expanded. This is what stops a cycle between
                        // regions from recursing forever.
                        foreach (KeyValuePair<string, string> currentRegion in nodeAgencyRegionList)
                          {
                          regionList.Add(currentRegion.Key, currentRegion.Value);
                          }
                        //Now DD the priorRegionList
                        foreach (KeyValuePair<string, string> priorRegion in priorRegionList)
                          {
                          if (!nodeAgencyRegionList.TryGetValue(priorRegion.Key, out var nodeRegion))
                            {
                            regionList.Add(priorRegion.Key, priorRegion.Value);
                            }
                          }

                        // A null result from the nested call makes this foreach throw, which the
                        // inner catch traces. Hub agencies already collected are kept.
                        foreach (KeyValuePair<string, string> agency in GetHubAgenciesForRegion(node.Value, regionList))
                          {
                          string agencyRegion = agency.Key;
                          string regionName;
                          if (!hubAgencyRegionList.TryGetValue(agencyRegion, out regionName))
                            {
                            hubAgencyRegionList.Add(agencyRegion, agencyRegion);
                            }

                          }
                        }
                      }
                    }
                  }
                else
                  {
                  string errorMsg = "Unable to access the XARegDef database";
                  _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAHubProcessor", "GetHubAgenciesForRegion - failed ", "Error-" + errorMsg, TraceLevel.Error));
                  }
                }
              catch (Exception ex)
                {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAHubProcessor", "GetHubAgenciesForRegion - failed ", ex.ToString(), TraceLevel.Error));
                }
              finally
                {
                // The file is closed only if it is still open, but the DALC is disposed in every
                // case. The same order applies to XAREGION below.
                if (xaRegDefDalc != null)
                  {
                  if (xaRegDefDalc.FileIsOpen) xaRegDefDalc.CloseFile();
                  xaRegDefDalc.Dispose();
                  xaRegDefDalc = null;
                  }
                if (xaRegDef != null)
                  {
                  xaRegDef.Dispose();
                  xaRegDef = null;
                  }
                }
              }
            }
          else
            {
            string errorMsg = "Currently unable to access the XARegion database.";
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAHubProcessor", "GetHubAgenciesForRegion - failed ", "Error-" + errorMsg, TraceLevel.Error));
            }
          }
        catch (Exception ex)
          {
          _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAHubProcessor", "GetHubAgenciesForRegion - failed", ex.ToString(), TraceLevel.Error));
          }
        finally
          {
          if (xaRegionDalc != null)
            {
            if (xaRegionDalc.FileIsOpen) xaRegionDalc.CloseFile();
            xaRegionDalc.Dispose();
            xaRegionDalc = null;
            }
          if (xaRegion != null)
            {
            xaRegion.Dispose();
            xaRegion = null;
            }
          }
        return hubAgencyRegionList;
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAHubProcessor", "GetHubAgenciesForRegion - failed", ex.ToString(), TraceLevel.Error));
        return null;
        }
      }
    /// <summary>
    /// Method to Add the XAHeader to the message for Cross Agency Requests before sending off to WaypointZalveroInterface
    /// </summary>
    /// <param name="ExistingMsg"></param>
    /// <param name="NewIP"></param>
    /// <param name="NewDeviceID"></param>
    /// <param name="NewAgencyFrom"></param>
    /// <param name="AgencyTo"></param>
    /// <returns></returns>
    public MsgZALVEROMessageString AddXAHeader(MsgZALVEROMessageString ExistingMsg, string NewIP, string NewDeviceID, string NewAgencyFrom, string AgencyTo)
      {
      MsgZALVEROMessageString newMsg = null;
      try
        {
        //Create Copy of msgZALVEROMessageString
        newMsg = new MsgZALVEROMessageString();
        // The clone keeps every field of the existing message; only the fields set below are
        // replaced. The whole existing record becomes the body, so a 250-character record gives
        // mhMsgBodyLength "250". mhAdditionalHeaders goes up by one, "0" to "1", and a null count
        // is taken as 0.
        newMsg.tClone(ExistingMsg);

        //Update headers
        newMsg.mhIPAddressFrom = NewIP;
        newMsg.mhDeviceIDFrom = NewDeviceID;

        //Set new Agency From if passed in
        if (!string.IsNullOrEmpty(NewAgencyFrom))
          {
          // A null or empty NewAgencyFrom keeps the cloned value. AgencyTo below follows the same
          // rule.
          newMsg.mhZALVERORoutingAgencyFrom = NewAgencyFrom;
          }
        //Set Agency To if passed in
        if (!string.IsNullOrEmpty(AgencyTo))
          {
          newMsg.mhZALVERORoutingAgencyTo = AgencyTo;
          }

        //Set the Var portion to the old msg
        newMsg.VarPortion = ExistingMsg.tRecBuffer;
        //Make sure new MesgBody length is also updated
        newMsg.mhMsgBodyLength = string.Format("{0}", ExistingMsg.tRecBuffer.Length);

        //Add to Additional headers field
        newMsg.mhAdditionalHeaders = String.Format("{0}", (Convert.ToInt32(ExistingMsg.mhAdditionalHeaders) + 1));
        //Always get the UnitId and logon id and copy along
        newMsg.mhUnitID = ExistingMsg.mhUnitID;
        newMsg.mhLogOnID = ExistingMsg.mhLogOnID;
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "AddHeader - Exception", ex.ToString(), TraceLevel.Error));
        // A non-numeric mhAdditionalHeaders also ends here, so callers must check for null.
        return null;
        }
      return newMsg;
      }

    /// <summary>
    /// Method to Strip the XAHeader off the message before sending it off to the correct WaypointZalveroInterface
    /// </summary>
    /// <param name="ExistingMsg"></param>
    /// <returns></returns>
    public MsgZALVEROMessageString StripXAHeader(MsgZALVEROMessageString ExistingMsg)
      {
      try
        {
        //Header can only be stripped off if mhAdditionalHeaders > 0
        if (Convert.ToInt32(ExistingMsg.mhAdditionalHeaders) > 0)
          {
          // The new message's record is the wrapped body, so the inner message's own headers are
          // read from it. A count of 0 or less, or a null count, returns the same instance
          // unchanged. A non-numeric count returns null.
          return new MsgZALVEROMessageString { tRecBuffer = ExistingMsg.VarPortion };
          }
        else
          {
          return ExistingMsg;
          }
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAHubProcessor", "StripHeader - Exception", ex.ToString(), TraceLevel.Error));
        return null;
        }
      }

    /// <summary>
    /// Method to send msg to the XAToSwitch Queue to be sent to the Provider that originated the message
    /// </summary>
    /// <param name="msgToSend"></param>
    /// <param name="remoteAddressFrom"></param>
    /// <returns></returns>
    private bool SendToProviderQueue(MsgZALVEROMessageString msgToSend, string remoteAddressFrom)
      {
      var result = true;
      try
        {
        // Returns false only when posting the event throws.
        _eventBoard.PostEvent(this, new SendXAMessageToProviderEventArgs(msgToSend, remoteAddressFrom));
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAHubProcessor", "SendToProviderQueue - Exception", ex.ToString(), TraceLevel.Error));
        result = false;
        }
      return result;
      }
    #endregion
    }
  }
