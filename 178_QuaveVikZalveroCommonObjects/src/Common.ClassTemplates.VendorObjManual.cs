using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Defines Record Layout for the Vendor object.<para/>
	/// 
	/// Property Types:<para/>
	/// [Fixed] Property belongs to the fixed length portion of Vendor object<para/>
	/// [Conditional] Property belongs to the conditional length portion of Vendor object<para/>
	/// [Variable] Property belongs to the optional variable portion (based on client needs)<para/>
	/// 
	/// Property Length: (Length Only, not actual positions)<para/>
	/// The length of Vendor property as defined in the documentation<para/>
	/// {Length Only}<para/>
	/// A length has not been designated for this Vendor property in the documentation<para/>
	/// <para/>
	/// Byte Position:<para/>
	/// The first byte position of Vendor property as defined in the documentation<para/>
	/// {Position Only}<para/>
	/// Position has not been designated for this return code in the documentation<para/>
	/// </summary>
	public partial class Vendor : IDisposable, IZalveroCommonObject
	{
		#region Private / Local Variables

		private bool _disposed = false;
        /// <summary>
        /// This is off by default, so the setters pad values to full field width until
        /// AutoTrimFields is set.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// This is parse and build state kept between calls. Each tRecBuffer access resets the part
        /// it uses before starting.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// This holds the 1-based position of the next field, or 0 or -1 when no parse is in
        /// progress.
        /// </summary>
        private short _nextStartField = 0;
        private string _recordToBuild = string.Empty;
		#endregion Private / Local Variables
	}
}
