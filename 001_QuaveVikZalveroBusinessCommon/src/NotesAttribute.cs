namespace QuaveVik.Zalvero.Business.Common
{
    using System;

    /// <summary>
    /// The text to be displayed to the user.
    /// </summary>
    public sealed class NotesAttribute : Attribute
    { 
        #region Fields

        /// <summary>
        /// The notes.
        /// </summary>
        private string _notes;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="NotesAttribute"/> class.
        /// </summary>
        /// <param name="value">
        /// The text to be used.
        /// </param>
        public NotesAttribute(string value)
        {
            _notes = value;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the notes.
        /// </summary>
        public string Notes
        {
            get
            {
                return _notes;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Used by the various C# functions to grab the notes value...
        /// </summary>
        /// <param name="value">
        /// The Enum to retrieve the attribute from.
        /// </param>
        /// <returns>
        /// The notes as a string.
        /// </returns>
        public static string GetNotesAttribute(Enum value)
        {
            string notesValue = string.Empty;
            // The attribute is read from the enum field named by value.ToString(). A value with no
            // matching member, such as an undefined number or a combined flags value, makes
            // GetField return null, and this line throws.
            NotesAttribute[] attribs =
                value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(NotesAttribute), false) as NotesAttribute[];

            // Only the first NotesAttribute is used. A member without one yields an empty string.
            if (attribs.Length > 0)
            {
                notesValue = attribs[0].Notes;
            }

            return notesValue;
        }
        #endregion
    }
}
