using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Holds the open file and the status of the latest operation. Derived classes store each
	/// result in _btrStatus, so RecordWasLocked and later saves read whatever the last call left.
	/// </summary>
	public partial class _BaseDALC
	{
		//--------------------------------------------------
		// Protected section
		//--------------------------------------------------

		//--------------------------------------------------
		// Variables
		//--------------------------------------------------
		protected BtrStatus				_btrStatus	= BtrStatus.NotYetSet;

		//--------------------------------------------------
		// End of protected section
		//--------------------------------------------------
	}
}
