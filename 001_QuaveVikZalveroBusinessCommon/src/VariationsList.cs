namespace QuaveVik.Zalvero.Business.Common
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    ///     Valid codes and descriptions for lookup types
    /// </summary>
    public class VariationsList : Dictionary<string, string>, IDisposable
    {
        #region Fields

        /// <summary>
        ///     The Dispose() method has successfully run.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        ///     Mapping of Descriptions to Codes.
        /// </summary>
        private Dictionary<string, string> colVariations = new Dictionary<string, string>();

        /// <summary>
        ///     List of valid codes
        /// </summary>
        private List<string> colCodes = new List<string>();

        #endregion

        #region Public Members

        /// <summary>
        ///     Returns true if the given code exists in the list of codes
        /// </summary>
        /// <param name="code">Code to check if it is valid</param>
        /// <returns>True if the given code is valid</returns>
        /// <exception cref="T:System.Exception">Throws an Exception</exception>
        public bool IsValidCode(string code)
        {
            try
            {
                // Codes are stored trimmed and upper-cased by AddItem, so the argument is
                // normalised the same way before the lookup. A null code throws
                // NullReferenceException.
                return colCodes.Contains(code.Trim().ToUpper());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     Returns the code that maps to the given description
        /// </summary>
        /// <param name="description">Description to retrieve a code for</param>
        /// <returns>The code that maps to the given description</returns>
        public string GetCode(string description)
        {
            // The description is looked up exactly as given, but AddItem stores keys trimmed and
            // upper-cased, so callers must pass it in that form. TryGetValue sets code to null
            // when there is no match, so a miss returns null rather than an empty string.
            string code = string.Empty;

            // Get code for passed description
            colVariations.TryGetValue(description, out code);

            return code;
        }

        /// <summary>
        ///     Returns all description variations
        /// </summary>
        public List<string> GetDescriptionVariations()
        {
            // An empty code matches every entry, so this returns all stored descriptions.
            return GetDescriptionVariations("");
        }

        /// <summary>
        ///     Returns the description variations for the given code, or all of them when the code is empty
        /// </summary>
        /// <param name="code">Code to return the variations for</param>
        public List<string> GetDescriptionVariations(string code)
        {
            var variations = new List<string>();

            // Reads the private description map. Entries added through the inherited Dictionary
            // members are never seen here.
            foreach (var item in colVariations)
            {
                // Exact comparison against stored codes, which are upper-cased, so a lower-case
                // code returns nothing. The descriptions returned are in their upper-cased form.
                if (item.Value == code || code == "")
                    variations.Add(item.Key);
            }

            return variations;
        }

        /// <summary>
        ///     Returns the codes for the variation
        /// </summary>
        public List<string> GetCodes()
        {
            // Returns the internal list itself, so changes a caller makes alter which codes
            // IsValidCode accepts.
            return colCodes;
        }

        /// <summary>
        ///     Make sure code and description are not empty before they are added.
        /// </summary>
        /// <param name="code">Valid Code Value</param>
        /// <param name="description">Description of code value</param>
        public void AddItem(string code, string description)
        {
            // Make sure code and description are not empty
            if (string.IsNullOrEmpty(code.Trim()) || string.IsNullOrEmpty(description.Trim()))
                return;

            // Process codes
            if (!colCodes.Contains(code.Trim().ToUpper()))
                colCodes.Add(code.Trim().ToUpper());

            // Process variations
            if (!colVariations.ContainsKey(description.Trim().ToUpper()))
                colVariations.Add(description.Trim().ToUpper(), code.Trim().ToUpper());
        }

        #endregion

        #region Dispose

        /// <summary>
        ///     Use C# destructor syntax for finalization code.
        /// </summary>
        /// <remarks>
        ///     This destructor will run only if the Dispose method does not get called.
        ///     Do not provide destructors in types derived from this class.
        /// </remarks>
        ~VariationsList()
        {
            // The finalizer passes false, so the collections are left alone on that path.
            Dispose(false);
        }

        /// <summary>
        ///     Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Dispose(bool disposing) executes in two distinct scenarios.
        ///     If disposing equals true, the method has been called directly
        ///     or indirectly by a user's code. Managed and unmanaged resources
        ///     can be disposed.
        ///     If disposing equals false, the method has been called by the
        ///     runtime from inside the finalizer and you should not reference
        ///     other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing">
        ///     True indicates the method as been called by user code, false the finalizer has called the method
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_isDisposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    colCodes = null;
                    // After Dispose both collections are null, and any further call on this
                    // instance throws NullReferenceException.
                    colVariations = null;
                }
            }
            // Set even on a repeat call, so a second Dispose does nothing.
            _isDisposed = true;
        }

        #endregion
    }
}
