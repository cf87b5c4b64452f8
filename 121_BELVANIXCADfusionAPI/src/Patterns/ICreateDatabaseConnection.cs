/*
 * Exposes a delegate that yields a DbConnection when invoked.
 */
using System;
using System.Data.Common;

namespace BELVANIX.CADfusion.API.Patterns
{
    public interface ICreateDatabaseConnection
    {
        Func<DbConnection> CreateDatabaseConnection { get; }
    }
}
