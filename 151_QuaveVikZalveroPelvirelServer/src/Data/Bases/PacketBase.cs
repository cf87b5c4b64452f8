/*
 * Abstract packet base that exposes the ASCII framing bytes STX (0x02), ETX (0x03), DLE (0x10) and
 * ACK (0x06) as read-only constants. Each concrete packet must store its own low-level sequence,
 * high-level sequence and checksum bytes.
 */
using System;
using QuaveVik.Zalvero.PelvirelServer.Data.Interfaces;

namespace QuaveVik.Zalvero.PelvirelServer.Data.Bases
{
    public abstract class PacketBase : IPacket
    {
        private Byte stx = 0x02;
        private Byte etx = 0x03;
        private Byte dle = 0x10;
        private Byte ack = 0x06;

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

        public Byte ACK
        {
            get { return this.ack; }
        }

        public abstract Byte LLSeq
        { 
            get; 
            set; 
        }

        public abstract Byte HLSeq
        {
            get;
            set;
        }

        public abstract Byte CKSUM
        {
            get;
            set;
        }
        
    }
}
