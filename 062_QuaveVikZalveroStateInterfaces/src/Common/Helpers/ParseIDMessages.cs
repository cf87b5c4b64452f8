/*
 * Extracts fields from XML reply strings: each call parses the full string with XDocument.Parse,
 * takes the first element of a given name at any depth and returns its text. Calls share nothing
 * except the constructor's trace settings, so their order does not matter. Any failure, including
 * a null or malformed string or a missing element, is caught, traced and mapped to an empty string
 * or false. The image-aware methods choose between plain text and markup-bearing output according
 * to how TXT and OBJECT sit under RSP.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.VelleBex;


namespace QuaveVik.Zalvero.State.Interfaces.Common.Helpers
{
    internal class ParseIDMessages
    {
        /// <summary>
        /// Acts only as an on/off switch for WriteTrace; output goes through the static Trace class
        /// and its registered listeners.
        /// </summary>
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        public ParseIDMessages(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
        }

     public string getClientOriAsID(string replyMessage)
     {
         string returnValue = String.Empty;
         try
         {
             // ToList()[0] throws when no ID element exists. The catch below converts that into an
             // empty string, so callers cannot tell a missing element from an empty one.
             var listMessages = XDocument.Parse(replyMessage).Descendants("ID").Select(c => c).ToList();
             returnValue = listMessages[0].Value;
         }
         catch (Exception ex)
         {
             WriteTrace("ParseIDMessages", "getClientOriAsID - Exception", ex.ToString(), "Error");
         }

         return returnValue;
     }

     public string getClientOriAsDST(string replyMessage)
     {
         string returnValue = String.Empty;
         try
         {
             var listMessages = XDocument.Parse(replyMessage).Descendants("DST").Select(c => c).ToList();
             returnValue = listMessages[0].Value;
         }
         catch (Exception ex)
         {
             WriteTrace("ParseIDMessages", "getClientOriAsDST - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public string getClientOriAsDAC(string replyMessage)
     {
         string returnValue = String.Empty;
         try
         {
             var listMessages = XDocument.Parse(replyMessage).Descendants("DAC").Select(c => c).ToList();
             returnValue = listMessages[0].Value;
         }
         catch (Exception ex)
         {
             WriteTrace("ParseIDMessages", "getClientOriAsDAC - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public string getMessageKey(string replyMessage)
     {
         string returnValue = String.Empty;
         try
         {
             // Value includes the text of all nested elements, so an MKE with child elements
             // returns their text run together.
             var listMessages = XDocument.Parse(replyMessage).Descendants("MKE").Select(c => c).ToList();
             returnValue = listMessages[0].Value;
         }
         catch (Exception ex)
         {
             WriteTrace("ParseIDMessages", "getMessageKey - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public string getMessageType(string replyMessage)
     {
         string returnValue = String.Empty;
         try
         {
             var listMessages = XDocument.Parse(replyMessage).Descendants("SRC").Select(c => c).ToList();
             returnValue = listMessages[0].Value;
         }
         catch (Exception ex)
         {
             WriteTrace("ParseIDMessages", "getMessageType - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public string getOrigDBID(string replyMessage)
     {
         string returnValue = String.Empty;
         try
         {
             var listMessages = XDocument.Parse(replyMessage).Descendants("ORI").Select(c => c).ToList();
             returnValue = listMessages[0].Value;
         }
         catch (Exception ex)
         {
             WriteTrace("ParseIDMessages", "getOrigDBID - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public string getCorrelationID(string replyMessage)
     {
         string returnValue = String.Empty;
         try
         {
             var listMessages = XDocument.Parse(replyMessage).Descendants("REF").Select(c => c).ToList();
             returnValue = listMessages[0].Value;
         }
         catch (Exception ex)
         {
             WriteTrace("ParseIDMessages", "getCorrelationID - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public bool MessageContainsImages(string replyMessage)
     {
         bool returnValue = false;
         try
         {
             XDocument xDoc = XDocument.Parse(replyMessage);
             // Both checks count direct children only: RSP must hold a TXT, and an OBJECT must be
             // an immediate child of RSP or of an RSP-level TXT.
             if ((xDoc.Descendants("RSP").Elements("TXT").Count()) > 0)
             {
                 if ((xDoc.Descendants("RSP").Elements("OBJECT").Count() > 0)
                     || (xDoc.Descendants("RSP").Elements("TXT").Elements("OBJECT").Count() > 0))
                 {
                     returnValue = true;
                 }
             }
         }
         catch (Exception ex)
         {
             WriteTrace("ParseIDMessages", "MessageContainsImages - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public string getVarPortionMessage(string replyMessage)
     {
         string returnValue = String.Empty;
         try
         {
             // The first TXT in document order is used even when it is not under RSP, and only its
             // text is returned.
             var listMessages = XDocument.Parse(replyMessage).Descendants("TXT").Select(c => c).ToList();
             returnValue = listMessages[0].Value;
         }
         catch (Exception ex)
         {
             WriteTrace("ParseIDMessages", "getVarPortionMessage - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public string getVarPortionMessageWithImages(string replyMessage)
     {
         string returnVal = string.Empty;
         try
         {
             var xDoc = XDocument.Parse(replyMessage);

             // When no RSP has a TXT child, neither branch runs and the empty string is returned.
             if ((xDoc.Descendants("RSP").Elements("TXT").Count()) > 0)
             {
                 if ((xDoc.Descendants("RSP").Elements("OBJECT").Count() > 0)
                     || (xDoc.Descendants("RSP").Elements("TXT").Elements("OBJECT").Count() > 0))
                 {
                     var listMessages = xDoc.Descendants("RSP").Select(c => c).ToList();
                     // The whole first RSP is serialized, and then the four exact tag strings are
                     // stripped, leaving inner text and OBJECT elements as markup.
                     // <RSP><TXT>hi<OBJECT>x</OBJECT></TXT></RSP> becomes hi<OBJECT>x</OBJECT>
                     // surrounded by the line breaks and indentation that ToString inserts. Only
                     // attribute-free tags in exactly this form are removed.
                     returnVal = listMessages[0].ToString();

                     List<Parm> parmList = new List<Parm>() 
                     { new Parm {ShortName = "", LongName = "<RSP>"},
                       new Parm {ShortName = "", LongName = "<TXT>"},
                       new Parm {ShortName = "", LongName = "</TXT>"},
                       new Parm {ShortName = "", LongName = "</RSP>"}};
                     // Replacement runs over the whole string in list order, so a matching RSP or
                     // TXT tag nested inside an OBJECT is stripped too.
                     parmList.ForEach(x => returnVal = returnVal.Replace(x.LongName, x.ShortName));
                 }
                 else
                 {
                     var listTextMessages = xDoc.Descendants("RSP").Elements("TXT").Select(c => c).ToList();
                     // With no OBJECT present, the first RSP-level TXT is returned as plain text.
                     returnVal = listTextMessages[0].Value;
                 } 
             }
         }
         catch (Exception ex)
         {
             WriteTrace("ParseIDMessages", "getVarPortionMessageWithImages - Exception", ex.ToString(), "Error");
         }
         return returnVal;
     }

     private void WriteTrace(string className, string methodName, string traceMessage, string category)
     {
         if (_tracelistener != null)
         {
             // Writes one line in the form ClassName-x : MethodName-y : TraceMessage-z under the
             // given category.
             Trace.WriteLine("ClassName" + "-" + className + " : " +
                             "MethodName" + "-" + methodName + " : " +
                             "TraceMessage" + "-" + traceMessage, category);
         }
     }

     public bool IsHotFile(string foxTalkReplyMessage, string payload)
     {
         bool returnValue = false;
         try
         {
             // Only the first MKE is checked, compared after ToUpper against HFR. A missing MKE
             // throws on [0] and is reported as false.
             string listMessages = XDocument.Parse(foxTalkReplyMessage).Descendants("MKE").Select(c => c).ToList()[0].Value;
             if (!string.IsNullOrEmpty(listMessages))
             {
                 if (listMessages.ToUpper() == "HFR")
                 {
                     returnValue = true;
                 }
             }
         }
         catch (Exception ex)
         {
             WriteTrace("ParseARMessages", "getVarPortionMessage - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     /// <summary>
     /// A tag string and its replacement, used by getVarPortionMessageWithImages, where every entry
     /// replaces its tag with an empty string.
     /// </summary>
     internal class Parm
     {
         public string ShortName { get; set; }
         public string LongName { get; set; }
     }
    }  
}
