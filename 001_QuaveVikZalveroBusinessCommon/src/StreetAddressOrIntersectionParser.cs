/*
 * Parses a street address, or an intersection written as two streets joined by "/". Each of up to
 * two segments goes through StreetNameParser. When a segment's first word looks like a house
 * number, the segment is parsed again without that word, and the second result is kept only if it
 * passes the test below. Segments after the second are ignored.
 */
using System;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Business.Common
{
    public class StreetAddressOrIntersectionParser
    {
        private readonly QuasaLin _quasaLin;
        private readonly StreetNameParser _streetNameParser;

        public StreetAddressOrIntersectionParser(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            _streetNameParser = new StreetNameParser(_quasaLin);
        }

        public ParsedStreetName[] Parse(string streetAddressOrIntersection)
        {
            ParsedStreetName[] parsedStreetNames;

            try
            {
                // Empty pieces are dropped, so "Main St/" counts as one segment. A null input
                // throws here and the exception is rethrown.
                var intSections = streetAddressOrIntersection.Trim().Split(new[] {"/"},StringSplitOptions.RemoveEmptyEntries);

                if (intSections.Length > 1)
                {
                    parsedStreetNames = new ParsedStreetName[2];
                }
                else
                {
                    parsedStreetNames = new ParsedStreetName[1];

                    if (intSections.Length == 0)
                    {
                        // An empty or all-slash input still yields one parse, of an empty string.
                        intSections = new[] { "" };
                    }
                }

                for (var i = 0; i < parsedStreetNames.Length; i++)
                {
                    var streetName = intSections[i];
                    ParsedStreetName parts = _streetNameParser.Parse(streetName);
                    // When no house number is tried, revised is the same object as parts, so the
                    // shorter-name test below fails and parts is kept.
                    ParsedStreetName revised = parts;
                    decimal testNum;
                    var words = streetName.Split(' ');

                    // A numeric first word followed by more words, or three or more words whose first
                    // word contains a digit, is tried as a house number.
                    if ((decimal.TryParse(words[0], out testNum) && words.Length > 1) || (words.Length > 2 && words[0].IndexOfAny("0123456789".ToCharArray()) >= 0)) //might have a number
                    {
                        // Drops the first word but keeps the space after it: "123 Main St" leaves
                        // " Main St", and StreetNum becomes "123".
                        streetName = streetName.Substring(words[0].Length);
                        revised = _streetNameParser.Parse(streetName);
                        revised.StreetNum = words[0];
                    }

                    //if previously street num and street suffix was extracted from Original Address and now it became Empty then Revert those values 
                    if (!string.IsNullOrEmpty(revised.StreetName) 
                        && !string.IsNullOrEmpty(revised.StreetSuf) 
                        && revised.StreetName.Length < parts.StreetName.Length)
                    {
                        parsedStreetNames[i] = revised;
                    }                    
                    else
                    {
                        parsedStreetNames[i] = parts;
                    }
                }
            }
            catch (Exception eX)
            {
                throw eX;
            }

            return parsedStreetNames;
        }
    }
}
