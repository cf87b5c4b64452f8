/*
 * Lets each screen report its menu group, menu item and screen type, track whether it is active,
 * and supply its paths.
 */
using RemoteConnectionManager.Helpers;
using RemoteConnectionManager.Enums;

namespace RemoteConnectionManager.Screens.Interfaces
{
	/// <summary>
	/// Interface to set per-form properties
	/// </summary>
	interface IScreen
	{
		MenuGroup MenuGroup { get; }

		MenuItem MenuItem { get; }

		ScreenType ScreenType { get; }

		bool IsActiveScreen { get; set; }

		PathManager GetPaths();
	}
}
