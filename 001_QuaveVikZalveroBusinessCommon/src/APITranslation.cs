/*
 * Translates a code given as TheirCode into its matching YourCode by looking it up in the TRANCODE
 * data file. The file is opened at construction through a TranCodeDALC whose path comes from the
 * given QuasaLin. Each GetAPITranslationValue call refills one shared TranCode record with the
 * lookup keys before querying. Dispose closes the file and releases the record, so lookups must
 * come before it.
 */
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Business.Common
{
    public class APITranslation : IDisposable
    {
        #region Disposal

        private bool _disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_dto != null)
                    {
                        _dto.Dispose();
                        _dto = null;
                    }

                    if (_dalc != null)
                    {
                        _dalc.CloseFile();
                        _dalc = null;
                    }

                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                }


                _disposed = true;
            }
        }

        #endregion Disposal

        #region Public Properties

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        #endregion Public Properties

        #region Private Variables

        private string _errorMessage = string.Empty;

        private QuasaLin _quasaLin;

        private TranCodeDALC _dalc;

        private TranCode _dto;

        #endregion Private Variables

        #region Constructors

        public APITranslation(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            // The file is opened once here and stays open until Dispose closes it.
            _dalc = new TranCodeDALC(_quasaLin.DataFilePath("TRANCODE"), " ", true, BtrFileMode.Normal, -1, " ");
            _dto = new TranCode();
        }

        #endregion Constructors

        #region Public Functions

        public string GetAPITranslationValue(string forAPI, ApiTableItentifier apiTableItentifier, string codeToTranslate)
        {
            try
            {
                _dto.AutoTrimFields = true;
                _dto.ForApi = forAPI;
                // The table key stored in the record is the enum member's Description text, or its
                // name when it has none.
                _dto.Table = apiTableItentifier.ToDescription();
                _dto.TheirCode = codeToTranslate;
                _dto.PrimaryCodeYN = "Y";

                // The record goes in by ref, and YourCode is read from it only after a successful
                // Get.
                if (_dalc.Get(ref _dto, 2))
                {
                    return _dto.YourCode;
                }
            }
            catch (Exception e)
            {
                _errorMessage = e.Message;
            }

            // An empty string means either no match or an exception, and only an exception changes
            // ErrorMessage.
            return string.Empty;
        }


        #endregion Public Functions
    }
}
