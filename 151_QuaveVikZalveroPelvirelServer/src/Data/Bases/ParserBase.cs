/*
 * Abstract parser base that gives subclasses the same read-only STX, ETX and DLE framing constants
 * as PacketBase, with no ACK byte and no parsing logic of its own.
 */
using System;
using QuaveVik.Zalvero.PelvirelServer.Data.Interfaces;

namespace QuaveVik.Zalvero.PelvirelServer.Data.Bases
{
    public abstract class ParserBase : IParser
    {
        private Byte stx = 0x02;
        private Byte etx = 0x03;
        private Byte dle = 0x10;

        public Byte STX
        {
            get { return this.stx; }
        }

        public Byte ETX
        {
            get { return this.etx; }
        }

        public Byte DLE
        {
            get { return this.dle; }
        }

    }
}
