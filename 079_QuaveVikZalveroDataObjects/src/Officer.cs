/*
 * Extends Person with officer fields: an id, a type, a sequence within that type, a badge number,
 * a rank, a list of external ids and a list of signature strings. Disposal and every inherited
 * field come from Person. Person's constructor runs before this one, so an Officer already has
 * Person's lists and address objects when this constructor starts.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.DataObjects
{
    [Serializable]
    public class Officer : Person
    {
        private string _officerId;
        private OfficerType _officerType;
        private string _officerSequenceForType;
        private string _officerBadgeNumber;
        private string _officerRank;
        private List<OfficerExternalId> _officerExternalIDs;
        private List<string> _officerSignatures;

        /// <summary>
        /// Defaults the type to OfficerType.Primary and creates both lists empty. The officer
        /// string fields stay null until set, unlike Person's strings, which start as string.Empty.
        /// </summary>
        public Officer()
        {
            _officerType = OfficerType.Primary;
            _officerExternalIDs = new List<OfficerExternalId>();
            _officerSignatures = new List<string>();
        }

        public string OfficerId
        {
            get { return _officerId; }
            set { _officerId = value; }
        }

        public OfficerType OfficerType
        {
            get { return _officerType; }
            set { _officerType = value; }
        }

        public string OfficerSequenceForType
        {
            get { return _officerSequenceForType; }
            set { _officerSequenceForType = value; }
        }

        public string OfficerBadgeNumber
        {
            get { return _officerBadgeNumber; }
            set { _officerBadgeNumber = value; }
        }

        public string OfficerRank
        {
            get { return _officerRank; }
            set { _officerRank = value; }
        }

        /// <summary>
        /// Both list setters accept null, so code reading OfficerExternalIDs or OfficerSignatures
        /// after an assignment cannot assume it gets a list back.
        /// </summary>
        public List<OfficerExternalId> OfficerExternalIDs
        {
            get { return _officerExternalIDs; }
            set { _officerExternalIDs = value; }
        }

        public List<string> OfficerSignatures
        {
            get { return _officerSignatures; }
            set { _officerSignatures = value; }
        }
    }
}
