/*
 * ScarMarkTattooMO is a code/description pair that also records which ScarMarkTattooMOType list
 * its code belongs to, so codes from different kinds can be kept in one collection.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.DataObjects
{
    [Serializable]
    public class ScarMarkTattooMO : GenericCodeDescription
    {
        public ScarMarkTattooMOType CodeType
        {
            get { return _codeType; }
            set { _codeType = value; }
        }

        private ScarMarkTattooMOType _codeType;

        public ScarMarkTattooMO() {}

        /// <summary>
        /// Writes Code and Description through the inherited properties of GenericCodeDescription
        /// and stores the type in its own field. The parameterless constructor leaves CodeType at
        /// the enum's default value.
        /// </summary>
        public ScarMarkTattooMO(ScarMarkTattooMOType codeType, string code, string description)
        {
            _codeType = codeType;
            Code = code;
            Description = description;
        }
    }
}
