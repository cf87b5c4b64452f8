using System;
using System.Collections.Generic;
using System.Text;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
	//===========================================================================
	/// <summary>
	/// Provides error messaging services.
	/// </summary>
	//===========================================================================
	public class ErrorMessage
    {
        //===========================================================================
        /// <summary>
        /// Class constructors.
        /// </summary>
        /// 
        /// <param name="message">
        /// Error message reported by an object.
        ///</param>
        //===========================================================================

		private string _message;
		private string _source;

        public ErrorMessage(string message, string source)
		{
			_message = message;
			_source = source;
		}
        
        /// <summary>
        /// Source stays null with this constructor and with the parameterless one.
        /// </summary>
        public ErrorMessage(string message)
        {
            _message = message;
        }
        
        public ErrorMessage()
        {
        }        
        
  		public string Message
		{
			get { return _message; }
            set { _message = value; }
		}
		
		public string Source
		{
			get { return _source; }
            set { _source = value; }
        }
        
        public override string ToString()
        {
            // Returns only the message, without Source, and null when no message was set.
            return _message;
        }
    }        
    #region Class ErrorMessageCollection
    //===========================================================================
    /// <summary>
    /// ErrorMessageCollection - A strongly-typed collection of ErrorMessage Values.
    /// </summary>
    //===========================================================================
    public class ErrorMessageCollection : List<ErrorMessage>
    {
        //===========================================================================
        /// <summary>
        /// Initializes a new instance of the ErrorMessageCollection class.
        /// </summary>
        //===========================================================================
        public ErrorMessageCollection() : base()
        {
        }
        
         //===========================================================================
		/// <summary>
		/// This method returns all the error messages in the collection seperated by
		/// a new line
		/// </summary>
		//===========================================================================
        
		public override string ToString()
		{
			try
			{
				StringBuilder    MessageText = new StringBuilder();
	              
				foreach (ErrorMessage item in this)
				{
					// A separator goes in only once text exists, so leading empty messages add
					// nothing: "", "a", "b" gives "a", a newline, then "b". Empty messages after
					// that still add a blank line.
					if (MessageText.Length > 0)
					{
						MessageText.Append(Environment.NewLine);
					}
					
					MessageText.Append(item.ToString());
				}
				return MessageText.ToString();
			}
			catch
			{
				// A null item throws in the loop and turns the whole result into an empty string.
				// An empty collection also gives an empty string.
				return String.Empty;
			}		
		}
    }
    #endregion
}
