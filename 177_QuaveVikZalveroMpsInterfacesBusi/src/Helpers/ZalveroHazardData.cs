/*
 * Holds one listed person for the hazard display: name, SSN, location text, town, one-letter
 * marker strings, that person's caution entries and an optional alternate title. The full
 * constructor stores values as given. The properties read and write fields with no checks, so any
 * field can be changed or set to null after creation.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Helpers
{			
	public class ZalveroHazardData
	{
        #region Class Level Objects
        private string	_LastName             = string.Empty;
		private string	_FirstName            = string.Empty;
		private string	_SSN                  = string.Empty;
        /// <summary>
        /// Holds either the apartment alone or a padded street number followed by the apartment in
        /// parentheses, depending on how HazardCheck searched.
        /// </summary>
        private string	_AptOrStreetNumber    = string.Empty;
		private string	_Town                 = string.Empty;
		/// <summary>
		/// Each marker field holds one letter when set and is empty otherwise. HazardCheck passes
		/// G, A, W, R and C into Gun, Arrest, Warrant, RestrainingOrder and Caution, in that order.
		/// </summary>
		private string	_Gun                  = string.Empty;
		private string	_Arrest               = string.Empty;
		private string	_Warrant              = string.Empty;
		private string	_RestrainingOrder     = string.Empty;
		private string	_Caution              = string.Empty;
        /// <summary>
        /// Null unless set by the full constructor or the property. HazardCheck always passes a
        /// list, which may be empty.
        /// </summary>
        private List<ZalveroNMSCautionData> _nmsCautionList;
        /// <summary>
        /// Filled from the SSN map's value on the person-list path, and empty from the address
        /// searches.
        /// </summary>
        private string _alternateListTitle = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every string empty and the caution list null.
        /// </summary>
        public ZalveroHazardData()
        {
            // let the properties do the talking
        }

        /// <summary>
        /// The caution list is stored as the same reference, so later changes to that list show
        /// through NmsCautionList.
        /// </summary>
        public ZalveroHazardData(string lastName, string firstName, string sSN, string aptOrStreetNumber,
                                string town, string gun, string arrest, string warrant, string restrainingOrder,
                                string caution, List<ZalveroNMSCautionData> nmsCautionList, string alternateListTitle = "")
        {

            _LastName = lastName;
            _FirstName = firstName;
            _SSN = sSN;
            _AptOrStreetNumber = aptOrStreetNumber;
            _Town = town;
            _Gun = gun;
            _Arrest = arrest;
            _Warrant = warrant;
            _RestrainingOrder = restrainingOrder;
            _Caution = caution;
            _nmsCautionList = nmsCautionList;
            _alternateListTitle = alternateListTitle;
        }
        #endregion

        #region Properties

        public string LastName
        {
            get{ return _LastName; }
            set{ _LastName = value; }
        }

        public string FirstName
        {
            get{ return _FirstName; }
            set{ _FirstName = value; }
        }

        public string SSN
        {
            get{ return _SSN; }
            set{ _SSN = value; }
        }

        public string AptOrStreetNumber
        {
            get{ return _AptOrStreetNumber; }
            set{ _AptOrStreetNumber = value; }
        }

        public string Town
        {
            get{ return _Town; }
            set{ _Town = value; }
        }
		
        public string Gun
        {
            get{ return _Gun; }
            set{ _Gun = value; }
        }

        public string Arrest
        {
            get{ return _Arrest; }
            set{ _Arrest = value; }
        }

        public string Warrant
        {
            get{ return _Warrant; }
            set{ _Warrant = value; }
        }

        public string RestrainingOrder
        {
            get{ return _RestrainingOrder; }
            set{ _RestrainingOrder = value; }
        }

        public string Caution
        {
            get{ return _Caution; }
            set{ _Caution = value; }
        }

        public string AlternateListTitle
        {
            get { return _alternateListTitle; }
            set { _alternateListTitle = value; }
        }

        public List<ZalveroNMSCautionData> NmsCautionList
        {
            get { return _nmsCautionList; }
            set { _nmsCautionList = value; }
        }

        #endregion





    }
}
