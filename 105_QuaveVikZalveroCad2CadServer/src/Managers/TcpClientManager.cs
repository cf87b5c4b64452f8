using System;
using System.Diagnostics;
using System.Globalization;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.TcpClient;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Managers
{
  /// <summary>
  /// Bridges chat text between the packet managers and a TCP connection on the local machine. When
  /// Cad2CadUseInternalChat is off, no client is created and StartUp, Shutdown and chat forwarding
  /// do nothing.
  /// </summary>
  public class TcpClientManager
  {
    #region Fields (18) 

    TraceSource _tcpTraceLogSource;
    TraceSource _tcpErrorLogSource;

    bool _isDebug = false;
    bool _useInternalChat = false;
    
    CadPacketManagerInbound _cadPacketManagerInbound;
    CadPacketManagerOutbound _cadPacketManagerOutbound;
    XMLHelper xMLHelper;

    TcpClient _tcpClient;
    
    Api _modelApi;

    #endregion Fields 

    #region Constructors (1) 

    public TcpClientManager(CadPacketManagerInbound cadPacketManagerInbound,
                            CadPacketManagerOutbound cadPacketManagerOutbound,
                            Api modelApi)
    {
      // Setup trace listener
      _tcpTraceLogSource = new TraceSource("TcpTraceLogSource", SourceLevels.All);
      // Setup error listener
      _tcpErrorLogSource = new TraceSource("TcpErrorLogSource", SourceLevels.All);
      
      _modelApi = modelApi;
      // Get system settings
      if (String.IsNullOrEmpty(_modelApi.SystemSettings.Cad2CadUseInternalChat.Value))
      {
        _useInternalChat = false;
      }
      else
      {
        // A non-empty value must be a boolean string such as "true" or "False"; anything else
        // makes Convert.ToBoolean throw, and the constructor fails.
        _useInternalChat = Convert.ToBoolean(_modelApi.SystemSettings.Cad2CadUseInternalChat.Value);
      }
      // Get debug setting
      if (String.IsNullOrEmpty(_modelApi.SystemSettings.IsDebugInternalChat.Value))
      {
        _isDebug = false;
      }
      else
      {
        _isDebug = Convert.ToBoolean(_modelApi.SystemSettings.IsDebugInternalChat.Value);
      }

      // create packet manager
      _cadPacketManagerInbound = cadPacketManagerInbound;
      // Subscribed whether or not internal chat is enabled; without a client the handler ignores
      // every message.
      _cadPacketManagerInbound.PropertyChanged += OnCadPacketManagerInboundPropertyChanged;
      _cadPacketManagerOutbound = cadPacketManagerOutbound;
      // create xml helper
      xMLHelper = new XMLHelper();

      // check if we are to use internal chat
      if (_useInternalChat)
      {
        // this is the client tcp connection that you use to send Cad to Cad messsages to
        SetupTcpClient();
      }
    }

    #endregion Constructors 

    #region Methods (8) 

    // Private Methods (5) 

    /// <summary>
    /// This is the message that we get from our chat mini console built into an application
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnCadPacketManagerInboundPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "ChatMessage")
      {
        if (_tcpClient != null && _tcpClient.IsConnected)
        {
          // Outgoing chat is wrapped in the StartOfText and EndOfText framing. A message that
          // arrives while not connected is dropped, not queued.
          _tcpClient.Send(_tcpClient.StartOfText + _cadPacketManagerInbound.ChatMessage + _tcpClient.EndOfText);
        }
      }
    }

    /// <summary>
    /// This is the tcpclient property changed event handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void OnTcpClientPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      try
      {
        // Only ReceivedPacket is acted on; the other property names are listed and ignored.
        // Exceptions are logged here so they do not reach the client that raised the event.
        switch (e.PropertyName)
        {
          case "SentPacket":
            break;
          case "SessionID":
            break;
          case "ReceivedPacket":
            ProcessChatMessageFromSwitch(_tcpClient.ReceivedPacket);
            break;
          case "CommunicationState":
            break;
          case "Error":
            break;
        }
      }
      catch (Exception ex)
      {
        _tcpErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);
      }
    }
    
    /// <summary>
    /// This processes all chat messages that we receive through our com port from the switch
    /// </summary>
    /// <param name="message"></param>
    private void ProcessChatMessageFromSwitch(String message)
    {
      try
      {
        // Both characters must be present before any are stripped. They are the same characters
        // SetupTcpClient assigns as StartOfText and EndOfText, and Replace removes every
        // occurrence. Text that contains only one of them passes through unchanged.
        if (message.Contains(System.Convert.ToString((char)int.Parse("02", NumberStyles.AllowHexSpecifier))) &&
            message.Contains(System.Convert.ToString((char)int.Parse("03", NumberStyles.AllowHexSpecifier))))
        {
          message = message.Replace(Convert.ToString((char)int.Parse("02", NumberStyles.AllowHexSpecifier)), "");
          message = message.Replace(Convert.ToString((char)int.Parse("03", NumberStyles.AllowHexSpecifier)), "");
        }
        _cadPacketManagerOutbound._transformManager.DoTransformChat(message, "0", "None", "", "Zalvero", "", "", "Zalvero", "", "", "", "", "", "");
      }
      catch (Exception ex)
      {
        _tcpErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);        
      }
    }

    /// <summary>
    /// This sets up the tcpClient connection to the switch that we establish
    /// </summary>
    private void SetupTcpClient()
    {
      try
      {
        // If construction fails, _tcpClient stays null and chat stays off for this instance. The
        // failure is only logged.
        _tcpClient = new TcpClient(DataFormatType.ASCII, _modelApi);
        _tcpClient.PropertyChanged += OnTcpClientPropertyChanged;
        // These framing values must match the characters stripped in ProcessChatMessageFromSwitch.
        _tcpClient.StartOfText = Convert.ToString((char)int.Parse("02", NumberStyles.AllowHexSpecifier));
        _tcpClient.EndOfText = Convert.ToString((char)int.Parse("03", NumberStyles.AllowHexSpecifier));
      }
      catch (Exception ex)
      {
        _tcpErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);                        
      }
    }

    // Public Methods (3) 

    /// <summary>
    /// This initalies the connection to the switch, if it is enabled in the config file
    /// </summary>
    public void StartUp()
    {
      try
      {
        if (_tcpClient != null)
        {
          if (_tcpClient.IsConnected)
          {
            // An open connection is dropped first, so calling StartUp again reconnects.
            _tcpClient.Disconnect(false);
          }
          // The address and port are fixed here and are not read from settings.
          _tcpClient.ConnectByIPAddress("127.0.0.1", 8995);
        }
      }
      catch (Exception ex)
      {
        _tcpErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);                        
      }
    }

    /// <summary>
    /// This gracefully ends the connection to the switch, if it is enabled in the config file
    /// </summary>
    public void Shutdown()
    {
      try
      {
        if (_tcpClient != null && _tcpClient.IsConnected)
        {
          _tcpClient.Disconnect(false);
        }
      }
      catch (Exception ex)
      {
        _tcpErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);                
      }
    }

    #endregion Methods 
  }
}
