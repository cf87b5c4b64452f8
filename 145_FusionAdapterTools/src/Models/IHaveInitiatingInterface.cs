/*
 * Marks a type that exposes a read-only string naming the interface that initiated its
 * transaction.
 */
using System;

namespace FusionAdapterTools.Models
{
    public interface IHaveInitiatingInterface
    {
        String TransactionInitiatingInterface { get; }
    }
}
