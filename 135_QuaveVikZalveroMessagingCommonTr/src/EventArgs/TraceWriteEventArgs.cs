/*
 * Carries one trace entry through the EventBoard: the reporting class, a method label, the message
 * text and a System.Diagnostics.TraceLevel. The settings presenter and service build these entries
 * in their catch blocks, with the exception's ToString as the message and TraceLevel.Error as the
 * level.
 */
using System;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs
{
    public class TraceWriteEventArgs : System.EventArgs
    {
        #region Instance Variables
        string _className;
        string _methodName;
        string _traceMessage;
        TraceLevel _traceLevel;
        #endregion Instance Variables

        #region Constructors
        /// <summary>
        /// Values are stored exactly as given, including null, and every property has a setter, so
        /// any holder of the instance can change it later.
        /// </summary>
        public TraceWriteEventArgs(string className, string methodName, string traceMessage, TraceLevel traceLevel)
        {
            _className = className;
            _methodName = methodName;
            _traceMessage = traceMessage;
            _traceLevel = traceLevel;
        }
        #endregion Constructors

        #region Properties
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        public string MethodName
        {
            get { return _methodName; }
            set { _methodName = value; }
        }

        public string TraceMessage
        {
            get { return _traceMessage; }
            set { _traceMessage = value; }
        }

        public TraceLevel TraceLevel
        {
            get { return _traceLevel; }
            set { _traceLevel = value; }
        }
        #endregion Properties
    }
}
