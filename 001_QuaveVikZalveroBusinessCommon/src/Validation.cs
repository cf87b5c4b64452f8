namespace QuaveVik.Zalvero.Business.Common
{
    using System;
    using QuaveVik.Zalvero.Common;

    /// <summary>
    /// Provides the ability to perform validation on an input value based on the specified validation type.
    /// </summary>
    public class Validation : IDisposable
    {
        #region Fields

        /// <summary>
        /// Whether or not this object has been disposed.
        /// </summary>
        private bool _disposed;
        #endregion

        #region Public Methods
        #region IDisposable Members

        /// <summary>
        /// Release unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing">
        /// Determines if we are disposing of resources or not.
        /// </param>
        protected internal void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // Note disposing has been done.
                _disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Determines if the input value is valid against the specified validation type.
        /// </summary>
        /// <param name="validationType">
        /// The type of validation to perform.
        /// </param>
        /// <param name="inputValue">
        /// The value to validate.
        /// </param>
        /// <returns>
        /// True if the value is valid against the specified validation type; otherwise, false.
        /// </returns>
        public bool IsValid(ValidationType validationType, string inputValue)
        {
            // Each validation type maps to a single helper call. The result is whatever that
            // helper returns for inputValue, and no null check happens here.
            bool valid = false;

            switch (validationType)
            {
                case ValidationType.None:
                    {
                        // None is the only case that accepts input without calling a helper, so it
                        // passes any value, null included.
                        valid = true;
                        break;
                    }

                case ValidationType.AgeRange:
                    valid = StringHelper.IsAgeRange(inputValue);
                    break;

                case ValidationType.AlphaNumeric:
                    valid = StringHelper.IsAlphaNumeric(inputValue);
                    break;

                case ValidationType.CaseNumber:
                    throw new NotImplementedException("CaseNumber validation has not been implemented.");

                case ValidationType.Code:
                    valid = StringHelper.IsCode(inputValue);
                    break;

                case ValidationType.CodeWithDashes:
                    // The three code checks differ only in the flags passed to IsCode. Code relies
                    // on the helper's own defaults.
                    valid = StringHelper.IsCode(inputValue, true, false);
                    break;

                case ValidationType.CodeWithDashesAndUnderscores:
                    valid = StringHelper.IsCode(inputValue, true, true);
                    break;

                case ValidationType.Date:
                    valid = DateTimeHelper.IsDate(inputValue);
                    break;

                case ValidationType.Decimal1:
                    // The precision passed to IsDecimal equals the digit in the type name, from 1
                    // through 4.
                    valid = StringHelper.IsDecimal(inputValue, 1);
                    break;

                case ValidationType.Decimal2:
                    valid = StringHelper.IsDecimal(inputValue, 2);
                    break;

                case ValidationType.Decimal3:
                    valid = StringHelper.IsDecimal(inputValue, 3);
                    break;

                case ValidationType.Decimal4:
                    valid = StringHelper.IsDecimal(inputValue, 4);
                    break;

                case ValidationType.DOB:
                    valid = DateTimeHelper.IsDOB(inputValue);
                    break;

                case ValidationType.Email:
                    valid = StringHelper.IsEmail(inputValue);
                    break;

                case ValidationType.ExistingCaseNumber:
                    throw new NotImplementedException("ExistingCaseNumber validation has not been implemented.");

                case ValidationType.ExistingExtendedCaseNumber:
                    throw new NotImplementedException("ExistingExtendedCaseNumber validation has not been implemented.");

                case ValidationType.ExpirationDate:
                    throw new NotImplementedException("ExpirationDate validation has not been implemented.");

                case ValidationType.ExtendedCaseNumber:
                    throw new NotImplementedException("ExtendedCaseNumber validation has not been implemented.");

                case ValidationType.FolderPath:
                    valid = StringHelper.IsFolder(inputValue);
                    break;

                case ValidationType.GunCaliber:
                    valid = StringHelper.isGunCaliber(inputValue);
                    break;

                case ValidationType.Latitude:
                    valid = StringHelper.IsLatitude(inputValue);
                    break;

                case ValidationType.Longitude:
                    valid = StringHelper.IsLongtitude(inputValue);
                    break;

                case ValidationType.Lowercase:
                    valid = StringHelper.IsLowercase(inputValue);
                    break;

                case ValidationType.MilitaryTime:
                    valid = DateTimeHelper.IsMilitaryTime(inputValue);
                    break;

                case ValidationType.Numeric:
                    valid = StringHelper.IsNumeric(inputValue);
                    break;

                case ValidationType.NumericCode:
                    valid = StringHelper.IsNumericCode(inputValue);
                    break;

                case ValidationType.NumericText:
                    throw new NotImplementedException("NumericText validation has not been implemented.");

                case ValidationType.Phone:
                    valid = StringHelper.IsPhone(inputValue);
                    break;

                case ValidationType.PositiveNumeric:
                    valid = StringHelper.IsPositiveNumeric(inputValue);
                    break;

                case ValidationType.PersonnelId:
                    // PersonnelId uses the same rule as Code, so any change to IsCode's default
                    // behaviour affects both.
                    valid = StringHelper.IsCode(inputValue);
                    break;

                case ValidationType.Seconds:
                    valid = DateTimeHelper.IsSeconds(inputValue);
                    break;

                case ValidationType.SerialNumber:
                    valid = StringHelper.IsSerialNumber(inputValue);
                    break;

                case ValidationType.SSN:
                    valid = StringHelper.IsSSN(inputValue);
                    break;

                case ValidationType.StreetName:
                    throw new NotImplementedException("StreetName validation has not been implemented.");

                case ValidationType.UnknownPartialDate:
                    valid = DateTimeHelper.IsUnknownPartialDate(inputValue);
                    break;

                case ValidationType.Uppercase:
                    valid = StringHelper.IsUppercase(inputValue);
                    break;

                case ValidationType.URL:
                    valid = StringHelper.IsURL(inputValue);
                    break;

                case ValidationType.VehicleYear:
                    valid = DateTimeHelper.IsVehicleYear(inputValue);
                    break;

                case ValidationType.VIN:
                    throw new NotImplementedException("VIN validation has not been implemented.");

                case ValidationType.Year:
                    valid = DateTimeHelper.IsYear(inputValue);
                    break;

                default:
                    // Any enum value not listed here, including values added later, throws instead
                    // of returning false.
                    throw new NotImplementedException();
            }

            return valid;
        }
        #endregion
    }
}
