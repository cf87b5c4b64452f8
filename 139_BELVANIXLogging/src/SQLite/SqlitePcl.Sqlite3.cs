using System;

namespace SQLite
{
    /// <summary>
    /// Flags controlling the creation of our database tables.
    /// </summary>
    [Flags]
    public enum CreateFlags
    {
        /// <summary>
        ///     No flags; create the table as is.
        /// </summary>
        None = 0,

        /// <summary>
        ///     Create a PRIMARY KEY for any entity without one.
        /// </summary>
        ImplicitPK = 1,

        /// <summary>
        ///     Create implicit indices based on column attributes in the entity.
        /// </summary>
        ImplicitIndex = 2,

        /// <summary>
        ///     Create both implicit indices and primary keys.
        /// </summary>
        AllImplicit = 3,

        /// <summary>
        ///     Force the primary key property to be auto incrementing.
        /// </summary>
        AutoIncPK = 4
    }

    /// <summary>
    /// ReadOnly and ReadWrite are alternatives. Add Create to ReadWrite to make a missing database
    /// file.
    /// </summary>
    [Flags]
    /// <summary>
    /// Options controling the behaviour of SQLiteConnection.
    /// </summary>
    public enum SQLiteOpenFlags
    {
        /// <summary>
        /// Open the database in read only mode.
        /// </summary>
        ReadOnly = 1,

        /// <summary>
        /// Open the database for editing.
        /// </summary>
        ReadWrite = 2, 

        /// <summary>
        /// Create the database if it doesn't exist.
        /// </summary>
        Create = 4,

        /// <summary>
        /// NoMutex and FullMutex choose the threading mode, and SharedCache and PrivateCache choose
        /// cache sharing. Use at most one of each pair.
        /// </summary>
        NoMutex = 0x8000,

        FullMutex = 0x10000,

        SharedCache = 0x20000,

        PrivateCache = 0x40000,

        /// <summary>
        /// These values share bits: 0x00300000 is 0x00100000 | 0x00200000. Test them by masking
        /// with 0x00700000 and comparing, because a plain flag test would confuse them.
        /// </summary>
        ProtectionComplete = 0x00100000,

        ProtectionCompleteUnlessOpen = 0x00200000,

        ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,

        ProtectionNone = 0x00400000
    }
}
