/*
 * Extends CrashProperty with fields for seized drugs: drug type, measure, field test result, lab
 * number, analysis, final disposition, seizure location, location count and a nullable drug ID.
 * All members are plain get/set pairs with no validation, and the strings start null.
 */
using System;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    [Serializable]
    public class CrashPropertyDrug : CrashProperty
    {
        private string _typeOfDrug;
        private string _typeOfMeasure;
        private string _fieldTestPositiveNegative;
        private string _labNum;
        private string _analysis;
        private string _finalDispGiven;        
        /// <summary>
        /// Nullable, so null means no ID has been assigned and HasValue tests for one. Guid.Empty
        /// here would be a distinct value that has been set, unlike the inherited PropertyGUID,
        /// which defaults to it.
        /// </summary>
        private Guid? _drugID;
        private string _seizureLocation;
        /// <summary>
        /// A count held as text with no numeric parsing, so "two" and "2" are both accepted.
        /// </summary>
        private string _numberOfLocations;

        public string TypeOfDrug 
        { 
            get 
            { return _typeOfDrug; }
            set 
            { _typeOfDrug = value; }
        }

        public string TypeOfMeasure 
        {
            get 
            { return _typeOfMeasure; }
            set 
            { _typeOfMeasure = value; }
        }

        public string FieldTestPositiveNegative 
        { 
            get 
            { return _fieldTestPositiveNegative; }
            set 
            { _fieldTestPositiveNegative = value; }
        }

        public string LabNum 
        {
            get 
            { return _labNum; }
            set 
            { _labNum = value; }
        }

        public string Analysis 
        {
            get 
            { return _analysis; }
            set 
            { _analysis = value; }
        }
        
        public string FinalDispGiven 
        {
            get 
            { return _finalDispGiven; }
            set 
            { _finalDispGiven = value; }
        }

        public Guid? DrugID
        {
            get 
            { return _drugID; }
            set 
            { _drugID = value; }
        }

        public string SeizureLocation 
        {
            get 
            { return _seizureLocation; }
            set 
            { _seizureLocation = value; }
        }

        public string NumberOfLocations 
        {
            get 
            { return _numberOfLocations; }
            set 
            { _numberOfLocations = value;}
        }
    }
}
