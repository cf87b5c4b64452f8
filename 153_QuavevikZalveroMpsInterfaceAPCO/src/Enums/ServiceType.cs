/*
 * Lists four service kinds numbered 1 to 4, with NONE last.
 */
namespace Quavevik.Zalvero.Mps.Interface.APCO.Enums
{
	public enum ServiceType
	{
		EMD = 1,
		POLICE = 2,
		FIRE = 3,
		NONE = 4
	}
}
