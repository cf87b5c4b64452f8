/*
 * Decodes TAIP text messages into AVLData records. ReadTaipMsg picks a path from the two-character
 * message ID: PV and LN messages each go to a decoder that walks the string field by field,
 * cutting off each fixed-width field once read, while TM messages only update the caller's GPS/UTC
 * time offset, which the PV and LN decoders subtract from their time of day. Decoders report
 * failure by returning false and adding text to errorMessage, catching only the exceptions that
 * short or non-numeric input causes.
 */
using System;
using QuaveVik.Zalvero.AVL.Tools.DTO;

namespace QuaveVik.Zalvero.AVL.Tools.Parsers
{
    class TAIPInterpreter
    {
            /// <summary>
            /// Static switch shared by all callers; the only thing it changes is whether the TM
            /// offset text is added to errorMessage.
            /// </summary>
            public static bool _bDebugMode = false;

        #region Methods

        /// <summary>
        /// Returns true only for a PV or LN message its decoder accepts; TM and unknown IDs return
        /// false with avl left null. sMsg needs at least four characters, because the ID is read at
        /// index 2 with no try, as "PV" from "&gt;RPV...".
        /// </summary>
        public static bool ReadTaipMsg(string sMsg, out AVLData avl, Boolean ignoreGpsUtcTimeOffset, ref Int32 iGpsUtcTimeOffset, out string errorMessage)
        {

            errorMessage = string.Empty;
            avl = null;
            bool bOK = false;

	
            // Isolate the Message ID pair
            if (ignoreGpsUtcTimeOffset == true)
            {
                // Zeroed through the ref parameter, so the caller's stored offset is cleared, not
                // just ignored for this message.
                iGpsUtcTimeOffset = 0;
            }
            switch (sMsg.Substring(2, 2))
            {
                case "PV":
                {
                        bOK = ReadTaipPvMsg(sMsg, out avl,iGpsUtcTimeOffset,ref errorMessage);
                        break;
                }
                    case "LN":
                {
                        bOK = ReadTaipLnMsg(sMsg,out avl,iGpsUtcTimeOffset,ref errorMessage);
                        break;
                    }
                case "TM":
                    {
                        // The offset is two characters at index 21; "00" leaves the caller's value
                        // unchanged, and a message shorter than 23 characters throws here,
                        // uncaught.
                        string os = sMsg.Substring(21, 2);
                        if (os != "00")
                        {
                            iGpsUtcTimeOffset = Convert.ToInt32(os);
                            if (_bDebugMode == true)
                            {
                                errorMessage += "GPS/UTC Time Offset = " + iGpsUtcTimeOffset.ToString();
                            }
                        }
                        break;
                    }
	    }
            return bOK;

        }

        private static bool ReadTaipPvMsg(string sMsg, out AVLData oAvl,Int32 iGpsUtcTimeOffset,ref string errorMessage)
        {
            // A null errorMessage becomes empty, so later text is appended to an actual string.
            if (string.IsNullOrEmpty(errorMessage))
                errorMessage = string.Empty;

            // Created before any check, so every false return after this hands back a partly
            // filled record instead of null.
            oAvl = new AVLData();
            
            try
            {
                // Drops the first character and expects "RPV"; each field below is read from the
                // front and then cut off, so the order of these steps fixes the field positions.
                sMsg = sMsg.Substring(1);
                if (sMsg.Substring(0, 3) != "RPV")
                {
                    errorMessage += "Invalid Message: " + sMsg;
                    return false;
                }

                sMsg = sMsg.Substring(3);
                // Five digits of seconds since midnight, placed on the current UTC date minus the
                // offset: "43200" with offset 0 gives 12:00:00 UTC today.
                string s_ut = sMsg.Substring(0, 5);
                long l_ut = Convert.ToInt32(s_ut);
                oAvl.sampleDateTime = DateTime.UtcNow.Date.AddSeconds(l_ut - iGpsUtcTimeOffset);
                oAvl.timeStampSpecified = true;


                sMsg = sMsg.Substring(5);
                // Latitude 8 bytes ASCII Decimal
                string s_lat = sMsg.Substring(0, 8);
                // Eight characters including the sign, in units of 1/100000 degree, so "+3312345"
                // gives 33.12345.
                oAvl.decimalLatitude = Convert.ToInt32(s_lat) / 100000.0;

                sMsg = sMsg.Substring(8);

                // Longitude 9 bytes ASCII Decimal
                string s_lon = sMsg.Substring(0, 9);
                // Nine characters scaled the same way, so "-09612345" gives -96.12345.
                oAvl.decimalLongitude = Convert.ToInt32(s_lon) / 100000.0;

                sMsg = sMsg.Substring(9);

                // Speed 3 bytes ASCII Decimal Positive Only
                string s_speed = sMsg.Substring(0, 3);
                oAvl.speed = Convert.ToInt16(s_speed);
                oAvl.speedSpecified = true;

                sMsg = sMsg.Substring(3);

                // At a speed of 4 or less the heading stays unspecified and its three characters
                // are skipped unread; the cut after this block happens in both cases.
                if (oAvl.speed <= 4)
                {
                    oAvl.headingSpecified = false;
                }
                else
                {
                    // Heading 3 bytes ASCII Decimal Represents 1-360? Degrees
                    string s_heading = sMsg.Substring(0, 3);
                    oAvl.heading = Convert.ToInt16(s_heading);
                    oAvl.headingSpecified = true;
                }
                sMsg = sMsg.Substring(3);

                Int16 i_fixQual = Convert.ToInt16(sMsg.Substring(0, 1));

                sMsg = sMsg.Substring(1);

                // The single digit after the fix qualifier decides acceptance: 0 or 1 returns
                // false, with the fields above already stored in oAvl.
                Int16 i_scopsPerSecond = Convert.ToInt16(sMsg.Substring(0, 1));

                if (i_scopsPerSecond == 0 || i_scopsPerSecond == 1)
                {
                    return false;
                }

            }
            catch (ArgumentOutOfRangeException)
            {
                // Substring throws this when the message is shorter than its fields; sMsg here
                // holds only the unread tail, not the whole message.
                errorMessage += "Error ArgumentOutOfRangeException: " + sMsg;
                return false;
            }
            catch (FormatException)
            {
                errorMessage += "Error FormatException: " + sMsg;
                return false;
            }
            return true;

        }

        private static bool ReadTaipLnMsg(string sMsg, out AVLData oAvl,Int32 iGpsUtcTimeOffset,ref string errorMessage)
        {
            if (string.IsNullOrEmpty(errorMessage))
                errorMessage = string.Empty;
            

            oAvl = new AVLData();
            
            try
            {
                sMsg = sMsg.Substring(1);
                if (sMsg.Substring(0, 3) != "RLN")
                {
                    errorMessage += "Invalid Message: " + sMsg;
                    return false;
                }

                sMsg = sMsg.Substring(3);

                // Eight digits of seconds since midnight in thousandths, so "43200500" gives
                // 43200.5 s, placed on today's UTC date minus the offset.
                double g_UTC = Convert.ToInt32(sMsg.Substring(0, 8)) / 1000d;
                oAvl.sampleDateTime = DateTime.UtcNow.Date.AddSeconds(g_UTC - iGpsUtcTimeOffset);
                oAvl.timeStampSpecified = true;


                sMsg = sMsg.Substring(8);
                // Latitude 10 bytes ASCII Decimal
                string s_lat = sMsg.Substring(0, 10);
                // Ten characters in units of 1/10000000 degree, so "+331234567" gives 33.1234567,
                // and the 11-character longitude is scaled the same way; Convert.ToInt64 is used
                // because that many digits can exceed the Int32 range.
                oAvl.decimalLatitude = Convert.ToInt64(s_lat) / 10000000d;

                sMsg = sMsg.Substring(10);

                // Longitude 11 bytes ASCII Decimal
                string s_lon = sMsg.Substring(0, 11);
                oAvl.decimalLongitude = Convert.ToInt64(s_lon) / 10000000d;

                sMsg = sMsg.Substring(11);

                // Elevation 9 bytes ASCII Decimal
                string s_elevation = sMsg.Substring(0, 9);
                // Nine characters in hundredths, so "+00012345" gives 123.45.
                oAvl.altitude = Convert.ToInt64(s_elevation) / 100.0;
                oAvl.altitudeSpecified = true;

                sMsg = sMsg.Substring(9);

                // Ground Speed 4 bytes ASCII Decimal Positive Only
                string s_speed = sMsg.Substring(0, 4);
                // Four digits in tenths, so "0453" gives 45.3; this scaled value is what the
                // heading test below compares with 4.
                oAvl.speed = Convert.ToInt32(s_speed) / 10.0;
                oAvl.speedSpecified = true;

                sMsg = sMsg.Substring(4);

                // Five characters between the speed and the heading are skipped unread.
                sMsg = sMsg.Substring(5);

                // At 4.0 or below the four heading characters are skipped unread; otherwise they
                // are read in tenths of a degree, so "0905" gives 90.5.
                if (oAvl.speed <= 4)
                {
                    oAvl.headingSpecified = false;
                }
                else
                {
                    // Heading 4 bytes ASCII Decimal Represents 1-360? Degrees
                    string s_heading = sMsg.Substring(0, 4);
                    oAvl.heading = Convert.ToInt32(s_heading) / 10.0;
                    oAvl.headingSpecified = true;
                }
                sMsg = sMsg.Substring(4);

                // Number of satellites 2 bytes ASCII Decimal
                Int16 i_numOfSatellites = Convert.ToInt16(sMsg.Substring(0, 2));
                // Each reported satellite takes four characters after the two-digit count, so a
                // count of "07" skips 2 + 28 = 30 characters; eleven more are then skipped to
                // reach the fix qualifier.
                sMsg = sMsg.Substring(2 + (i_numOfSatellites * 4));


                sMsg = sMsg.Substring(11);


                // Fix qualifier 1 byte 0= No Fix, 1 = Dead Recokoning, 2 = 2D Fix, 3 =  3D Fix, 4 = Not Used, 5 = DGPS Fix 6 = 2D DGPS Fix, 7 = 3D DGPS Fix
                Int16 i_fixQual = Convert.ToInt16(sMsg.Substring(0, 1));
                // Values 0 and 1 fail the message; every other digit, including one the list marks
                // as not used, is accepted.
                if (i_fixQual == 0 || i_fixQual == 1)
                {
                    return false;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                errorMessage += "Error ArgumentOutOfRangeException: " + sMsg;
                return false;
            }
            catch (FormatException)
            {
                // Unlike the other error paths, this one replaces errorMessage instead of
                // appending to it.
                errorMessage = "Error FormatException: " + sMsg;
                return false;
            }
            return true;

        }
        #endregion
    }
}
