using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Main interface for an external Import plugin.
    /// </summary>
    public interface IImport : IPlugin
    {
        /// <summary>
        /// The results event for import result notifications after import.
        /// </summary>
        event ImportResultEventHandler ImportResults;

        /// <summary>
        /// The import folder where the import service should look for files to process.
        /// </summary>
        string ImportFolder { set; }

        /// <summary>
        /// The work folder for the import service where it should move the files to while
        ///  processing. This prevents the consumer from trying to pick
        ///  up files while the import service is trying to work on them.
        /// </summary>
        string WorkFolder { get; set; }

        /// <summary>
        /// The retry folder, for non-standard errors. This means the service should expect
        ///  an unexpected error and handle accordingly. The file will be moved here to avoid
        ///  reprocessing.
        /// </summary>
        string RetryFolder { get; set; }
        
        /// <summary>
        /// The folder for completed import operations.
        /// </summary>
        string CompletedFolder { get; set; }
        
        /// <summary>
        /// The folder for validation or unknown errors during import.
        /// </summary>
        string ErrorsFolder { get; set; }
        

        /// <summary>
        /// User Identity Number for the InterfacePoller to use 
        /// </summary>
        string Username { set; }

        /// <summary>
        /// The import delivery type for this import plugin.
        /// </summary>
        ImportDeliveryMethod ImportDeliveryMethod { get; set; }

        /// <summary>
        /// A list of delivery methods that this import method can manage. Used to populate
        ///  a list for the user so they know the scope of the import plugin.
        /// </summary>
        List<ImportDeliveryMethod> ImportDeliveryMethodsAvailable { get; }

        /// <summary>
        /// A collection of settings that may be customizeable by a user, or serve to determine
        ///  internal logic in processing.
        /// </summary>
        SortedDictionary<string, ImportExportSetting> Settings { get; }

        /// <summary>
        /// A collection of settings that a user may change according to this import plugin's awareness.
        /// </summary>
        List<string> EditableSettings { get; }

        /// <summary>
        /// Main method to run import processing for this import plugin. This is most likely where
        ///  the Import Service will call import logic to process all the files it can locate, one by
        ///  one and manipulate them accordingly. Calling this method by default will not cause looping
        ///  behavior, but looping may be enabled in the plugin interface if interface.Loop is set to true.
        /// </summary>
        void Run();

        /// <summary>
        /// Method to get a setting by name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        T GetSetting<T>(string name);

        /// <summary>
        /// Method to set a setting by name given an input value.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="input"></param>
        void SetSetting(string name, object input);
    }

    /// <summary>
    /// Event handler for the interfacing between Import / Export services and the underlying plugin.
    /// </summary>
    public delegate void ImportResultEventHandler(NotificationEventType eventType, string messageText, string sourceFileName, string destinationFileName);

    /// <summary>
    /// Send notification delegate to alert the Import Export services regarding case data to be 
    ///  dispatched with a notification email.
    /// </summary>
    /// <param name="eventType"></param>
    /// <param name="message"></param>
    /// <param name="notificationCaseTypeValue"></param>
    /// <param name="caseNumber"></param>
    /// <param name="offenseNumber"></param>
    public delegate void SendNotificationEventHandler(NotificationEventType eventType, string message, NotificationCaseType notificationCaseTypeValue, string caseNumber, string offenseNumber);
}
