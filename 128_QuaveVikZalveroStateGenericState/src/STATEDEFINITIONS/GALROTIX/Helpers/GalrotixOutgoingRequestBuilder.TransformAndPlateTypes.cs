/*
 * Runs a request document through an XSLT stylesheet loaded from the application's base directory,
 * and maps two-letter plate codes to plate type codes. TransformXml parses the input, loads and
 * applies the stylesheet through the instance's xsltSettings and xsltTransform fields, and reads
 * the output back as text. It returns an empty string on any error. GetLocalPlateType is a lookup
 * table with a catch-all default, and GetNCICPlateTypeFromLocal returns an empty string for every
 * input. The only shared state is the two XSLT fields, which TransformXml changes on every call.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;

    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX;

    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
    
    /// <summary>
    /// Builds the outgoing request.
    /// </summary>
    public partial class GalrotixOutgoingRequestBuilder : IEventBoardSubscriber
    {
        /// <summary>
        /// Runs sourceXml through the GALROTIX stylesheet and returns the result as a string. Any
        /// failure yields String.Empty instead of an exception, so callers cannot tell a failed
        /// transform from an empty result and must treat empty as nothing to send.
        /// </summary>
        private string TransformXml(string sourceXml)
        {
            // Every step below, from parsing through the stylesheet load to reading the output,
            // sits inside this one try. So malformed input, a missing stylesheet file or a
            // stylesheet error all end in the same catch.
            try
            {
                // The braces after this line are only a scope block. The three settings apply to
                // the reader created from this object.
                XmlReaderSettings settings = new XmlReaderSettings();
                {
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    settings.IgnoreWhitespace = true;
                    settings.IgnoreComments = true;
                }

                // The reader parses lazily, so malformed XML surfaces on Read or during Transform,
                // not here. A null sourceXml makes the StringReader constructor throw, which also
                // lands in the catch.
                XmlReader xmlReader = XmlReader.Create(new StringReader(sourceXml), settings);
                // Moves the reader onto its first node before it is handed to Transform.
                xmlReader.Read();

                // Output is buffered in memory so it can be re-read as a string once the transform
                // finishes.
                MemoryStream outputXml = new MemoryStream();
                // Turning on EnableScript lets the stylesheet run embedded script blocks. The
                // stylesheet is loaded again on every call, so changes to the file on disk take
                // effect on the next request.
                this.xsltSettings.EnableScript = true;

                //AppDomain.CurrentDomain.BaseDirectory  resolves to the executing directory
                this.xsltTransform.Load(AppDomain.CurrentDomain.BaseDirectory + @"STATEDEFINITIONS\GALROTIX\StyleSheets\GALROTIXTemplate.xslt", this.xsltSettings, new XmlUrlResolver());
                // Passing null for the argument list means the stylesheet sees no external
                // parameters. Its output goes into outputXml.
                this.xsltTransform.Transform(xmlReader, null, outputXml);

                // Reading starts at byte offset 1, so the first byte the transform wrote is not
                // part of the returned string.
                outputXml.Position = 1;

                // The false argument turns off byte-order-mark detection, so the remaining bytes
                // are decoded as UTF-8 exactly as they stand.
                StreamReader reader = new StreamReader(outputXml, new UTF8Encoding(), false);
                return reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                // The error text goes only to the console. Callers see String.Empty and nothing
                // else.
                Console.WriteLine(ex.ToString());
                return String.Empty;
            }
        }

        /// <summary>
        /// Maps a two-letter plate code to a two-digit plate type string by exact, case-sensitive
        /// match. For example, "AM" gives "51", "TR" gives "85", and an unlisted code such as "am"
        /// or "XY" gives "16" through the default.
        /// </summary>
        private String GetLocalPlateType(string plateCode)
        {
            String localPlateType = String.Empty;
            switch (plateCode)
            {
                  
                // Empty input is the only case that yields an empty result. Null does not match
                // this case and falls to the default, giving "16".
                case "":
                    localPlateType = "";
                    break;
                case "AM":
                    localPlateType = "51";
                    break;
                case "AP":
                    localPlateType = "70";
                    break;
                case "AQ":
                    localPlateType = "21";
                    break;
                case "AR":
                    localPlateType = "45";
                    break;
                case "AT":
                    localPlateType = "35";
                    break;
                case "BU":
                    localPlateType = "56";
                    break;
                case "CC":
                    localPlateType = "16";
                    break;
                case "CI":
                    localPlateType = "16";
                    break;
                case "CL":
                    localPlateType = "08";
                    break;
                case "CM":
                    localPlateType = "16";
                    break;
                case "CN":
                    localPlateType = "16";
                    break;	
                case "CO":
                    localPlateType = "76";
                    break;
                case "CU":
                    localPlateType = "16";
                    break;
                case "DA":
                    localPlateType = "16";
                    break;
                case "DB":
                    localPlateType = "16";
                    break;
                case "DD":
                    localPlateType = "16";
                    break;
                case "DL":
                    localPlateType = "62";
                    break;
                case "DP":
                    localPlateType = "16";
                    break;
                case "DU":
                    localPlateType = "16";
                    break;
                case "DV":
                    localPlateType = "16";
                    break;
                case "DX":
                    localPlateType = "16";
                    break;
                case "EX":
                    localPlateType = "16";
                    break;
                case "FD":
                    localPlateType = "16";
                    break;
                case "FG":
                    localPlateType = "16";
                    break;
                case "FM":
                    localPlateType = "16";
                    break;
                case "HI":
                    localPlateType = "16";
                    break;
                case "IP":
                    localPlateType = "16";
                    break;
                case "IT":
                    localPlateType = "16";
                    break;
                case "JJ":
                    localPlateType = "16";
                    break;
                case "LE":
                    localPlateType = "16";
                    break;
                case "LF":
                    localPlateType = "16";
                    break;
                case "LS":
                    localPlateType = "16";
                    break;
                case "MC":
                    localPlateType = "36";
                    break;
                case "MD":
                    localPlateType = "16";
                    break;
                case "MF":
                    localPlateType = "16";
                    break;
                case "ML":
                    localPlateType = "16";
                    break;
                case "MP":
                    localPlateType = "16";
                    break;
                case "MR":
                    localPlateType = "16";
                    break;
                case "MV":
                    localPlateType = "16";
                    break;
                case "MY":
                    localPlateType = "16";
                    break;
                case "NG":
                    localPlateType = "16";
                    break;
                case "NP":
                    localPlateType = "16";
                    break;
                case "QB":
                    localPlateType = "16";
                    break;
                case "QR":
                    localPlateType = "16";
                    break;
                case "PC":
                    localPlateType = "16";
                    break;
                case "PE":
                    localPlateType = "16";
                    break;
                case "PF":
                    localPlateType = "16";
                    break;
                case "PH":
                    localPlateType = "16";
                    break;
                case "PR":
                    localPlateType = "16";
                    break;
                case "PS":
                    localPlateType = "16";
                    break;
                case "PX":
                    localPlateType = "16";
                    break;
                case "RE":
                    localPlateType = "16";
                    break;
                case "RV":
                    localPlateType = "16";
                    break;
                case "SC":
                    localPlateType = "16";
                    break;
                case "SN":
                    localPlateType = "93";
                    break;
                case "ST":
                    localPlateType = "77";
                    break;
                case "SV":
                    localPlateType = "16";
                    break;
                case "TK":
                    localPlateType = "16";
                    break;
                case "TL":
                    localPlateType = "16";
                    break;
                case "TM":
                    localPlateType = "16";
                    break;
                case "TP":
                    localPlateType = "16";
                    break;
                case "TR":
                    localPlateType = "85";
                    break;
                case "TX":
                    localPlateType = "16";
                    break;
                case "US":
                    localPlateType = "16";
                    break;
                case "VF":
                    localPlateType = "16";
                    break;
                case "ZZ":
                    localPlateType = "16";
                    break;
                // Most named cases return "16", the same value as the default. Removing such a
                // case does not change the result, but any new code that needs a different value
                // must get its own case.
                default:
                    localPlateType = "16";
                    break;
            }
            return localPlateType;
        }

        /// <summary>
        /// The argument is ignored and the result is String.Empty for every input, including null.
        /// </summary>
        private String GetNCICPlateTypeFromLocal(string plateCode)
        {
            String ncicPlateType = String.Empty;
            return ncicPlateType;
        }
    }
}
