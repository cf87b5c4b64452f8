using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.Messages;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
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
   /// Subscribes to the event board and builds its helpers during construction. Setup failures are
   /// traced, not thrown.
   /// </summary>
   internal  class CrossAgencyReceiveMsgProcessor : IEventBoardSubscriber
    {
    #region Fields

   /// <summary>
    /// Holds reference to the EventBoard
    /// </summary>
    private EventBoard _eventBoard;

    /// <summary>
    /// Indicates tracing of the Message queues is on Or Off
    /// </summary>
    private bool _traceOn;

    /// <summary>
    /// Holds reference to the Utils class
    /// </summary>
    private Utils _utils;

    //MsgUtils needed to call UpdateMessageProcessed
    private MsgUtils _msgUtils;
    //ZalveroInterfaceSettings needed to GetInterfaceSettings
    private ZalveroInterfaceSettings _zalveroInterfaceSettings;
    //ZalveroInterfaceSettingsStruct for Incoming Iface Settings
    private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
    //ZalveroMsgProcessor for ZalveroMsgProcessing for incoming messages
    private ZalveroMsgProcessor _zalveroMsgProcessor;

    #endregion Fields

    #region Properties

    /// <summary>
    /// List of loggedOn ZalveroUsers
    /// </summary>
    public ZalveroUserList ZalveroUserList { get; set; }

    /// <summary>
    /// Struct containing Zalvero ZalveroInterface Settings (From the CFG dB)
    /// </summary>
    public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }
    
    #endregion Properties

    #region Constructors

    /// <summary>
    /// Class constructor
    /// </summary>
    /// <param name="utils"></param>
    /// <param name="eventBoard"></param>
    public CrossAgencyReceiveMsgProcessor(Utils utils, EventBoard eventBoard)
      {
      //Set up internal reference
      _eventBoard = eventBoard;

      //Subscribe to events
      _eventBoard.AddSubscriber(this);

      //Set internal reference
      _utils = utils;
      // The setup result is not checked. A failed step leaves its own field and every later one
      // null.
      InitializeClass();
      }

    #endregion Constructors

    #region Public Methods

    /// <summary>
    /// Needs _msgUtils from setup. No exception is caught here, so a failure propagates to the
    /// caller. The processed count is posted before the status returns to "Idle...".
    /// </summary>
    public void UpdateMessageProcessed()
      {
      var msgProcessed = _msgUtils.UpdateMessageProcessed();
      _eventBoard.PostEvent(this, new UpdateMessagesProcessedEventArgs(msgProcessed));

      //Set Status to Idle
      UpdateMessageStatus("Idle...");
      
      }

    /// <summary>
    /// A web client's SimplePersonListQuery or SimplePersonDetailQuery (MobileDeviceMsg XML) to the
    /// switch as a cross-agency name search or detail request, addressed back to the client's socket
    /// port (mhUnitID), where CrossAgencySendMsgProcessor sends the reply. Addressed with the
    /// ZalveroInterfaceSettingsStruct its creator hands in.
    /// </summary>
    public bool ProcessWebXMLMessage(string xmlWebMessage, string socketRemotePort)
      {
      try
        {
        string body, credential;
        ZalveroMessageType messageType;
        var webMessageType = getXMLField("MessageType", xmlWebMessage);
        if (webMessageType == "SimplePersonListQuery")
          {
          var query = MobileDeviceMsg.FromXML<SimplePersonListQuery>(xmlWebMessage);
          credential = query.Credential;
          body = new MSGMNXASRequestString {mrIDRequesting = query.Credential ?? "", mrLastName = query.LastName ?? "", mrFirstName = query.FirstName ?? "", mrDOB = query.DOB ?? "", mrSSN = query.SSN ?? "", mrMaleYN = query.SearchMale ?? "", mrFemaleYN = query.SearchFemale ?? "", mrUnknownYN = query.SearchUnknown ?? ""}.tRecBuffer;
          messageType = ZalveroMessageType.AddressedStatusListRequestMsg;
          }
        else if (webMessageType == "SimplePersonDetailQuery")
          {
          var query = MobileDeviceMsg.FromXML<SimplePersonDetailQuery>(xmlWebMessage);
          credential = query.Credential;
          body = new MSGMNXADRequestString {mrIDRequesting = query.Credential ?? "", mrXARefID = query.UniqueID ?? ""}.tRecBuffer;
          messageType = ZalveroMessageType.AddressedStatusRequestMsg;
          }
        else
          {
          _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessWebXMLMessage", "Unable to find a MessageType field in the XML Received", TraceLevel.Error));
          return false;
          }

        MsgZALVEROMessageString msgZALVEROMessageString;
        if (BuildSwitchMessageString(out msgZALVEROMessageString, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.ModuleIPAddress))
          {
          return false;
          }
        msgZALVEROMessageString.mhUnitID = socketRemotePort;
        msgZALVEROMessageString.mhLogOnID = credential ?? "";
        msgZALVEROMessageString.mhDeviceIDFrom = getXMLField("DeviceID", xmlWebMessage); // The client's device, to which the reply to this inner header is addressed (the outer header names the hub).
        var msgProcessorUtils = new MsgProcessorUtils(_eventBoard);
        if (!msgProcessorUtils.AddPayloadToMessage(msgZALVEROMessageString, body, messageType, _msgUtils.GetNextMessageNumber()))
          {
          return false;
          }
        var msgToSwitch = msgProcessorUtils.AddHeader(msgZALVEROMessageString, ZalveroInterfaceSettingsStruct.ModuleIPAddress, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency);
        return msgToSwitch != null && QueueSwitchMessageOnQueue(msgToSwitch, ZalveroInterfaceSettingsStruct.MsgStartDelim, ZalveroInterfaceSettingsStruct.MsgEndDelim);
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessWebXMLMessage - Exception", ex.ToString(), TraceLevel.Error));
        return false;
        }
      }

    private void UpdateMessageStatus(string status)
      {
      _eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
      }  




    /// <summary>
    /// The out message is created before the try, so the caller receives an object even when
    /// filling it fails. Both routing agencies are routingAgency, and ipAddress is used for both
    /// IPAddressFrom and DeviceIDTo.
    /// </summary>
    private bool BuildSwitchMessageString(out MsgZALVEROMessageString msgZALVEROMessageString, string wksID, string routingAgency,
      string stateORI, string ipAddress)
      {
      var result = false;
      msgZALVEROMessageString = new MsgZALVEROMessageString();
      try
        {
        // "0" additional headers means no wrapped header, which StripXAHeader passes through
        // unchanged. Delivery flag and priority are sent as the integer text of their enum values.
        const string additionalHeaders = "0";
        string deliveryFlag = String.Format("{0}", (int) MessageDestType.DeviceDest);
        const string msgVersion = "2.1";
        string priority = String.Format("{0}", (int) MessagePriority.Low);
        string deviceIDTo = ipAddress;

        msgZALVEROMessageString.mhAdditionalHeaders = additionalHeaders;
        msgZALVEROMessageString.mhDeliveryFlag = deliveryFlag;
        msgZALVEROMessageString.mhZALVERORoutingAgencyFrom = routingAgency;
        msgZALVEROMessageString.mhZALVERORoutingAgencyTo = routingAgency;
        msgZALVEROMessageString.mhIPAddressFrom = ipAddress;
        msgZALVEROMessageString.mhDeviceIDTo = deviceIDTo;
        msgZALVEROMessageString.mhDeviceIDFrom = wksID;
        msgZALVEROMessageString.mhMSGVersion = msgVersion;
        msgZALVEROMessageString.mhPriority = priority;
        msgZALVEROMessageString.mhStateORIFrom = stateORI;
        //set the connection type
        msgZALVEROMessageString.mhIPConnectTypeLM = "M";
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this,
          new TraceWriteEventArgs("WebReceiveMsgProcessor", "BuildSwitchMessageString - Exception", ex.ToString(), TraceLevel.Error));
        result = true;
        }
      return result;
      }

    private bool QueueSwitchMessageOnQueue(MsgZALVEROMessageString msgZALVEROMessageString, string msgStartDelim, string msgEndDelim)
      {
      var result = true;
      try
        {
        // Returns false only when posting the switch event throws.
        _eventBoard.PostEvent(this, new SendMessageToZalveroSwitchEventArgs(msgZALVEROMessageString));
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this,
          new TraceWriteEventArgs("WebReceiveMsgProcessor", "QueueSwitchMessageOnQueue - Exception", ex.ToString(), TraceLevel.Error));
        result = false;
        }
      return result;
      }
    #endregion Public Methods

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

    #endregion

    #region Methods

    #region Private Methods

    /// <summary>
    /// Method to setup all Objects
    /// </summary>
    /// <returns></returns>
    private bool InitializeClass()
      {
      // Each step runs only if the one before it succeeded. GetInterfaceSettings needs
      // _zalveroInterfaceSettings from the step just before it and returns false when that field is
      // null.
      if (!SetupMsgUtils()) return false;
      if (!SetupZalveroMsgProcessor()) return false;
      if (!SetupZalveroInterfaceSettings()) return false;
      if (!GetInterfaceSettings()) return false;


      return true;
      }

    /// <summary>
    /// Method to Setup MsgUtils class
    /// </summary>
    /// <returns></returns>
    private bool SetupMsgUtils()
      {
      var result = true;
      try
        {
        _msgUtils = new MsgUtils(_utils, _eventBoard);
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "SetupMsgUtils - Exception", ex.ToString(), TraceLevel.Error));
        result = false;
        }
      return result;
      }

    /// <summary>
    /// Method to Setup the ZalveroInterfaceSettings
    /// </summary>
    /// <returns></returns>
    private bool SetupZalveroInterfaceSettings()
      {
      var result = true;
      try
        {
        _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils, _eventBoard);
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "SetupZalveroInterfaceSettings - Exception", ex.ToString(), TraceLevel.Error));
        result = false;
        }
      return result;
      }

    /// <summary>
    /// Method to GetInterfaceSetting need for Incoming Msgs
    /// </summary>
    /// <returns></returns>
    private bool GetInterfaceSettings()
      {
      var result = true;
      try
        {
        if (_zalveroInterfaceSettings != null)
          {
          // The XAToWeb settings go to the private field, not to the public
          // ZalveroInterfaceSettingsStruct property.
          _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.WorkStationTypeXAToWeb);
          var incomingSvrQueueList = new List<string> { _zalveroInterfaceSettingsStruct.MsgIntWKSServerID };
          }
        else
          {
          result = false;
          }
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "GetInterfaceSettings - Exception", ex.ToString(), TraceLevel.Error));
        result = false;
        }
      return result;
      }

    /// <summary>
    /// Method to Setup ZalveroMsgProcessor
    /// </summary>
    /// <returns></returns>
    private bool SetupZalveroMsgProcessor()
      {
      var result = true;
      try
        {
        _zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);
        }
      catch (Exception ex)
        {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "SetupZalveroMsgProcessor - Exception", ex.ToString(), TraceLevel.Error));
        result = false;
        }
      return result;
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

    /// <summary>
    /// Method to get the value of an XML element from the xml data
    /// </summary>
    /// <param name="xmlField"></param>
    /// <param name="xmlData"></param>
    /// <returns></returns>
    private string getXMLField(string xmlField, string xmlData)
      {
      // Matches only the first bare open tag and the first close tag; a tag with attributes is not
      // found. For field "A" and data "<A>xy</A>", the start moves from 0 to 3, the end is 5, and
      // the result is "xy". A missing tag or empty element gives "".
      var beginTag = xmlData.IndexOf("<" + xmlField + ">");
      var endTag = xmlData.IndexOf("</" + xmlField + ">");
      if (beginTag == -1 || endTag == -1)
        {
        return "";
        }
      beginTag += xmlField.Length + 2;
      return endTag > beginTag ? xmlData.Substring(beginTag, endTag - beginTag) : "";
      }

    #endregion Private Methods

    #endregion Methods
    }
  }
