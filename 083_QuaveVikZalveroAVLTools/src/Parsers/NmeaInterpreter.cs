/*
 * Turns a stream of raw NMEA 0183 text into typed events. Callers append received text with
 * PreParse and then call InitialParse, which cuts the buffered text into lines starting at "$",
 * drops lines whose XOR checksum does not match, and hands the first matching line to Parse. Parse
 * dispatches on the sentence ID to one handler per sentence type (RMC, GSV, GSA, GGA, VTG, GLL);
 * each splits the fields with GetWords, converts numbers with en-US rules and raises whichever
 * events have subscribers. The buffer is shared between PreParse and InitialParse under one lock,
 * and a flag set by RMC parsing decides whether later VTG sentences are parsed.
 */
using System;
using System.Globalization;

namespace QuaveVik.Zalvero.AVL.Tools.Parsers
{
    /// <summary>
    /// Interprets NMEA sentences received in a string
    /// </summary>
    public class NmeaInterpreter
    {
        #region Delegate Definitions

        public delegate void PositionReceivedEventHandler(string latitude, string longitude);
        public delegate void DecimalPositionReceivedEventHandler(double decimalLatitude, double decimalLongitude);
        public delegate void DateTimeChangedEventHandler(DateTime dateTime);
        public delegate void BearingReceivedEventHandler(double bearing);
        public delegate void SpeedReceivedEventHandler(double speed);
        public delegate void FixObtainedEventHandler();
        public delegate void FixLostEventHandler();
        public delegate void SatelliteReceivedEventHandler(int pseudoRandomCode, int azimuth, int elevation, int signalToNoiseRatio);
        public delegate void HDOPReceivedEventHandler(double value);
        public delegate void VDOPReceivedEventHandler(double value);
        public delegate void PDOPReceivedEventHandler(double value);
        public delegate void AltitudeReceivedEventHandler(double value);
        public delegate void NumSatellitesInViewEventHandler(double value);
        public delegate void SpeedLimitReachedEventHandler();
        public delegate void ValidFixReceivedEventHandler(int value);
        public delegate void SatelliteFixEventHandler(string value);


        #endregion

        #region Event Definitions

        /// <summary>
        /// Every event is raised only after a null check, so with no subscriber nothing happens; in
        /// several handlers the field is not even parsed when its event has no subscriber.
        /// </summary>
        public event PositionReceivedEventHandler PositionReceived;
        public event DecimalPositionReceivedEventHandler DecimalPositionReceived;
        public event DateTimeChangedEventHandler DateTimeChanged;
        public event BearingReceivedEventHandler BearingReceived;
        public event SpeedReceivedEventHandler SpeedReceived;
        public event FixObtainedEventHandler FixObtained;
        public event FixLostEventHandler FixLost;
        public event SatelliteReceivedEventHandler SatelliteReceived;
        public event HDOPReceivedEventHandler HDOPReceived;
        public event VDOPReceivedEventHandler VDOPReceived;
        public event PDOPReceivedEventHandler PDOPReceived;
        public event AltitudeReceivedEventHandler AltitudeReceived;
        public event NumSatellitesInViewEventHandler NumSatellitesReceived;
        public event SatelliteFixEventHandler SatelliteFixReceived;
        #endregion

        #region Members

        /// <summary>
        /// Fixed en-US culture passed to every double.Parse here, so "." is always the decimal
        /// separator whatever the machine's culture; it is public and static, so a change is seen
        /// by every instance.
        /// </summary>
        public static CultureInfo NmeaCultureInfo = new CultureInfo("en-US");
        #endregion

        #region Class Constants
        /// <summary>
        /// Parsed with NmeaCultureInfo, and static field initializers run in textual order, so this
        /// line must stay below NmeaCultureInfo or it would parse with a null culture.
        /// </summary>
        public static double MPHPerKnot = double.Parse("1.150779", NmeaCultureInfo);
        #endregion

        #region Constructors

        #endregion

        #region Methods

        /// <summary>
        /// Assigned only from ParseGPRMC's result and read only by the VTG case in Parse: true
        /// after an RMC sentence that carried a speed field, and it stays true until an RMC
        /// sentence returns false.
        /// </summary>
        private bool _foundGPRMC;
        /// <summary>
        /// Text received but not yet cut into sentences, with null meaning empty; PreParse appends
        /// to it and InitialParse trims consumed text off the front.
        /// </summary>
        private string _raw_buffer = null;

        /// <summary>
        /// Appends a chunk without parsing it; chunks need not line up with sentence boundaries
        /// because InitialParse searches the joined text. Appending to a null buffer yields just
        /// the chunk, since string concatenation treats null as empty, and a null chunk is ignored.
        /// </summary>
        public void PreParse(string rawData)
        {
            if (rawData != null)
                lock (_bufferLock)
                    _raw_buffer += rawData;
        }

        /// <summary>
        /// Responsible for parsing a "good" NMEA sentence from the raw buffer
        /// rather than just taking the rawData and parsing it.
        /// </summary>
        public void InitialParse()
        {
            // Nothing has been buffered yet, so there is no sentence to look for.
            if(_raw_buffer == null) return;

            string sentence;
            int index_loc;
            int endSentence;

            // Length of the line terminator removed along with each sentence: 2 for CRLF, 1 for a
            // lone CR or LF.
            int newLineLength = 2;      // we need to know the length of the newline characters

            QuaveVik.Zalvero.AVL.Tools.DTO.AVLData avlData = null;

            // Each pass takes one line from the buffer, and the loop repeats until a line passes
            // the checksum test, so lines that fail it are dropped for good. For example, a buffer
            // of "xx$GPGGA,...*5C\r\n$GP" gives the sentence "$GPGGA,...*5C" and leaves "$GP" for
            // a later call.
            do
            {
                lock (_bufferLock)
                {
                    // look for the beginning of the line
                    index_loc = this._raw_buffer.IndexOf("$");
                    // Without a "$" no sentence can start anywhere in this text, so all of it is
                    // discarded; text before the first "$" is dropped the same way just below.
                    if (index_loc == -1)
                    {
                        // got nothing - erase the buffer so it doesn't get too full
                        this._raw_buffer = null;
                        return;
                    }

                    // chop of the front of the line - we don't care about the leading characters
                    this._raw_buffer = this._raw_buffer.Substring(index_loc);

                    // Reset on each pass so a one-character terminator found for one line does not
                    // carry over to the next.
                    newLineLength = 2;

                    // look for the end of the line
                    endSentence = this._raw_buffer.IndexOf("\r\n");
                    // CRLF is searched for first; only when the buffer holds none is a lone CR,
                    // then a lone LF, taken as the end of the line.
                    if (endSentence == -1)
                    {
                        // could be mixed LF / CR / CRLF sentences
                        newLineLength = 1;

                        // look for lone CR
                        endSentence = this._raw_buffer.IndexOf("\r");
                        if (endSentence == -1)
                        {
                            // nope, CR definitely doesn't exist

                            // look for lone LF
                            endSentence = this._raw_buffer.IndexOf("\n");
                            if (endSentence == -1)
                            {
                                // okay, can't find a sentence - just leave the buffer as it is and 
                                // leave until we get more data
                                return;
                            }
                        }
                    }

                    // chop off the bogus characters at the beginning and leave the preceding line in local
                    // variable
                    sentence = this._raw_buffer.Substring(0, endSentence);

                    // When ErrorLog.bLogErrors is set, each extracted line is logged followed by
                    // an "<end>" marker, before its checksum is tested.
                    if (ErrorLog.bLogErrors)
                        ErrorLog.LogError("NMEA Interpreter", "InitialParse", "SentenceFound", sentence + "<end>");

                    // chop off the front of the buffer (the line that we're about to parse)
                    // chopping off any preceding characters as well
                    this._raw_buffer = this._raw_buffer.Substring(endSentence + newLineLength);
                }
            }
            
            // The only way to exit the while is to find a valid sentence or
            // not have a full line
            while (!IsValid(sentence));

            // Reached only with a line that passed IsValid; Parse's result is discarded here, so
            // the caller gets no signal when a sentence is unhandled or yields nothing.
            if (ErrorLog.bLogErrors)
                ErrorLog.LogError("NMEA Interpreter", "InitialParse", "ParsingSentence", sentence);

            // parse next sentence
            Parse(sentence, out avlData);
        }

        /// <summary>
        /// PreParse's append and each extract-and-trim step in InitialParse take this lock, so an
        /// append never interleaves with a read and trim of the buffer.
        /// </summary>
        private Object _bufferLock = new object();

        /// <summary>
        /// Responsible for figuring out what to do with a complete NMEA sentence
        /// </summary>
        /// <param name="sentence">NMEA sentence in string format</param>
        /// <param name="oAvlData">AVLData, if it can be built.</param>
        /// <returns>Returns False if any problems if the sentence, else true</returns>
        private bool Parse(string sentence, out QuaveVik.Zalvero.AVL.Tools.DTO.AVLData oAvlData)
        {
            // Nothing else in this method assigns oAvlData, so callers always receive null.
            oAvlData = null;

            // GetWords cuts the text at "*", so the sentence must pass this check before it is
            // split.
            if (!IsValid(sentence))
            {
                return false;
            }

            if (ErrorLog.bLogErrors)
                ErrorLog.LogError("NMEA", "word", "debug", sentence);

            // words[0] is the sentence ID with its "$", such as "$GPRMC"; only these six exact IDs
            // are handled, so any other talker prefix falls to default and returns false.
            string[] words = GetWords(sentence);
            switch (words[0])
            {
                case "$GPRMC":
                    {
                        // The RMC result is kept so that VTG sentences, which also carry course
                        // and speed, are skipped while it is true.
                        _foundGPRMC = ParseGPRMC(sentence);
                        return _foundGPRMC;
                    }
                case "$GPGSV":
                    {
                        return ParseGPGSV(sentence);
                    }
                case "$GPGSA":
                    {
                        return ParseGPGSA(sentence);
                    }
                case "$GPGGA":
                    {
                        return ParseGPGGA(sentence);
                    }
                case "$GPVTG":
                    {
                        if (!_foundGPRMC)
                        {
                            // Only do this if there was not already a $RMC sentence this interval
                            return ParseGPVTG(sentence);
                        }
                        // A skipped VTG sentence leaves the switch here, and Parse returns false
                        // for it.
                        break;
                    }
                case "$GPGLL":
                    {
                        return ParseGPGLL(sentence);
                    }
                default:
                    {
                        return false;
                    }
            }
            return false;
        }

        /// <summary>
        /// Gets the a string array of "words" that represends the NMEA sentence.
        /// </summary>
        /// <param name="sentence">A complete NMEA sentence</param>
        /// <returns>a string array of "words" that represends the NMEA sentence</returns>
        private string[] GetWords(string sentence)
        {
            // Drops the "*" and checksum before splitting, so the last word has no "*hh" tail, and
            // empty fields stay as empty strings: "$GPVTG,,T,,M" splits into "$GPVTG", "", "T",
            // "", "M". A sentence with no "*" throws from Substring.
            sentence = sentence.Substring(0, sentence.IndexOf("*"));
            return sentence.Split(',');
        }

        private bool ParseGPRMC(string sentence)
        {
            // Becomes the result: true only when the speed field was present, whatever the
            // position or time fields held.
            bool gotSpeed = false;
            string[] words = GetWords(sentence);

            #region Status
            // Any status other than A returns before position, time, speed or course, and V raises
            // FixLost first. An empty status is let through.
            if (!string.IsNullOrEmpty(words[2]) && words[2].Trim() != "A")
            {
                if (words[2].Trim() == "V" && FixLost != null)
                {
                    FixLost();
                }
                return false;
            }
            #endregion

            #region Position

            // The position is used only when latitude, its hemisphere, longitude and its
            // hemisphere are all non-empty; & evaluates all four tests, which have no side
            // effects.
            if (words[3] != "" & (words[4] != "" & (words[5] != "" & words[6] != "")))
            {
                // Convert Degrees and Minutes to format minutes
                string strLatitude = words[3].Substring(0, 2) + "°";
                // The text form keeps the sentence's digits, the first two characters as degrees
                // and the rest as minutes, so "4807.038" and "N" become 48°07.038"N.
                strLatitude += words[3].Substring(2) + "\"";
                strLatitude += words[4];

                // Convert Degrees and Minutes to decimal format
                double decimalLatitude = 0;
                // ddmm.mmmm becomes decimal degrees: "4807.038" gives 48 + 7.038/60 = 48.1173,
                // negated for "S". Any parse failure leaves -999, which suppresses only
                // DecimalPositionReceived; the text form is still sent.
                try
                {
                    decimalLatitude = double.Parse(words[3].Substring(0, 2), NmeaCultureInfo);
                    double decimalMinutes = double.Parse(words[3].Substring(2), NmeaCultureInfo) / 60;
                    decimalLatitude += decimalMinutes;
                    if (words[4] == "S")
                        decimalLatitude *= -1;
                }
                catch (Exception)
                {
                    decimalLatitude = -999;
                }

                // Longitude has three degree digits, so "01131.000" and "E" give 011°31.000"E and
                // 11 + 31.000/60 = 11.5167, negated for "W".
                string strLongitude = words[5].Substring(0, 3) + "°";
                strLongitude += words[5].Substring(3) + "\"";
                strLongitude += words[6];

                double decimalLongitude = 0;
                try
                {
                    decimalLongitude = double.Parse(words[5].Substring(0, 3), NmeaCultureInfo);
                    double decimalMinutes = double.Parse(words[5].Substring(3), NmeaCultureInfo) / 60;
                    decimalLongitude += decimalMinutes;
                    if (words[6] == "W")
                        decimalLongitude = 0 - decimalLongitude;
                }
                catch (Exception)
                {
                    decimalLongitude = -999;
                }

                if (PositionReceived != null)
                {
                    PositionReceived(strLatitude, strLongitude);
                }
                if (DecimalPositionReceived != null && decimalLatitude != -999 && decimalLongitude != -999)
                {
                    DecimalPositionReceived(decimalLatitude, decimalLongitude);
                }
            }

            #endregion

            #region DateTime

            // Time is hhmmss with an optional fraction; hour, minute and second come from fixed
            // offsets and any digits from index 7 on become the millisecond count, so "123519.250"
            // gives 12:35:19.250. Short or non-digit text throws here, outside any try.
            if (words[1] != "")
            {
                int hour = Convert.ToInt32(words[1].Substring(0, 2));
                int min = Convert.ToInt32(words[1].Substring(2, 2));
                int sec = Convert.ToInt32(words[1].Substring(4, 2));
                int milliSec = 0;

                if (words[1].Length > 7)
                {
                    milliSec = Convert.ToInt32(words[1].Substring(7));
                }

                // The date comes from the machine's current UTC date, not from the sentence; the
                // built value has Unspecified kind, which ToLocalTime treats as UTC, so handlers
                // receive local time.
                DateTime now = DateTime.Now.ToUniversalTime();
                DateTime dt = new DateTime(now.Year, now.Month, now.Day, hour, min, sec, milliSec);
                if (DateTimeChanged != null)
                {
                    DateTimeChanged(dt.ToLocalTime());
                }
            }

            #endregion

            #region Speed

            // The field is multiplied by MPHPerKnot before SpeedReceived, so "10.0" gives
            // 11.50779; gotSpeed is set even when there is no subscriber.
            if (words[7] != "")
            {
                gotSpeed = true;
                double knots = (double.Parse(words[7], NmeaCultureInfo) * MPHPerKnot);
                if (SpeedReceived != null)
                {
                    SpeedReceived(knots);
                }
            }

            #endregion

            #region Bearing

            // The course is passed on exactly as parsed, with no range check.
            if (words[8] != "")
            {
                double trueCourset = double.Parse(words[8], NmeaCultureInfo);
                if (BearingReceived != null)
                {
                    BearingReceived(trueCourset);
                }
            }

            #endregion

            #region Fix

            // By this point the status is empty or trims to "A", since other values returned at
            // the top; only an exact "A" raises FixObtained, and an empty status raises nothing.
            if (words[2] != "")
            {
                switch (words[2])
                {
                    case "A":
                        {
                            if (FixObtained != null)
                            {
                                FixObtained();
                            }
                            break;
                        }
                    case "V":
                        {
                            if (FixLost != null)
                            {
                                FixLost();
                            }
                            break;
                        }
                }
            }
            #endregion
            if (gotSpeed)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Parses the GPGSV messages from the NEMA sentence to GPS values
        /// </summary>
        /// <param name="sentence">string containing the unparsed NEMA sentence</param>
        /// <returns>Boolean indicating of valid GPS was found in the NEMA sentence.</returns>
        private bool ParseGPGSV(string sentence)
        {
            int PRN = 0;    // Psuedo random code
            int ELEV = 0;   // Elevation
            int AZIM = 0;   // Azimuth in degrees
            int SNR = 0;   // Signal-to-noise ratio

            // Becomes the result: true when at least one complete satellite group was read.
            bool gotGPS = false;
            string[] words = GetWords(sentence);

            #region Satellites
            // Up to four groups of four fields follow the three header fields, at words 4-7, 8-11,
            // 12-15 and 16-19. Because & binds tighter than &&, the length test guards all four
            // lookups, and a group with any empty field is skipped whole.
            for (int x = 1; x <= 4; x++)
            {
                if (words.Length - 1 >= (x * 4) + (4 - 1) && words[x * 4] != "" &
                    words[(x * 4) + 1] != "" &
                    words[(x * 4) + 2] != "" &
                    words[(x * 4) + 3] != "")
                {
                    PRN = Convert.ToInt32(words[x * 4]);
                    AZIM = Convert.ToInt32(words[(x * 4) + 1]);
                    ELEV = Convert.ToInt32(words[(x * 4) + 2]);
                    SNR = Convert.ToInt32(words[(x * 4) + 3]);
                    gotGPS = true;

                    if (SatelliteReceived != null)
                    {
                        // The handler receives the values in the order PRN, ELEV, AZIM, SNR;
                        // Convert.ToInt32 above throws on non-digit text, which is not caught
                        // here.
                        SatelliteReceived(PRN, ELEV, AZIM, SNR);
                    }
                }
            }
            #endregion

            return gotGPS;
        }

        /// <summary>
        /// Parses the GPGSA messages from the NEMA sentence to GPS values
        /// </summary>
        /// <param name="sentence">string containing the unparsed NEMA sentence</param>
        /// <returns>Boolean indicating of valid GPS was found in the NEMA sentence.</returns>
        private bool ParseGPGSA(string sentence)
        {
            string[] words = GetWords(sentence);

            #region Mode1
            // Word 2 is the fix mode. Empty or "1" reports "1" to SatelliteFixReceived and returns
            // false with no DOP events; "2" and "3" report "2D" and "3D" and continue; any other
            // value returns false with no event.
            switch (words[2].Trim())
            {
                case "":
                case "1":
                    {
                        if (SatelliteFixReceived != null)
                        {
                            SatelliteFixReceived("1");
                        }
                        return false;
                    }
                case "2":
                    {
                        if (SatelliteFixReceived != null)
                        {
                            SatelliteFixReceived("2D");
                        }
                        break;
                    }
                case "3":
                    {
                        if (SatelliteFixReceived != null)
                        {
                            SatelliteFixReceived("3D");
                        }
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            #endregion

            #region PDOP
            // The DOP values sit at words 15, 16 and 17 and are parsed only when a handler is
            // attached, so a malformed value throws only while someone listens; modes 2 and 3
            // return true even when all three are empty.
            if (words[15] != "" && PDOPReceived != null)
            {
                double PDOP = double.Parse(words[15], NmeaCultureInfo);
                if (PDOPReceived != null)
                    PDOPReceived(PDOP);
            }
            #endregion

            #region HDOP
            if (words[16] != "" && HDOPReceived != null)
            {
                // HDOP
                double HDOP = double.Parse(words[16], NmeaCultureInfo);
                if (HDOPReceived != null)
                    HDOPReceived(HDOP);
            }
            #endregion

            #region VDOP
            if (words[17] != "" && VDOPReceived != null && (words[17].Contains("*") == false))
            {
                // VDOP
                double VDOP = double.Parse(words[17], NmeaCultureInfo);
                if (VDOPReceived != null)
                    VDOPReceived(VDOP);
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Compares the text after "*" with the checksum computed over the text before it, as an
        /// exact string match; the computed value is two uppercase hex digits, so a lowercase
        /// checksum or trailing whitespace fails, and with no "*" the whole sentence is compared.
        /// </summary>
        public bool IsValid(string sentence)
        {
            return sentence.Substring(sentence.IndexOf("*") + 1) == GetChecksum(sentence);
        }

        /// <summary>
        /// XORs every character before the "*" except "$", so "$AB*03" gives 0x41 ^ 0x42 = 0x03,
        /// formatted "03"; taking the first character as the start value equals XORing it into 0.
        /// </summary>
        private string GetChecksum(string sentence)
        {
            int checksum = 0;
            foreach (char character in sentence)
            {
                if (character == '*')
                    break;
                if (character == '$')
                    continue;

                if (checksum == 0)
                    checksum = Convert.ToByte(character);
                else
                    checksum = checksum ^ Convert.ToByte(character);
            }

            if (ErrorLog.bLogErrors)
                ErrorLog.LogError("NMEA Interpreter", "GetCheckSum", "CalcChecksum ", checksum.ToString("X2"));

            return checksum.ToString("X2");
        }

        private bool ParseGPGGA(string sentence)
        {
            // Becomes the result: true only when DecimalPositionReceived was raised, so a valid
            // position still returns false when nobody listens for decimal positions.
            bool gotPosition = false;
            string[] words = GetWords(sentence);

            #region Gps Status
            // Only quality 1, 2 or an empty field gets past here. Every other value returns false
            // before any event.
            if (!string.IsNullOrEmpty(words[6]) && words[6].Trim() != "1" && words[6].Trim() != "2")
            {
                return false;
            }
            #endregion

            #region Position

            // Same degree-minute conversion as ParseGPRMC, one word lower: latitude at words 2-3
            // and longitude at 4-5. The quality in word 6 must be present, but the longitude
            // hemisphere in word 5 is not tested.
            if (words[2] != "" & words[3] != "" & words[4] != "" & words[6] != "")
            {
                // Convert Degrees and Minutes to format minutes
                string strLatitude = words[2].Substring(0, 2) + "°";
                strLatitude += words[2].Substring(2) + "\"";
                strLatitude += words[3];

                // Convert Degrees and Minutes to decimal format
                double decimalLatitude = 0;
                try
                {
                    decimalLatitude = double.Parse(words[2].Substring(0, 2), NmeaCultureInfo);
                    double decimalMinutes = double.Parse(words[2].Substring(2), NmeaCultureInfo) / 60;
                    decimalLatitude += decimalMinutes;
                    if (words[3] == "S")
                        decimalLatitude *= -1;
                }
                catch (Exception)
                {
                    decimalLatitude = -999;
                }

                string strLongitude = words[4].Substring(0, 3) + "°";
                strLongitude += words[4].Substring(3) + "\"";
                strLongitude += words[5];

                double decimalLongitude = 0;
                try
                {
                    decimalLongitude = double.Parse(words[4].Substring(0, 3), NmeaCultureInfo);
                    double decimalMinutes = double.Parse(words[4].Substring(3), NmeaCultureInfo) / 60;
                    decimalLongitude += decimalMinutes;
                    if (words[5] == "W")
                        decimalLongitude = 0 - decimalLongitude;
                }
                catch (Exception)
                {
                    decimalLongitude = -999;
                }

                if (PositionReceived != null)
                {
                    PositionReceived(strLatitude, strLongitude);
                }
                if (DecimalPositionReceived != null && decimalLatitude != -999 && decimalLongitude != -999)
                {
                    gotPosition = true;
                    DecimalPositionReceived(decimalLatitude, decimalLongitude);
                }
            }

            #endregion

            #region DateTime

            // Time follows the same hhmmss rules as ParseGPRMC, with the date taken from the
            // machine's current UTC date.
            if (words[1] != "")
            {
                int hour = Convert.ToInt32(words[1].Substring(0, 2));
                int min = Convert.ToInt32(words[1].Substring(2, 2));
                int sec = Convert.ToInt32(words[1].Substring(4, 2));
                int milliSec = 0;

                if (words[1].Length > 7)
                {
                    milliSec = Convert.ToInt32(words[1].Substring(7));
                }
                DateTime now = DateTime.Now.ToUniversalTime();
                DateTime dt = new DateTime(now.Year, now.Month, now.Day, hour, min, sec, milliSec);
                if (DateTimeChanged != null)
                {
                    DateTimeChanged(dt.ToLocalTime());
                }
            }

            #endregion

            #region Num Satellites

            // Satellite count, HDOP and altitude are each parsed only when their event has a
            // subscriber, and each is passed on as parsed.
            if (words[7] != "" && NumSatellitesReceived != null)
            {
                Double nsr = double.Parse(words[7], NmeaCultureInfo);
                if (NumSatellitesReceived != null)
                {
                    NumSatellitesReceived(nsr);
                }
            }

            #endregion

            #region Hdop

            if (words[8] != "" && HDOPReceived != null)
            {
                Double hdop = double.Parse(words[8], NmeaCultureInfo);
                if (HDOPReceived != null)
                {
                    HDOPReceived(hdop);
                }
            }

            #endregion

            #region Altitude

            if (!string.IsNullOrEmpty(words[9]) && AltitudeReceived != null)
            {
                double altitude = Double.Parse(words[9], NmeaCultureInfo);
                if (AltitudeReceived != null)
                {
                    AltitudeReceived(altitude);
                }
            }

            #endregion

            #region Fix

            // Word 6 here is empty or trims to "1" or "2"; only the exact strings "1" and "2"
            // raise FixObtained, so a padded value such as " 1" raises FixLost.
            if (!string.IsNullOrEmpty(words[6]))
            {
                //  GPS                           DGPS
                if (words[6] == "1" || words[6] == "2")
                {
                    if (FixObtained != null)
                    {
                        FixObtained();
                    }
                }
                else
                {
                    if (FixLost != null)
                    {
                        FixLost();
                    }
                }
            }
            #endregion
            if (gotPosition)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        private bool ParseGPVTG(string sentence)
        {
            // Becomes the result, but it is set only when SpeedReceived has a subscriber.
            bool gotSpeed = false;
            string[] words = GetWords(sentence);

            #region Status
            // Sentences with at least ten words carry a mode in word 9, and only "A" or "D" get
            // past; shorter sentences skip this test entirely.
            if (words.Length >= 10 && words[9] != "A" && words[9] != "D")
            {
                return false;
            }
            #endregion

            #region Bearing

            // Word 1 is the true course and word 5 the speed in knots, converted with MPHPerKnot
            // as in ParseGPRMC.
            if (!string.IsNullOrEmpty(words[1]))
            {
                double trueCourse = double.Parse(words[1], NmeaCultureInfo);
                if (BearingReceived != null)
                {
                    BearingReceived(trueCourse);
                }
            }

            #endregion

            #region Speed

            if (!string.IsNullOrEmpty(words[5]))
            {
                double knots = (double.Parse(words[5], NmeaCultureInfo) * MPHPerKnot);
                if (SpeedReceived != null)
                {
                    SpeedReceived(knots);
                    gotSpeed = true;
                }
            }

            #endregion

            #region Fix

            // Only mode "A" raises FixObtained; "D" passes the status test but raises no fix
            // event, and nothing in this method raises FixLost.
            if (words.Length >= 10 && !string.IsNullOrEmpty(words[9]) && words[9] == "A")
            {
                if (FixObtained != null)
                {
                    FixObtained();
                }
            }

            #endregion
            if (gotSpeed)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        private bool ParseGPGLL(string sentence)
        {
            // Becomes the result: true when PositionReceived had a subscriber, even if the decimal
            // conversion failed.
            bool gotPosition = false;
            string[] words = GetWords(sentence);

            #region Status
            // Word 6 is the status: "A" raises FixObtained before position and time are read, any
            // other non-empty value returns false with no events, and an empty status continues
            // without a fix event.
            if (!string.IsNullOrEmpty(words[6]))
            {
                if (words[6] == "A")
                {
                    if (FixObtained != null)
                    {
                        FixObtained();
                    }
                }                
                else
                {
                    return false;
                }
            }
            #endregion

            #region Position

            // Latitude is at words 1-2 and longitude at 3-4, converted as in ParseGPRMC; the time
            // at word 5 follows the same hhmmss rules.
            if (!string.IsNullOrEmpty(words[1]) & !string.IsNullOrEmpty(words[2]) & !string.IsNullOrEmpty(words[3]) & !string.IsNullOrEmpty(words[4]))
            {
                // Convert Degrees and Minutes to format minutes
                string strLatitude = words[1].Substring(0, 2) + "°";
                strLatitude += words[1].Substring(2) + "\"";
                strLatitude += words[2];

                // Convert Degrees and Minutes to decimal format
                double decimalLatitude = 0;
                try
                {
                    decimalLatitude = double.Parse(words[1].Substring(0, 2), NmeaCultureInfo);
                    double decimalMinutes = double.Parse(words[1].Substring(2), NmeaCultureInfo) / 60;
                    decimalLatitude += decimalMinutes;
                    if (words[2] == "S")
                        decimalLatitude *= -1;
                }
                catch (Exception)
                {
                    decimalLatitude = -999;
                }

                string strLongitude = words[3].Substring(0, 3) + "°";
                strLongitude += words[3].Substring(3) + "\"";
                strLongitude += words[4];

                double decimalLongitude = 0;
                try
                {
                    decimalLongitude = double.Parse(words[3].Substring(0, 3), NmeaCultureInfo);
                    double decimalMinutes = double.Parse(words[3].Substring(3), NmeaCultureInfo) / 60;
                    decimalLongitude += decimalMinutes;
                    if (words[4] == "W")
                        decimalLongitude = 0 - decimalLongitude;
                }
                catch (Exception)
                {
                    decimalLongitude = -999;
                }

                if (PositionReceived != null)
                {
                    PositionReceived(strLatitude, strLongitude);
                    gotPosition = true;
                }
                if (DecimalPositionReceived != null && decimalLatitude != -999 && decimalLongitude != -999)
                {
                    DecimalPositionReceived(decimalLatitude, decimalLongitude);
                }
            }

            #endregion

            #region DateTime

            if (!string.IsNullOrEmpty(words[5]))
            {
                int hour = Convert.ToInt32(words[5].Substring(0, 2));
                int min = Convert.ToInt32(words[5].Substring(2, 2));
                int sec = Convert.ToInt32(words[5].Substring(4, 2));
                int milliSec = 0;

                if (words[5].Length > 7)
                {
                    milliSec = Convert.ToInt32(words[5].Substring(7));
                }
                DateTime now = DateTime.Now.ToUniversalTime();
                DateTime dt = new DateTime(now.Year, now.Month, now.Day, hour, min, sec, milliSec);
                if (DateTimeChanged != null)
                {
                    DateTimeChanged(dt.ToLocalTime());
                }
            }

            #endregion
            return gotPosition;
        }
        #endregion

    }
}
