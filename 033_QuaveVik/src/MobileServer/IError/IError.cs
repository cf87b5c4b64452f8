/*
 * Declares an error callback that receives an exception with its severity, and the fifteen
 * severity levels it passes.
 */
using System;

namespace MobileServer.IError
{
	public delegate void ErrorHandler(Exception e, ErrorLevel level);	
	public enum ErrorLevel{Low, Medium, High, CriticalContinue, CriticalStop, LowNotify, MediumNotify, HighNotify, CriticalContinueNotify, CriticalStopNotify, LowNotifyAll, MediumNotifyAll, HighNotifyAll, CriticalContinueNotifyAll, CriticalStopNotifyAll};
}
