/*
 * Pulls single values out of XML reply strings by element name. Each public method parses the
 * whole string afresh with XDocument.Parse and reads the first matching element found anywhere in
 * the tree. No state is shared between calls apart from the trace settings given to the
 * constructor, so methods can be called in any order. Failures are swallowed: malformed or null
 * input, or an absent element, is traced through WriteTrace, and the method returns its default,
 * an empty string or false. Two methods look at how RSP, TXT and OBJECT are nested to tell
 * text-only replies from ones carrying embedded objects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.VelleBex;
using System.Resources;

namespace QuaveVik.Zalvero.State.Interfaces.Common.Helpers
{
    internal class ParseARMessages
    {
        /// <summary>
        /// Checked only for null in WriteTrace, as a gate; the text itself goes out through the
        /// static Trace class, so it reaches whatever listeners are registered there.
        /// </summary>
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        public ParseARMessages(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
        }

     public string getClientOriAsID(string replyMessage)
            {
                string returnValue = String.Empty;
                try
                {
                    // Descendants searches at any depth in document order, and Value joins all
                    // text inside the element, so <A><ID>12<X>3</X></ID></A> gives "123". With no
                    // ID element, indexing [0] throws ArgumentOutOfRangeException, which the catch
                    // turns into an empty result.
                    var listMessages = XDocument.Parse(replyMessage).Descendants("ID").Select(c => c).ToList();
                    returnValue = listMessages[0].Value;
                }   
                catch (Exception ex)
                {
                   WriteTrace("ParseARMessages", "getClientOriAsID - Exception", ex.ToString(), "Error");   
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
             WriteTrace("ParseARMessages", "getClientOriAsDST - Exception", ex.ToString(), "Error");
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
             WriteTrace("ParseARMessages", "getClientOriAsDAC - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public string getMessageKey(string replyMessage)
     {
         string returnValue = String.Empty;
         try
         {
             var listMessages = XDocument.Parse(replyMessage).Descendants("MKE").Select(c => c).ToList();
             returnValue = listMessages[0].Value;
         }
         catch (Exception ex)
         {
             WriteTrace("ParseARMessages", "getMessageKey - Exception", ex.ToString(), "Error");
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
             WriteTrace("ParseARMessages", "getMessageType - Exception", ex.ToString(), "Error");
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
             WriteTrace("ParseARMessages", "getOrigDBID - Exception", ex.ToString(), "Error");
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
             WriteTrace("ParseARMessages", "getCorrelationID - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public bool MessageContainsImages(string replyMessage)
     {
         bool returnValue = false;
         try
         {
             XDocument xDoc = XDocument.Parse(replyMessage);
             // True only when an RSP element has a direct TXT child and an OBJECT sits directly
             // under RSP or directly under one of its TXT children; an OBJECT nested deeper, or a
             // reply with OBJECT but no TXT, yields false.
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
             WriteTrace("ParseARMessages", "MessageContainsImages - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public string getVarPortionMessage(string replyMessage)
     {
         string returnValue = String.Empty;
         try
         {
             // Unlike getVarPortionMessageWithImages, this takes the first TXT anywhere in the
             // document, not only a direct child of RSP, and returns its text only, so any OBJECT
             // markup is flattened to its text.
             var listMessages = XDocument.Parse(replyMessage).Descendants("TXT").Select(c => c).ToList();
             returnValue = listMessages[0].Value;
         }
         catch (Exception ex)
         {
             WriteTrace("ParseARMessages", "getVarPortionMessage - Exception", ex.ToString(), "Error");
         }
         return returnValue;
     }

     public string getVarPortionMessageWithImages(string replyMessage)
     {
         string returnVal = string.Empty;
         try
         {
             var xDoc = XDocument.Parse(replyMessage);

             // Without an RSP/TXT pair the method returns an empty string, whatever other content
             // exists.
             if ((xDoc.Descendants("RSP").Elements("TXT").Count()) > 0)
             {
                 if ((xDoc.Descendants("RSP").Elements("OBJECT").Count() > 0)
                     || (xDoc.Descendants("RSP").Elements("TXT").Elements("OBJECT").Count() > 0))
                 {
                     var listMessages = xDoc.Descendants("RSP").Select(c => c).ToList();
                     // ToString serializes the first RSP with its markup, and the loop below then
                     // removes the literal RSP and TXT tags while keeping OBJECT markup. For
                     // <RSP><TXT>abc</TXT><OBJECT/></RSP> the result is abc followed by <OBJECT
                     // />, plus any line breaks and indentation that ToString added. Tags carrying
                     // attributes do not match these literal strings and stay.
                     returnVal = listMessages[0].ToString();

                     List<Parm> parmList = new List<Parm>() 
                    { new Parm {ShortName = "", LongName = "<RSP>"},
                      new Parm {ShortName = "", LongName = "<TXT>"},
                      new Parm {ShortName = "", LongName = "</TXT>"},
                      new Parm {ShortName = "", LongName = "</RSP>"}};
                     // Each Parm replaces every occurrence of its LongName with its ShortName, in
                     // list order, across the whole string.
                     parmList.ForEach(x => returnVal = returnVal.Replace(x.LongName, x.ShortName));
                 }
                 else
                 {
                     var listTextMessages = xDoc.Descendants("RSP").Elements("TXT").Select(c => c).ToList();
                     // Text-only reply: the first RSP-level TXT's text content is returned without
                     // markup.
                     returnVal = listTextMessages[0].Value;
                 }                
             }
         }
         catch (Exception ex)
         {
             WriteTrace("ParseARMessages", "getVarPortionMessageWithImages - Exception", ex.ToString(), "Error");
         }
         return returnVal;
     }

        public bool IsHotFile(string foxTalkReplyMessage, string payload)
        {
            bool returnValue = false;
            try
            {
                // Reads the first MKE anywhere in the document; ToUpper makes the test
                // case-insensitive, so "hfr" counts as a match. A reply without MKE lands in the
                // catch and returns false.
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


     private void WriteTrace(string className, string methodName, string traceMessage, string category)
     {
         if (_tracelistener != null)
         {
             // The message is built as ClassName-x : MethodName-y : TraceMessage-z and written
             // with category passed as Trace's category argument.
             Trace.WriteLine("ClassName" + "-" + className + " : " + 
                             "MethodName" + "-" + methodName + " : " +                              
                             "TraceMessage" + "-" + traceMessage, category);
         }
     }

     /// <summary>
     /// Pairs a tag string (LongName) with its replacement (ShortName) for the replace loop in
     /// getVarPortionMessageWithImages.
     /// </summary>
     internal class Parm
     {
         public string ShortName { get; set; }
         public string LongName  { get; set; }
     }
    }  
}
