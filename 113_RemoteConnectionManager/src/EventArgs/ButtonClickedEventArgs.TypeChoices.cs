/*
 * Describes a toolbar button click and the choices in effect when it happened: screen, toolbar,
 * input and output device types, connection, database table, parser and table types, and the
 * button pressed. Each property is a plain get and set over an enum field, so any unset property
 * keeps its enum default. That default is None for most of them but Empty for the two device
 * types.
 */
using System;

using RemoteConnectionManager.Enums;

namespace RemoteConnectionManager.EventArgs
{
   public delegate void ButtonClickedEventHandler(object sender, ButtonClickedEventArgs e);

   public partial class ButtonClickedEventArgs : System.EventArgs
   {
      #region Constructors

      private ScreenType screenType;
      private ToolbarType toolbarType;
      /// <summary>
      /// Input and output both use DeviceType but are kept in separate fields, so a screen can
      /// record a different device for each side.
      /// </summary>
      private DeviceType inputDeviceType;
	   private DeviceType outputDeviceType;
      private ConnectionType connectionType;
      private DatabaseTableType databaseTableType;
      private ParserType parserType;
	   private TableType tableType;
      private ButtonType buttonType;

      #endregion

      #region Properties

      public ScreenType ScreenType
      {
         get { return screenType; }
         set { screenType = value; }
      }

      public ToolbarType ToolbarType
      {
         get { return toolbarType; }
         set { toolbarType = value; }
      }

      public DeviceType InputDeviceType
      {
         get { return inputDeviceType; }
         set { inputDeviceType = value; }
      }

		public DeviceType OutputDeviceType
		{
			get { return outputDeviceType; }
			set { outputDeviceType = value; }
		}

		public ConnectionType ConnectionType
      {
         get { return connectionType; }
         set { connectionType = value; }
      }

      public DatabaseTableType DatabaseTableType
      {
         get { return databaseTableType; }
         set { databaseTableType = value; }
      }
      
      public ParserType ParserType
      {
         get { return parserType; }
         set { parserType = value; }
      }

		public TableType TableType
		{
			get { return tableType; }
			set { tableType = value; }
		}

		public ButtonType ButtonType
      {
         get { return buttonType; }
         set { buttonType = value; }
      }

      #endregion
   }
}
