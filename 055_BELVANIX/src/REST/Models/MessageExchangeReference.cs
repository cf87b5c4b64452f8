/*
 * Pairs a unique id with a counter to identify one message exchange; the constructor is internal,
 * so only this assembly can create one.
 */
using System;

namespace BELVANIX.REST.Models
{
    public class MessageExchangeReference
    {
        private long m_referenceCounter;

        private Guid m_referenceId;

        public static MessageExchangeReference Empty
        {
            get { return s_emptyReference; }
        }

        /// <summary>
        /// Empty is one shared instance holding Guid.Empty and counter 0.
        /// </summary>
        private static readonly MessageExchangeReference s_emptyReference = new MessageExchangeReference(Guid.Empty, 0);

        /// <summary>
        /// Code outside the assembly gets instances from Empty or from the reference factory.
        /// </summary>
        internal MessageExchangeReference(Guid referenceId, long referenceCounter)
        {
            m_referenceId = referenceId;
            m_referenceCounter = referenceCounter;
        }

        public Guid ReferenceId
        {
            get { return m_referenceId; }
            private set { m_referenceId = value; }
        }

        public long ReferenceCounter
        {
            get { return m_referenceCounter; }
            private set { m_referenceCounter = value; }
        }
    }
}
