/*
 * Builds four space-separated phrases from one Vehicle, each starting with ModelYear and repeating
 * it after make, model and color. One and Four use the Text fields; Two and Three use the Code
 * fields; Three and Four reverse the make-model-color order. One ends with plate state then
 * number, Three with number then state, and Two and Four have no plate. ModelYear is a string, so
 * any non-empty value, including "0", is written. Empty fields are skipped and spaces go only
 * between values.
 */
using System.Text;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class ExactMatchEventVehicle
    {
        /// <summary>
        /// Stored as given; a null here throws NullReferenceException when any method is called.
        /// </summary>
        private Vehicle _Vehicle;

        public ExactMatchEventVehicle(Vehicle GenerateFrom)
        {
            _Vehicle = GenerateFrom;
        }

        /// <summary>
        /// Example: ModelYear "2015", MakeBrandText "Alpha", ModelText "Beta", ColorOverallText
        /// "Blue", PlateState "TX" and PlateNumber "ABC123" give "2015 Alpha Beta Blue 2015 TX
        /// ABC123". Without ModelYear the result is "Alpha Beta Blue TX ABC123".
        /// </summary>
        public string GenerateExactMatchVehicleOne()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Vehicle.ModelYear))
            {
                Result.Append(_Vehicle.ModelYear);
            }
            if (!string.IsNullOrEmpty(_Vehicle.MakeBrandText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.MakeBrandText);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ModelText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ModelText);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ColorOverallText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ColorOverallText);
            }
            // This uses the same test as the first block, so the year appears twice or not at all.
            if (!string.IsNullOrEmpty(_Vehicle.ModelYear))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ModelYear);
            }
            if (!string.IsNullOrEmpty(_Vehicle.PlateState))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.PlateState);
            }
            if (!string.IsNullOrEmpty(_Vehicle.PlateNumber))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.PlateNumber);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Code form of GenerateExactMatchVehicleOne, without plate fields. Example: ModelYear
        /// "2015", MakeBrandCode "AL", ModelCode "BE" and ColorOverallCode "BLU" give "2015 AL BE
        /// BLU 2015".
        /// </summary>
        public string GenerateExactMatchVehicleTwo()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Vehicle.ModelYear))
            {
                Result.Append(_Vehicle.ModelYear);
            }
            if (!string.IsNullOrEmpty(_Vehicle.MakeBrandCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.MakeBrandCode);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ModelCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ModelCode);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ColorOverallCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ColorOverallCode);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ModelYear))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ModelYear);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Codes in reversed order (color, model, make), then the plate with number before state.
        /// The previous example plus PlateNumber "ABC123" and PlateState "TX" gives "2015 BLU BE AL
        /// 2015 ABC123 TX".
        /// </summary>
        public string GenerateExactMatchVehicleThree()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Vehicle.ModelYear))
            {
                Result.Append(_Vehicle.ModelYear);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ColorOverallCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ColorOverallCode);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ModelCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ModelCode);
            }
            if (!string.IsNullOrEmpty(_Vehicle.MakeBrandCode))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.MakeBrandCode);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ModelYear))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ModelYear);
            }
            if (!string.IsNullOrEmpty(_Vehicle.PlateNumber))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.PlateNumber);
            }
            if (!string.IsNullOrEmpty(_Vehicle.PlateState))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.PlateState);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Text fields in reversed order with no plate: the GenerateExactMatchVehicleOne example
        /// gives "2015 Blue Beta Alpha 2015".
        /// </summary>
        public string GenerateExactMatchVehicleFour()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_Vehicle.ModelYear))
            {
                Result.Append(_Vehicle.ModelYear);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ColorOverallText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ColorOverallText);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ModelText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ModelText);
            }
            if (!string.IsNullOrEmpty(_Vehicle.MakeBrandText))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.MakeBrandText);
            }
            if (!string.IsNullOrEmpty(_Vehicle.ModelYear))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_Vehicle.ModelYear);
            }

            return Result.ToString();
        }
    }
}
