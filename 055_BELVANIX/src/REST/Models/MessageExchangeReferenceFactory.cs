/*
 * Hands out references with a fresh GUID and a wrapping counter, under a lock so concurrent
 * callers get consecutive counters.
 */
using System;

namespace BELVANIX.REST.Models
{
    public class MessageExchangeReferenceFactory
    {
        private readonly object lockObj = new object();

        private const int MaxReferenceNumber = 10000;

        private int m_referenceCounter;

        public MessageExchangeReference GetReferenceNumber()
        {
            lock (lockObj)
            {
                m_referenceCounter++;
                // Counts from 1 to 9999, then 10000 wraps to 0, so the call after that gives 1.
                if (m_referenceCounter == MaxReferenceNumber)
                {
                    m_referenceCounter = 0;
                }

                return new MessageExchangeReference(Guid.NewGuid(), m_referenceCounter);
            }
        }
    }
}
