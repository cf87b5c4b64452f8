using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.Messages;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using EventArgs = System.EventArgs;
using TraceLevel = System.Diagnostics.TraceLevel;
using TraceOnEventArgs = QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceOnEventArgs;
using TraceWriteEventArgs = QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.CrossAgency
  {
   
   internal partial class CrossAgencySendMsgProcessor : IEventBoardSubscriber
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
    public CrossAgencySendMsgProcessor(Utils utils, EventBoard eventBoard)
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
    /// Method to enqueue incoming zalveroMessage onto the web send queue to be sent to the client
    /// </summary>
    /// <param name="zalveroMessage"></param>
    /// <returns></returns>
    public bool ProcessSwitchToWebMessage(string zalveroMessage)
      {
      //get the data from the message
      //Create a new MsgZALVEROMessageString for the mDT
      var result = false;
      var msg = new MsgZALVEROMessageString {tRecBuffer = zalveroMessage};
      // Two strips in this order: first the cross-agency header, then the interface header of the
      // switch message inside it. Swapping or dropping one leaves the wrong headers on the message
      // being parsed.
      var msgProcessorUtils = new MsgProcessorUtils(_eventBoard);

      //Strip the XAHeader off (which has the internal switch message)
      var strippedXAMsg = msgProcessorUtils.StripHeader(msg);

      //Strip the 2.1 water ifaceheaders off for processing in mdt
      var msgZALVEROMessageString = msgProcessorUtils.StripHeader(strippedXAMsg);
      
      if (msgZALVEROMessageString == null)
        {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "ProcessSwitchToWebMessage", "Unable to process Zalvero Switch Message", TraceLevel.Error));
        return result;
        }
      // A type name that is neither an ZalveroMessageType name nor a number throws here and is not
      // caught in this method. Types with no case below return false.
      var messageType = (ZalveroMessageType) Enum.Parse(typeof (ZalveroMessageType), msgZALVEROMessageString.mhMsgType);
      switch (messageType)
        {
        case ZalveroMessageType.AddressedStatusListRequestMsg:
          result = ProcessSPLRToWeb(msgZALVEROMessageString);
          break;
        case ZalveroMessageType.AddressedStatusRequestMsg:
          result = ProcessSPDRToWeb(msgZALVEROMessageString);
          break;
        case ZalveroMessageType.StatusMsg:
          result = ProcessStatusMsgToWeb(msgZALVEROMessageString);
          break;
        case ZalveroMessageType.ErrorMsg:
          result = ProcessErrorMsgToWeb(msgZALVEROMessageString);
          break;

        }
      return result;
      }

    private bool ProcessStatusMsgToWeb(MsgZALVEROMessageString zalveroMessageString)
      {
      var result = false;
      // The status text is two levels in: the var portion of the status record, which is itself
      // the var portion of the switch message.
      var statusMessageBody = new MSGStatusString {tRecBuffer = zalveroMessageString.VarPortion};

      var statusMessage = new StatusMessage();
      statusMessage.Header.Credential = zalveroMessageString.mhLogOnID;
      statusMessage.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
      // The status and error paths differ only in the body parser and in StatusType, "INFO" here
      // versus "Error".
      statusMessage.Body.StatusType ="INFO";
      statusMessage.Body.Text = statusMessageBody.VarPortion;
      
      var responseMessageXmlString = SerializerHelper.SerializeXML(statusMessage, typeof(StatusMessage));


      //Post a Web Send Event
      _eventBoard.PostEvent(this, new WebSendEventArgs(responseMessageXmlString, zalveroMessageString.mhUnitID));

      return result;
      }

    private bool ProcessErrorMsgToWeb(MsgZALVEROMessageString zalveroMessageString)
      {
      var result = false;
      //Build a MSGErrorString from the incoming ZALVEROMessage
      var errorMessageBody = new MSGErrorString { tRecBuffer = zalveroMessageString.VarPortion };
      //We need to build a StatusMessage and pass it back for any errors as well
      var statusMessage = new StatusMessage();
      statusMessage.Header.Credential = zalveroMessageString.mhLogOnID;
      statusMessage.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
      statusMessage.Body.StatusType = "Error";
      statusMessage.Body.Text = errorMessageBody.VarPortion;

      // Posted with the same unit addressing as status messages.
      var errorMessageXmlString = SerializerHelper.SerializeXML(statusMessage, typeof(StatusMessage));

      //Post a Web Send Event
      _eventBoard.PostEvent(this, new WebSendEventArgs(errorMessageXmlString, zalveroMessageString.mhUnitID));

      return result;
      }

    /// <summary>
    /// A cross-agency simple person list reply (MSGMNXASReplyString) to the web client as a
    /// SimplePersonListReply: one person a line of VarPortion, its fields pipe-delimited as
    /// last name, first name, middle name, DOB, SSN, sex, address.
    /// </summary>
    private bool ProcessSPLRToWeb(MsgZALVEROMessageString zalveroMessageString)
      {
      var replyBody = new MSGMNXASReplyString {tRecBuffer = zalveroMessageString.VarPortion};
      var reply = new SimplePersonListReply {Credential = zalveroMessageString.mhLogOnID.Trim(), DeviceID = zalveroMessageString.mhDeviceIDTo.Trim(), MessageType = "SimplePersonListReply"};
      foreach (var line in replyBody.VarPortion.Split(new[] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries))
        {
        var fields = (line + "||||||").Split('|');
        reply.AddPerson(new SimplePersonListReplyItem {LastName = fields[0].Trim(), FirstName = fields[1].Trim(), MiddleName = fields[2].Trim(), DOB = fields[3].Trim(), SSN = fields[4].Trim(), Sex = fields[5].Trim(), Address = fields[6].Trim()});
        }

      _eventBoard.PostEvent(this, new WebSendEventArgs(reply.ToXML(), zalveroMessageString.mhUnitID));
      return true;
      }

    /// <summary>
    /// A cross-agency person detail reply (MSGMNXADReplyString) to the web client as a
    /// SimplePersonDetailReply carrying the reply's report text.
    /// </summary>
    private bool ProcessSPDRToWeb(MsgZALVEROMessageString zalveroMessageString)
      {
      var replyBody = new MSGMNXADReplyString {tRecBuffer = zalveroMessageString.VarPortion};
      var reply = new SimplePersonDetailReply {Credential = zalveroMessageString.mhLogOnID.Trim(), DeviceID = zalveroMessageString.mhDeviceIDTo.Trim(), MessageType = "SimplePersonDetailReply", UniqueID = replyBody.mrXARefID.Trim(), Report = replyBody.VarPortion};

      _eventBoard.PostEvent(this, new WebSendEventArgs(reply.ToXML(), zalveroMessageString.mhUnitID));
      return true;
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
      // Each step runs only if the one before it succeeded. GetInterfaceSettings returns false
      // when _zalveroInterfaceSettings was not created.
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
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "SetupMsgUtils - Exception", ex.ToString(), TraceLevel.Error));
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
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "SetupZalveroInterfaceSettings - Exception", ex.ToString(), TraceLevel.Error));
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
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "GetInterfaceSettings - Exception", ex.ToString(), TraceLevel.Error));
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
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "SetupZalveroMsgProcessor - Exception", ex.ToString(), TraceLevel.Error));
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


    #endregion Private Methods
    #endregion Methods
    }
  }
