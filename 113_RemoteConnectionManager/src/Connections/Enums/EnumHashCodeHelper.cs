/*
 * Declares the fixed choice lists used across the program: trace filtering and display modes,
 * alternate parsing, and the menu, screen, button, device, parser, database, table, connection and
 * toolbar choices. Every member carries a System.ComponentModel.Description attribute that holds
 * its display text, and that text differs from the member name in several places, such as ViewMenu
 * shown as "Manage". Values are implicit and numbered from zero in declaration order, so the
 * default of each enum is its first member. Enum.ToString() still returns the member name, so
 * showing the description means reading the attribute by reflection.
 */
namespace RemoteConnectionManager.Connections.Enums
{
   #region Various Enums

   /// <summary>
   /// Direction filter for trace output. All is value 0, so it is what a field of this type holds
   /// when it is never assigned, as in DisplayDataEventArgs.
   /// </summary>
   public enum TraceOptionType
   {
      [System.ComponentModel.Description("All")]
      All,

      [System.ComponentModel.Description("Incoming")]
      Incoming,

      [System.ComponentModel.Description("Outgoing")]
      Outgoing,

      [System.ComponentModel.Description("Original")]
      Original
   }

   /// <summary>
   /// Severity filter for trace output, where Database sits between Information and Original.
   /// Because values follow position, inserting a member shifts every later integer; as declared,
   /// Original is 6.
   /// </summary>
   public enum TraceLevelType
   {
      [System.ComponentModel.Description("All")]
      All,

      [System.ComponentModel.Description("Critical")]
      Critical,

      [System.ComponentModel.Description("Error")]
      Error,

      [System.ComponentModel.Description("Warning")]
      Warning,

      [System.ComponentModel.Description("Information")]
      Information,

	   [System.ComponentModel.Description("Database")]
		Database,

	   [System.ComponentModel.Description("Original")]
      Original
   }
    
	/// <summary>
	/// Has only two members and no None, so an unset field of this type reads as ViewAscii.
	/// </summary>
	public enum TraceFormatType
	{
		[System.ComponentModel.Description("ViewAscii")]
		ViewAscii,

		[System.ComponentModel.Description("ViewHex")]
		ViewHex
	}


	/// <summary>
	/// An unset field of this type reads as Parsed, which is value 0.
	/// </summary>
	public enum MessageFormatType
	{
		[System.ComponentModel.Description("Parsed")]
		Parsed,

		[System.ComponentModel.Description("Raw")]
		Raw,

		[System.ComponentModel.Description("Original")]
		Original
	}


	#endregion
}

namespace RemoteConnectionManager.Connections.Manager
{
	/// <summary>
	/// Declared in the Connections.Manager namespace rather than beside the other connection enums,
	/// so code that uses it must import that namespace.
	/// </summary>
	public enum AlternateParsingType
	{
		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("StreetNumberOrTenDigitCellTower")]
		StreetNumberOrTenDigitCellTower
	}
}

namespace RemoteConnectionManager.Enums
{
	#region Various Enums

	/// <summary>
	/// Top-level menu groups. Names and descriptions do not always match: ViewMenu is described as
	/// "Manage" and NewMenu as "New".
	/// </summary>
	public enum MenuGroup
	{
		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("New")]
		NewMenu,

		[System.ComponentModel.Description("Edit")]
		EditMenu,

		[System.ComponentModel.Description("Manage")]
		ViewMenu,

		[System.ComponentModel.Description("Trace")]
		TraceMenu,

		[System.ComponentModel.Description("Simulator")]
		SimulatorMenu,

		[System.ComponentModel.Description("Help")]
		HelpMenu,

		[System.ComponentModel.Description("About")]
		AboutMenu,
	}

	/// <summary>
	/// Individual menu entries, each described by the sentence shown for it;
	/// StartStopConnectionGroup, for example, carries "Manage connection groups".
	/// </summary>
	public enum MenuItem
	{
		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("Manage connection groups")]
		StartStopConnectionGroup,

		[System.ComponentModel.Description("Manage connection tracing")]
		ConnectionGroupTracer,

		[System.ComponentModel.Description("Create a new connection group")]
		NewConnectionGroup,

		[System.ComponentModel.Description("Create a new parser")]
		NewParser,

		[System.ComponentModel.Description("Create a new database map")]
		NewDatabaseMap,

		[System.ComponentModel.Description("Create a new forwarding table")]
		NewTable,

		[System.ComponentModel.Description("Edit an existing connection group")]
		EditConnectionGroup,

		[System.ComponentModel.Description("Edit an existing parser")]
		EditParser,

		[System.ComponentModel.Description("Edit an existing database map")]
		EditDatabaseMap,

		[System.ComponentModel.Description("Edit an existing forwarding table")]
		EditTable,

		[System.ComponentModel.Description("Application tracer")]
		ViewTracer,

		[System.ComponentModel.Description("View simulator")]
		ViewSimulator,

		[System.ComponentModel.Description("View help")]
		ViewHelp,

		[System.ComponentModel.Description("View about")]
		ViewAbout,
	}

	/// <summary>
	/// Screens of the setup flows. ConnectionAutoStart is described as "Connection Group
	/// AutoStart", and None is value 0, so an unset screen reads as None.
	/// </summary>
	public enum ScreenType
	{
		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("Connection ID")]
		ConnectionID,

		[System.ComponentModel.Description("Input Device ID")]
		InputDeviceID,

		[System.ComponentModel.Description("Configure Input Device")]
		ConfigureInputDevice,

		[System.ComponentModel.Description("Use Parser")]
		UseParser,

		[System.ComponentModel.Description("Use Database")]
		UseDatabase,

		[System.ComponentModel.Description("Use Output Device")]
		UseOutputDevice,

		[System.ComponentModel.Description("Output Device ID")]
		OutputDeviceID,

		[System.ComponentModel.Description("Configure Output Device")]
		ConfigureOutputDevice,

		[System.ComponentModel.Description("Save and Exit")]
		SaveAndExit,

		[System.ComponentModel.Description("Parser ID")]
		ParserID,

		[System.ComponentModel.Description("Configure Parser")]
		ConfigureParser,

		[System.ComponentModel.Description("Table ID")]
		TableID,

		[System.ComponentModel.Description("Configure Table")]
		ConfigureTable,

		[System.ComponentModel.Description("Database Map ID")]
		DatabaseMapID,

		[System.ComponentModel.Description("Configure Database Map")]
		ConfigureDatabaseMap,

		[System.ComponentModel.Description("Connection Group AutoStart")]
		ConnectionAutoStart,

		[System.ComponentModel.Description("View Tracer")]
		ViewTracer,

		[System.ComponentModel.Description("View Simulator")]
		ViewSimulator,

		[System.ComponentModel.Description("View Help")]
		ViewHelp,

		[System.ComponentModel.Description("View About")]
		ViewAbout,
	}

	/// <summary>
	/// Toolbar buttons. The descriptions hold the caption text, including the angle brackets of
	/// "&lt; Back" and "Continue &gt;".
	/// </summary>
	public enum ButtonType
	{
		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("< Back")]
		DoBack,

		[System.ComponentModel.Description("Use AutoSpawn Default Values")]
		DoDefaults,

		[System.ComponentModel.Description("Continue >")]
		DoContinue,

		[System.ComponentModel.Description("Save And Exit")]
		DoSaveExit,

		[System.ComponentModel.Description("Exit")]
		DoExit,

		[System.ComponentModel.Description("Add Item")]
		DoAdd,

		[System.ComponentModel.Description("Remove Item")]
		DoRemove,
	}

	/// <summary>
	/// Empty is value 0 and None is value 1, so an unset DeviceType reads as Empty, not None. A
	/// test for None alone does not match that default.
	/// </summary>
	public enum DeviceType
	{
		[System.ComponentModel.Description("Empty")]
		Empty,

		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("ExtSerialPort")]
		ExtSerialPort,

		[System.ComponentModel.Description("ExtClientSocket")]
		ExtClientSocket,

		[System.ComponentModel.Description("ExtServerSocket")]
		ExtServerSocket,
	}

	public enum ParserType
	{
		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("E911Parser")]
		E911Parser,
	}

	public enum DatabaseTableType
	{
		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("E911Record")]
		E911Record,

		[System.ComponentModel.Description("E911CallRecord")]
		E911CallRecord,

		[System.ComponentModel.Description("SQL")]
		SQL,

		[System.ComponentModel.Description("InformCADCallRecord")]
		InformCADCallRecord,
	}

	public enum TableType
	{
		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("ESN")]
		ESN,

		[System.ComponentModel.Description("APU")]
		APU,
	}

	public enum ConnectionType
	{
		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("E911Connection")]
		E911Connection,
	}

	/// <summary>
	/// Toolbar layouts named after the buttons they hold. Their descriptions are sentences such as
	/// "Creates back toolbar" rather than captions.
	/// </summary>
	public enum ToolbarType
	{
		[System.ComponentModel.Description("None")]
		None,

		[System.ComponentModel.Description("Creates continue toolbar")]
		ContinueToolbar,

		[System.ComponentModel.Description("Creates back toolbar")]
		BackToolbar,

		[System.ComponentModel.Description("Creates back continue toolbar")]
		BackContinueToolbar,

		[System.ComponentModel.Description("Creates back set defaults continue toolbar")]
		BackDefaultsContinueToolbar,

		[System.ComponentModel.Description("Creates add remove toolbar")]
		AddRemoveToolbar,

		[System.ComponentModel.Description("Creates save exit toolbar")]
		SaveExitToolbar,

		[System.ComponentModel.Description("Creates save toolbar")]
		SaveToolbar,

		[System.ComponentModel.Description("Creates exit toolbar")]
		ExitToolbar,

		[System.ComponentModel.Description("Creates back add/remove continue toolbar")]
		BackAddRemoveContinueToolbar
	}

	#endregion
}
