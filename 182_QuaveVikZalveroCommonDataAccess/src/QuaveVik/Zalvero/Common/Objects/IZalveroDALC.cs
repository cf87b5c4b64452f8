/*
 * Declares a generic contract for reading and writing records of type T held in a data file, with
 * keys chosen by a short key number. Reads take the record by ref so an implementation can write
 * the fetched values back into the caller's object, while GetList returns a new list instead. Most
 * members report a BtrStatus, while Exists, Get, Delete, InsertOrUpdate and the two lock members
 * report only a Boolean.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Collections.Generic;


    public interface IZalveroDALC<T>
    {

        #region Open Database

        BtrStatus OpenFile(string datFileName, BtrFileMode accessMode, int cacheTimeout, bool enableTimestamp, string userId, string systemId);

        #endregion

        #region Get

        Boolean Exists(ref T commonObject, Int16 keyNumber);

        Boolean Get(ref T commonObject, Int16 keyNumber);

        BtrStatus GetEqual(ref T commonObject, Int16 keyNumber);

        BtrStatus GetFirst(ref T commonObject, Int16 keyNumber);

        BtrStatus GetGreater(ref T commonObject, Int16 keyNumber);

        BtrStatus GetGreaterOrEqual(ref T commonObject, Int16 keyNumber);

        BtrStatus GetLast(ref T commonObject, Int16 keyNumber);

        BtrStatus GetLess(ref T commonObject, Int16 keyNumber);

        BtrStatus GetLessOrEqual(ref T commonObject, Int16 keyNumber);

        /// <summary>
        /// Takes the object by value, so its fields can only serve as the starting key; matching
        /// records come back in the returned list.
        /// </summary>
        List<T> GetList(T commonObject, Int16 keyNumber);

        BtrStatus GetNext(ref T commonObject, Int16 keyNumber);

        BtrStatus GetPrevious(ref T commonObject, Int16 keyNumber);

        BtrStatus GoToBookMark(ref T commonObject);

        #endregion

        #region Step Operations

        /// <summary>
        /// Step members take no key number, unlike the Get members.
        /// </summary>
        BtrStatus StepFirst(ref T commonObject);

        BtrStatus StepLast(ref T commonObject);

        BtrStatus StepNext(ref T commonObject);

        BtrStatus StepPrevious(ref T commonObject);

        #endregion
        
        #region Insert

        Boolean Delete(T commonObject, Int16 keyNumber);

        BtrStatus Insert(ref T commonObject);

        Boolean InsertOrUpdate(T commonObject, short keyNumber);

        BtrStatus Save(ref T commonObject);

        BtrStatus SaveAndLockMulti(ref T commonObject, Int16 keyNumber);

        BtrStatus SaveAndLockSingle(ref T commonObject, short keyNumber);

        #endregion


        #region Update

        BtrStatus Update(ref T commonObject);

        Boolean LockMultiRecord(ref T commonObject, Int16 keyNumber);

        Boolean LockSingleRecord(ref T commonObject, Int16 keyNumber);
        #endregion



    }
}
