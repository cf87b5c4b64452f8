/*
 * Builds two space-separated phrases from one InvolvedVehicle. Both methods append, in a fixed
 * order, only the fields that are present: VehicleMakeYear when set and above zero, and strings
 * when non-null and non-empty. A space goes in only when text already exists, so an empty vehicle
 * yields "". Each places the year first and again after the colors. They differ in the order of
 * make and model and in the order of plate state and plate number.
 */
using System.Linq;
using System.Text;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class ExactMatchCADVehicle
    {
        /// <summary>
        /// Stored as given with no null check; a null here throws NullReferenceException when
        /// either method is called.
        /// </summary>
        private InvolvedVehicle _InvolvedVehicle;

        public ExactMatchCADVehicle(InvolvedVehicle GenerateFrom)
        {
            _InvolvedVehicle = GenerateFrom;
        }

        /// <summary>
        /// Order: year, make, model, color 1, color 2, year, plate state, plate number. Example:
        /// year 2015, make "Alpha", model "Beta", colors "Blue" and "White", state "TX" and plate
        /// "ABC123" give "2015 Alpha Beta Blue White 2015 TX ABC123".
        /// </summary>
        public string GenerateExactMatchVehicleOne()
        {
            StringBuilder Result = new StringBuilder();

            // The year counts only when it is set and above zero, so 0 is treated as missing. The
            // same test on the later year block keeps both copies present or both absent.
            if (_InvolvedVehicle.VehicleMakeYear != null && _InvolvedVehicle.VehicleMakeYear > 0)
            {
                Result.Append(_InvolvedVehicle.VehicleMakeYear.ToString());
            }

            if(!string.IsNullOrEmpty(_InvolvedVehicle.VehicleMake))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.VehicleMake);
            }

            if (!string.IsNullOrEmpty(_InvolvedVehicle.VehicleModel))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.VehicleModel);
            }

            if (!string.IsNullOrEmpty(_InvolvedVehicle.VehicleColor1))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.VehicleColor1);
            }

            if (!string.IsNullOrEmpty(_InvolvedVehicle.VehicleColor2))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.VehicleColor2);
            }

            if (_InvolvedVehicle.VehicleMakeYear != null && _InvolvedVehicle.VehicleMakeYear > 0)
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.VehicleMakeYear.ToString());
            }

                        // Here plate state comes before plate number; GenerateExactMatchVehicleTwo
                        // uses the opposite order.
                        if (!string.IsNullOrEmpty(_InvolvedVehicle.LicensePlateState))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.LicensePlateState);
            }

            if (!string.IsNullOrEmpty(_InvolvedVehicle.LicensePlateNumber))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.LicensePlateNumber);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Swaps make and model and puts the plate number before the state: the
        /// GenerateExactMatchVehicleOne example gives "2015 Beta Alpha Blue White 2015 ABC123 TX".
        /// </summary>
        public string GenerateExactMatchVehicleTwo()
        {
            StringBuilder Result = new StringBuilder();

            if (_InvolvedVehicle.VehicleMakeYear != null && _InvolvedVehicle.VehicleMakeYear > 0)
            {
                Result.Append(_InvolvedVehicle.VehicleMakeYear.ToString());
            }

            if (!string.IsNullOrEmpty(_InvolvedVehicle.VehicleModel))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.VehicleModel);
            }

            if (!string.IsNullOrEmpty(_InvolvedVehicle.VehicleMake))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.VehicleMake);
            }

            if (!string.IsNullOrEmpty(_InvolvedVehicle.VehicleColor1))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.VehicleColor1);
            }

            if (!string.IsNullOrEmpty(_InvolvedVehicle.VehicleColor2))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.VehicleColor2);
            }

            if (_InvolvedVehicle.VehicleMakeYear != null && _InvolvedVehicle.VehicleMakeYear > 0)
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.VehicleMakeYear.ToString());
            }

            if (!string.IsNullOrEmpty(_InvolvedVehicle.LicensePlateNumber))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.LicensePlateNumber);
            }

            if (!string.IsNullOrEmpty(_InvolvedVehicle.LicensePlateState))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedVehicle.LicensePlateState);
            }

            return Result.ToString();
        }
    }
}
