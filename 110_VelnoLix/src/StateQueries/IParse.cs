using System.Collections.Generic;
using System.Linq;
using VelnoLix.Classes;
using VelnoLix.TN3270_Terminal;


namespace VelnoLix.StateQueries
{
    /// <summary>
    /// Describes methods needing to be implemented by a state specific request parser.
    /// </summary>
    public interface IParse
    {
        /// <summary>
        /// The current state of the parser.
        /// </summary>
        Terminal_Constants.ParserState parserState { get; set; }

        /// <summary>
        /// List of fields contained in the unformatted data of the request.
        /// </summary>
        QueryFieldList queryFieldList { get; set; }


        /// <summary>
        /// The AID key that is to be stuffed to 3270 terminal.
        /// </summary>
        byte AID_KEY { get; }


        /// <summary>
        /// Get the name for the screen.
        /// </summary>
        /// <returns>name of the screen.</returns>
        string ScreenName { get; }

        /// <summary>
        /// Get the 3270 terminal key used to get the next screen to display from its current display.
        /// </summary>
        /// <returns>a 3270 terminal key unique to the parser and its data.</returns>
        string ScreenKey { get; }

        /// <summary>
        /// Get the terminal string containing data from the next screen to display.
        /// </summary>
        /// <returns>a terminal string with data from the next screen.</returns>
        string ScreenDataKey { get; }

        /// <summary>
        /// Get the terminal string to send back to 3270 terminal to move to the next screen
        /// to displaying more data.
        /// </summary>
        /// <returns>a terminal string to move to display more data.</returns>
        string MoreDataAvailable { get; }

        /// <summary>
        /// Get the terminal string used to tell the 3270 terminal that there is no more data
        /// to display from the request.
        /// </summary>
        /// <returns>a terminal string to tell the 3270 terminal that it is finish the request.</returns>
        string EndofData { get; } 

        /// <summary>
        /// Reset the class to its default state ready to handle a new type of state request.
        /// </summary>
        void resetClass();

        /// <summary>
        /// Test if the parser is configured to handle the specified recognized request type.
        /// </summary>
        /// <param name="requestType">recognized request type to test for.</param>
        /// <returns>true if parser is configured to handle the request type, otherwise false.</returns>
        bool willHandleRequest(enmRequestType requestType);

        /// <summary>
        /// Get the queue kay for the screen display to handle the specified request type.
        /// </summary>
        /// <param name="requestType">recognized request type to get the queue key for.</param>
        /// <returns>the queue key, if the parser does not handle the specified request type return empty.</returns>
        string getMessageKey(enmRequestType requestType);

        /// <summary>
        /// parse the unformatted data from the initial request for field data to perform automation with.
        /// </summary>
        /// <param name="requestData">the unformatted data of the request to parse.</param>
        void parseRequestFields(string requestData);


        /// <summary>
        /// Determines if a screen display and which parer to call to handle it.
        /// </summary>
        /// <param name="Fields"></param>
        void setRequestState(RW3270FieldList Fields);

        /// <summary>
        /// Test if the passed in field list matches the parsers screen to handle it.
        /// </summary>
        /// <param name="Fields">The screen field list from the 3270 terminal instance.</param>
        /// <returns>true if the parser owns the screen display for the field list, otherwise false.</returns>
        bool ownsCurrentScreen(RW3270FieldList Fields);


        /// <summary>
        /// The host has passed to the next screen of the results of the request
        /// after the specified 3270 key. Perform specific actions and stuff keys 
        /// to get information from the screen display for the request results.
        /// </summary>
        /// <param name="rw3270Terminal">the terminal instance that the screen display was returned.</param>
        void getNextScreen(RW3270 rw3270Terminal);
    }
}
