using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.Enums;
using QuaveVik.Zalvero.AVL.Tools.Parsers;
using RemoteConnection.Tests;
using Xunit;

namespace AVL.Tests
{
    public class GpsParserTests
    {
        private const string Rmc = "$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W*6A\r\n";

        private static List<double[]> Positions(NmeaInterpreter nmea)
        {
            List<double[]> got = new List<double[]>();
            nmea.DecimalPositionReceived += (lat, lon) => got.Add(new[] { lat, lon });
            return got;
        }

        [Fact]
        public void NmeaFromSerialPortGivesTheUnitPosition()
        {
            string link = Path.Combine(Path.GetTempPath(), "gps-" + Guid.NewGuid().ToString("N"));
            using (Socat gps = new Socat(link))
            {
                NmeaInterpreter nmea = new NmeaInterpreter();
                List<double[]> got = Positions(nmea);
                ExtSerialPort port = new ExtSerialPort("4800", "None", "One", "8", link);
                port.DisplayData += (s, e) => { if (e.MsgType == MessageType.Incoming) nmea.PreParse(e.Msg); };
                Assert.True(port.OpenPort());
                try
                {
                    gps.Write(Encoding.ASCII.GetBytes("noise" + Rmc));
                    for (int i = 0; i < 100 && got.Count == 0; i++)
                    {
                        Thread.Sleep(50);
                        nmea.InitialParse();
                    }
                }
                finally
                {
                    port.ClosePort();
                }
                Assert.Single(got);
                Assert.Equal(48.1173, got[0][0], 4);
                Assert.Equal(11.516667, got[0][1], 4);
            }
        }

        [Fact]
        public void SentenceWithBadChecksumIsDroppedAndTheNextOneParsed()
        {
            NmeaInterpreter nmea = new NmeaInterpreter();
            List<double[]> got = Positions(nmea);
            nmea.PreParse("$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W*6B\r\n"
                + "$GPRMC,123519,A,4807.038,S,01131.000,W,022.4,084.4,230394,003.1,W*65\r\n");
            nmea.InitialParse();
            Assert.Single(got);
            Assert.True(got[0][0] < 0 && got[0][1] < 0, "S and W give negative degrees");
        }

        [Fact]
        public void VoidFixGivesNoPosition()
        {
            Assert.False(new NmeaInterpreter().IsValid("$GPRMC,1*00"));
            NmeaInterpreter nmea = new NmeaInterpreter();
            List<double[]> got = Positions(nmea);
            nmea.PreParse("$GPRMC,123519,V,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W*7D\r\n");
            nmea.InitialParse();
            Assert.Empty(got);
        }

        [Fact]
        public void VoidFixReportsTheFixLostAndADifferentialFixGivesThePosition()
        {
            NmeaInterpreter nmea = new NmeaInterpreter();
            List<double[]> got = Positions(nmea);
            List<string> fix = new List<string>();
            nmea.FixLost += () => fix.Add("lost");
            nmea.FixObtained += () => fix.Add("obtained");
            nmea.PreParse("$GPRMC,123519,V,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W*7D\r\n");
            nmea.InitialParse();
            nmea.PreParse("$GPGGA,123519,4807.038,N,01131.000,E,2,08,0.9,545.4,M,46.9,M,,*44\r\n");
            nmea.InitialParse();
            Assert.Equal(new[] { "lost", "obtained" }, fix);
            Assert.Single(got);
        }
    }
}
