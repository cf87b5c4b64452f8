/*
 * Keeps two single-byte sequence numbers: a high-level one that advances by one and a low-level
 * one that alternates between 0 and 255.
 */
using System;

namespace QuaveVik.Zalvero.PelvirelServer.Helpers
{
    class SequenceManager
    {
        private byte llSequence;

        public byte LLSequence
        {
            get { return llSequence; }
            set { llSequence = value; }
        }
        
        private byte hlSequence;

        public byte HLSequence
        {
            get { return hlSequence; }
            set { hlSequence = value; }
        }

        public byte GetNextHLSequence(byte hlseq)
        {
            int nhlseq = System.Convert.ToInt32(hlseq);
            nhlseq++;
            // Wraps to 1 rather than 0, so 254 gives 255 and then 255 gives 1; the result is also
            // stored in HLSequence.
            if(nhlseq > 0xFF)
            {
                nhlseq = 0x01;
            }
            hlSequence = System.Convert.ToByte(nhlseq);
            return hlSequence;
        }

        /// <summary>
        /// Swaps 0 and 255 and returns any other byte unchanged; LLSequence is not updated.
        /// </summary>
        public byte ToggleLLSequence(byte llseq)
        {
            int nllseq = System.Convert.ToInt32(llseq);
            switch (nllseq)
            {
                case(0x00):
                    nllseq = 0xFF;
                    break;
                case(0xFF):
                    nllseq = 0x00;
                    break;
            }
            return System.Convert.ToByte(nllseq);
        }
    }
}
