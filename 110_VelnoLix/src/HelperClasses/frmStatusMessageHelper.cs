/*
 * Routes status updates from the rest of the program to the open status window. Each public method
 * finds that window through getStatusForm and, if it is open, forwards a counter increment, a log
 * line, a text value or a session row to it. When the window is not open every call does nothing,
 * so callers need no checks of their own. The two enums name which counter or text box to touch,
 * and their Description attributes supply readable labels through EnumHelpers.
 */
using System;
using System.Windows.Forms;
using VelnoLix.Forms;
using VelnoLix.Classes;

namespace VelnoLix.HelperClasses
{
    public static class frmStatusMessageHelper
    {
        /// <summary>
        /// Selects which counter incrementMessageCounter bumps; values are numbered from 0 in
        /// declaration order, so reordering members changes their int values.
        /// </summary>
        public enum enumFrmStatusMessageType : int
        {
            [System.ComponentModel.Description("ZALVERO Message Sent Counter")]
            ZALVEROMessageSent = 0,
            [System.ComponentModel.Description("ZALVERO Message Received Counter")]
            ZALVEROMessageReceived,
            [System.ComponentModel.Description("State Message Sent Counter")]
            StateMessageSent,
            [System.ComponentModel.Description("State Message Received Counter")]
            StateMessageReceived,
            [System.ComponentModel.Description("Request New Counter")]
            RequestNew,
            [System.ComponentModel.Description("RequestCompleted Counter")]
            RequestCompleted,
            [System.ComponentModel.Description("Request Dropped Counter")]
            RequestDropped,
            [System.ComponentModel.Description("Unique Correlation ID Counter")]
            UniqueCorrelationID
        }

        /// <summary>
        /// Selects which status value updateTextBox sets; the two port members are parsed as
        /// integers before being stored.
        /// </summary>
        public enum enumFrmStatusTextType : int
        {
            [System.ComponentModel.Description("ZALVERO Server Status")]
            ZALVEROServerStatus = 0,
            [System.ComponentModel.Description("ZALVERO Server IP Address")]
            ZALVEROServerIPAddress,
            [System.ComponentModel.Description("ZALVERO Server Port")]
            ZALVEROServerPort,
            [System.ComponentModel.Description("ZALVERO Interface Status")]
            ZALVEROInterfaceStatus,
            [System.ComponentModel.Description("State Server Status")]
            StateServerStatus,
            [System.ComponentModel.Description("State Server IP Address")]
            StateServerIPAddress,
            [System.ComponentModel.Description("State Server Port")]
            StateServerPort
        }

        /// <summary>
        /// Maps each counter type to the matching add method on the status window; a value outside
        /// the listed cases matches no case and is ignored.
        /// </summary>
        public static void incrementMessageCounter(frmStatusMessageHelper.enumFrmStatusMessageType messageType)
        {
            frmStatus Stat = getStatusForm();

            if (Stat != null)
            {
                switch (messageType)
                {
                    case enumFrmStatusMessageType.ZALVEROMessageReceived:
                        Stat.addZALVEROMessageReceived();
                        break;
                    case enumFrmStatusMessageType.ZALVEROMessageSent:
                        Stat.addZALVEROMessageSent();
                        break;
                    case enumFrmStatusMessageType.RequestCompleted:
                        Stat.addRequestCompleted();
                        break;
                    case enumFrmStatusMessageType.RequestDropped:
                        Stat.addDroppedRequest();
                        break;
                    case enumFrmStatusMessageType.RequestNew:
                        Stat.addRequest();
                        break;
                    case enumFrmStatusMessageType.StateMessageReceived:
                        Stat.addStateMessageReceived();
                        break;
                    case enumFrmStatusMessageType.StateMessageSent:
                        Stat.addStateMessageSent();
                        break;
                    case enumFrmStatusMessageType.UniqueCorrelationID:
                        Stat.addUniqueCorrelationID();
                        break;
                }
            }
        }

        /// <summary>
        /// Forwards one log entry to the status window; the arguments are passed through without
        /// validation.
        /// </summary>
        public static void addMessage(DateTime date, string connectionType, string sendDirection, string message)
        {
            frmStatus Stat = getStatusForm();

            if (Stat != null)
                Stat.addMessage(date, connectionType, sendDirection, message);
        }

        /// <summary>
        /// Sets a status value by type; text values are passed through as given, while port text is
        /// stored only if it parses as an int.
        /// </summary>
        public static void updateTextBox(enumFrmStatusTextType textType, string message)
        {
            frmStatus Stat = getStatusForm();
            // Receives the parsed port; it is used only when TryParse succeeds.
            int port = 0;

            if (Stat != null)
            {
                switch (textType)
                {
                    case enumFrmStatusTextType.ZALVEROInterfaceStatus:
                        Stat.ZALVERO_Interface_Status = message;
                        break;
                    case enumFrmStatusTextType.ZALVEROServerIPAddress:
                        Stat.ZALVERO_IP_Address = message;
                        break;
                    case enumFrmStatusTextType.ZALVEROServerPort:
                        // A non-numeric port such as "abc" fails TryParse and leaves the displayed
                        // port unchanged, while "8080" stores 8080.
                        if (int.TryParse(message, out port))
                            Stat.ZALVERO_Port = port;
                        break;
                    case enumFrmStatusTextType.ZALVEROServerStatus:
                        Stat.ZALVERO_Interface_Status = message;
                        break;
                    case enumFrmStatusTextType.StateServerIPAddress:
                        Stat.State_IP_Address = message;
                        break;
                    case enumFrmStatusTextType.StateServerPort:
                        if (int.TryParse(message, out port))
                            Stat.State_Port = port;
                        break;
                    case enumFrmStatusTextType.StateServerStatus:
                        Stat.State_Server_Status = message;
                        break;
                }
            }
        }

        /// <summary>
        /// Passes the session number, LU name, status, client connection, time and last screen text
        /// to the status window in a single call.
        /// </summary>
        public static void updateSession(int sessionNumber, string LUName, string sessionStatus, string TN3270ClientConnection, DateTime date, string lastScreen)
        {
            frmStatus Stat = getStatusForm();

            if (Stat != null)
            {
                Stat.sessionUpdate(sessionNumber, LUName, sessionStatus, TN3270ClientConnection, date, lastScreen);
            }
        }

        /// <summary>
        /// Finds the status window by its form name among the application's open forms; returns
        /// null when no form is open or none has that name, which every caller treats as do
        /// nothing.
        /// </summary>
        private static frmStatus getStatusForm()
        {
            frmStatus Status = null;

            // Skips the lookup when no forms are open at all.
            if (Application.OpenForms.Count > 0)
                Status = (frmStatus)Application.OpenForms["frmStatus"];

            return Status;
        }
    }
}
