/*
 * Translates between EntityType values, the "#" tags DBHelper stores and compares as a CADEXLNK
 * link's entity type, and one-letter codes. GetEntityValueFromEnum produces the tag.
 * GetDBValueFromEntityValue and GetDBValueFromEntityEnum reduce a tag or an enum to a letter, and
 * GetEnumfromDBValue turns a letter back into an enum. The letter mapping loses detail: vehicle
 * owner, vehicle operator and involved party all become "I", and "I" reads back as InvolvedParty.
 * A value without a case yields an empty string or EntityType.None.
 */
namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    public static class EntityHelper
    {
        #region Private Fields

        /// <summary>
        /// Tags for non-API entity links. All begin with "#", which keeps them apart from the "@"
        /// plus api values DBHelper builds for API links.
        /// </summary>
        private const string _vehicleOperator = "#VOP";
        private const string _vehicleOwner = "#VOW";
        private const string _vehicle = "#VEH";
        private const string _involvedParty = "#I";
        private const string _callParty = "#C";
        private const string _bothCallerAndInvolved = "#B";        
        private const string _witness = "#W";
        private const string _victim = "#V";


        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Gets the entity value from enum.
        /// </summary>
        /// <param name="forEntityType">For type of the entity.</param>
        /// <returns></returns>
        public static string GetEntityValueFromEnum(EntityType forEntityType)
        {
            // Stays empty for enum values with no case, such as Call, API and None. DBHelper then
            // stores or compares an empty EntityType for them.
            string entityValue = string.Empty;
            switch (forEntityType)
            {
                case EntityType.VehicleOperator:
                    {
                        entityValue = _vehicleOperator;
                        break;
                    }
                case EntityType.VehicleOwner:
                    {
                        entityValue = _vehicleOwner;
                        break;
                    }
                case EntityType.Vehicle:
                    {
                        // Only this method maps #VEH; neither letter-code method has a case for
                        // Vehicle or its tag.
                        entityValue = _vehicle;
                        break;
                    }
                case EntityType.CallParty:
                    {
                        entityValue = _callParty;
                        break;
                    }
                case EntityType.InvolvedParty:
                    {
                        entityValue = _involvedParty;
                        break;
                    }
                case EntityType.BothCallerAndInvolved:
                    {
                        entityValue = _bothCallerAndInvolved;
                        break;                    
                    }
                case EntityType.Witness:
                    {
                        entityValue = _witness;
                        break;
                    }
                case EntityType.Victim:
                    {
                        entityValue = _victim;
                        break;
                    }
            }

            return entityValue;
        }

        public static string GetDBValueFromEntityValue(string entityDescription)
        {
            string dbValue = string.Empty;
            // Matches the exact tag and is case-sensitive. "#C" gives "C", while "#c" or "#VEH"
            // gives an empty string.
            switch (entityDescription)
            {
                case _callParty:
                    {
                        dbValue = "C";
                        break;
                    }
                case _involvedParty:
                // Owner and operator fall into "I" alongside an involved party. Converting back
                // with GetEnumfromDBValue therefore gives InvolvedParty, not the original type.
                case _vehicleOwner:
                case _vehicleOperator:
                    {
                        dbValue = "I";
                        break;
                    }
                case _bothCallerAndInvolved:
                    {
                        dbValue = "B";
                        break;
                    }
                case _witness:
                    {
                        dbValue = "W";
                        break;
                    }
                case _victim:
                    {
                        dbValue = "V";
                        break;
                    }
            }

            return dbValue;
        }

        public static EntityType GetEnumfromDBValue(string dbValue)
        {
            // Any input other than the five letters, including an empty string or a lower-case
            // letter, returns None.
            EntityType entityType = EntityType.None;
            switch (dbValue)
            {
                case "C":
                    {
                        entityType = EntityType.CallParty;
                        break;
                    }
                case "I":
                    {
                        entityType = EntityType.InvolvedParty;
                        break;
                    }
                case "B":
                    {
                        entityType = EntityType.BothCallerAndInvolved;
                        break;
                    }
                case "W":
                    {
                        entityType = EntityType.Witness;
                        break;
                    }
                case "V":
                    {
                        entityType = EntityType.Victim;
                        break;
                    }                
            }

            return entityType;
        }

        public static string GetDBValueFromEntityEnum(EntityType entitytype)
        {
            // Gives the same letters as GetDBValueFromEntityValue, but starts from the enum.
            // Vehicle and any unlisted value return an empty string.
            string dbValue = string.Empty;
            switch (entitytype)
            {
                case EntityType.VehicleOperator:
                case EntityType.VehicleOwner:
                    {
                        dbValue = "I";
                        break;
                    }
                case EntityType.CallParty:
                    {
                        dbValue = "C";
                        break;
                    }
                case EntityType.InvolvedParty:
                    {
                        dbValue = "I";
                        break;
                    }
                case EntityType.BothCallerAndInvolved:
                    {
                        dbValue = "B";
                        break;
                    }
                case EntityType.Witness:
                    {
                        dbValue = "W";
                        break;
                    }
                case EntityType.Victim:
                    {
                        dbValue = "V";
                        break;
                    }
                // API has its own case, but it leaves the result empty, the same as an unlisted
                // value.
                case EntityType.API:
                    {
                        break;
                    }

            }

            return dbValue;
        }


        #endregion Public Methods
    }
}
