/*
 * Merges a batch of call updates so that compatible updates for the same call collapse into one
 * object, then filters what is returned. Process groups updates by UniqueId, and each new update
 * is compared with the last entry kept for its id. If no field holds a different non-null value,
 * the update is folded into that entry; otherwise it is appended as a separate entry. After the
 * pass, an id with one entry returns it as is. An id with several entries returns only those with
 * posted fields or history events, or just the first if none qualify.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELVANIX.CADfusion.API.Patterns
{
    /// <summary>
    /// Holds no fields, so one instance can process any number of batches and nothing carries over
    /// between them.
    /// </summary>
    public class CallCoalescing : IPreProcessor<CADCall>
    {
        /// <summary>
        /// Takes an incoming list of call updates and coalesces them into a single update per call.
        /// </summary>
        /// <param name="updates"></param>
        public static IEnumerable<CADCall> Coalesce( IEnumerable<CADCall> updates )
        {
            CallCoalescing coalescer = new CallCoalescing();
            // Delegates to a new instance, so the result is the same as calling Process directly.
            return coalescer.Process( updates );
        }
        /// <summary>
        /// Takes an incoming list of call updates and coalesces them into a single update per call.
        /// </summary>
        /// <param name="updates"></param>
        public IEnumerable<CADCall> Process( IEnumerable<CADCall> updates )
        {
            List<CADCall> lstRetVal = new List<CADCall>( );
            // Progress marker written before each stage; the catch block reports it so a failure
            // can be located within the loop.
            int iState = 0;
            try
            {
                if ( updates == null )
                {
                    // A null batch yields an empty list rather than an exception.
                    return lstRetVal;
                }
                iState = 1;
                // First, dump any updates into a dictionary organized by call number.
                Dictionary<string, List<CADCall>> dictCADCallUpdates = new Dictionary<string, List<CADCall>>( );
                iState = 2;
                foreach ( CADCall update in updates )
                {
                    if ( update == null )
                    {
                        // Null entries in the batch are skipped without any report.
                        continue;
                    }
                    if ( string.IsNullOrEmpty( update.UniqueId ) )
                    {
                        // UniqueId is the grouping key, so a missing one aborts the whole batch,
                        // and the catch below rewraps this exception with the current state.
                        throw new InvalidOperationException( "Call UniqueId is a required field, but it was not provided." );
                    }
                    iState = 3;
                    CADCall cl3rdPartyCallUpdate = null;
                    List<CADCall> lst3rdPartyCallUpdates = null;
                    // Only the most recently stored entry for this id is a merge candidate;
                    // earlier entries in the list are never revisited.
                    if ( dictCADCallUpdates.TryGetValue( update.UniqueId, out lst3rdPartyCallUpdates ) )
                    {
                        cl3rdPartyCallUpdate = lst3rdPartyCallUpdates.Count > 0 ? lst3rdPartyCallUpdates[lst3rdPartyCallUpdates.Count - 1] : null;
                    }
                    bool blCoalesce = cl3rdPartyCallUpdate != null;
                    // Two fields are compatible when either is absent, either holds a null value,
                    // or both strings compare equal with string.Compare, which is case-sensitive
                    // and culture-aware.
                    Func<DeltaField<string>, DeltaField<string>, bool> lambdaIsBlankOrSame = ( df1, df2 ) =>
                    {
                        return df1 == null || df2 == null || df1.Value == null || df2.Value == null || string.Compare( df1.Value, df2.Value ) == 0;
                    };
                    iState = 4;
                    // Merge only when every tracked field is compatible. Example: stored Nature
                    // "Fire" with incoming Nature null and City "Y" merges, but an incoming Nature
                    // "EMS" does not and becomes a new entry for the same id. Created time,
                    // latitude and longitude use the same absent-or-equal rule with ==.
                    bool blDoCoalesce = blCoalesce && lambdaIsBlankOrSame( update.Address, cl3rdPartyCallUpdate.Address )
                        && lambdaIsBlankOrSame( update.ApartmentNumber, cl3rdPartyCallUpdate.ApartmentNumber )
                        && lambdaIsBlankOrSame( update.CallerName, cl3rdPartyCallUpdate.CallerName )
                        && lambdaIsBlankOrSame( update.CallerPhone, cl3rdPartyCallUpdate.CallerPhone )
                        && lambdaIsBlankOrSame( update.City, cl3rdPartyCallUpdate.City )
                        && lambdaIsBlankOrSame( update.DispositionCode, cl3rdPartyCallUpdate.DispositionCode )
                        && lambdaIsBlankOrSame( update.Location, cl3rdPartyCallUpdate.Location )
                        && lambdaIsBlankOrSame( update.Nature, cl3rdPartyCallUpdate.Nature )
                        && lambdaIsBlankOrSame( update.Priority, cl3rdPartyCallUpdate.Priority )
                        && lambdaIsBlankOrSame( update.Zone, cl3rdPartyCallUpdate.Zone )
                        &&
                            (
                                ( update.TimeCreatedUTC == null || !update.TimeCreatedUTC.Value.HasValue || cl3rdPartyCallUpdate.TimeCreatedUTC == null || !cl3rdPartyCallUpdate.TimeCreatedUTC.Value.HasValue
                                    || update.TimeCreatedUTC.Value.Value == cl3rdPartyCallUpdate.TimeCreatedUTC.Value.Value )
                                &&
                                ( update.Latitude == null || !update.Latitude.Value.HasValue || cl3rdPartyCallUpdate.Latitude == null || !cl3rdPartyCallUpdate.Latitude.Value.HasValue
                                    || update.Latitude.Value.Value == cl3rdPartyCallUpdate.Latitude.Value.Value )
                                && ( update.Longitude == null || !update.Longitude.Value.HasValue || cl3rdPartyCallUpdate.Longitude == null || !cl3rdPartyCallUpdate.Longitude.Value.HasValue
                                    || update.Longitude.Value.Value == cl3rdPartyCallUpdate.Longitude.Value.Value )
                            );
                    iState = 5;
                    if ( blDoCoalesce )
                    {
                        // Coalesce from the update into the call. Note that this is a 3rd party server update,
                        // and we do NOT set any HasPosted flags.
                        if ( !string.IsNullOrEmpty( update.UniqueId ) )
                        {
                            cl3rdPartyCallUpdate.UniqueId = update.UniqueId;
                        }
                        iState = 6;
                        // Each non-null incoming value overwrites the stored one, so after the
                        // compatibility check this only fills gaps or rewrites a value that
                        // already compared equal. The stored entry is one of the caller's input
                        // objects, so it is changed in place, and the merged update itself is not
                        // kept.
                        if ( update.Address != null && update.Address.Value != null ) cl3rdPartyCallUpdate.Address = update.Address.Value;
                        if ( update.ApartmentNumber != null && update.ApartmentNumber.Value != null ) cl3rdPartyCallUpdate.ApartmentNumber = update.ApartmentNumber.Value;
                        if ( update.CallerName != null && update.CallerName.Value != null ) cl3rdPartyCallUpdate.CallerName = update.CallerName.Value;
                        if ( update.CallerPhone != null && update.CallerPhone.Value != null ) cl3rdPartyCallUpdate.CallerPhone = update.CallerPhone.Value;
                        if ( update.City != null && update.City.Value != null ) cl3rdPartyCallUpdate.City = update.City.Value;
                        if ( update.DispositionCode != null && update.DispositionCode.Value != null ) cl3rdPartyCallUpdate.DispositionCode = update.DispositionCode.Value;
                        if ( update.Location != null && update.Location.Value != null ) cl3rdPartyCallUpdate.Location = update.Location.Value;
                        if ( update.Nature != null && update.Nature.Value != null ) cl3rdPartyCallUpdate.Nature = update.Nature.Value;
                        if ( update.Priority != null && update.Priority.Value != null ) cl3rdPartyCallUpdate.Priority = update.Priority.Value;
                        if ( update.Zone != null && update.Zone.Value != null ) cl3rdPartyCallUpdate.Zone = update.Zone.Value;
                        if ( update.TimeCreatedUTC != null && update.TimeCreatedUTC.Value.HasValue ) cl3rdPartyCallUpdate.TimeCreatedUTC = update.TimeCreatedUTC.Value;
                        if ( update.Latitude != null && update.Latitude.Value.HasValue ) cl3rdPartyCallUpdate.Latitude = update.Latitude.Value;
                        if ( update.Longitude != null && update.Longitude.Value.HasValue ) cl3rdPartyCallUpdate.Longitude = update.Longitude.Value;
                        iState = 7;
                        // History events are appended to the stored entry, so it accumulates the
                        // events of every update folded into it.
                        foreach ( HistoryEvent hev in update.HistoryEvents )
                        {
                            cl3rdPartyCallUpdate.AddHistoryEvent( hev );
                        }
                        iState = 8;
                        CustomFields clUpdate = update.Custom;
                        CustomFields cl3rdPartyCallUpdateCustomFields = cl3rdPartyCallUpdate.Custom;
                        iState = 9;
                        // Custom fields are merged only when the incoming update has at least one.
                        if ( clUpdate != null && clUpdate.Source.Any( ) )
                        {
                            iState = 10;
                            if ( cl3rdPartyCallUpdateCustomFields == null || !cl3rdPartyCallUpdateCustomFields.Source.Any( ) )
                            {
                                // With no stored custom fields, the stored entry takes the
                                // incoming CustomFields object itself rather than a copy.
                                cl3rdPartyCallUpdate.Custom = clUpdate;
                            }
                            else
                            {
                                iState = 11;
                                // Union of both field sets, stored first and incoming second, so
                                // for a key present in both Last picks the incoming value.
                                // Example: stored {a:1, b:2} and incoming {b:3, c:4} give a:1,
                                // b:3, c:4. ToDictionary builds a separate collection before the
                                // loop writes back into the stored set.
                                foreach ( KeyValuePair<string, DeltaField<string>> pair in new[] { cl3rdPartyCallUpdateCustomFields.Source, clUpdate.Source }.SelectMany( dict => dict ).ToLookup( pair => pair.Key, pair => pair.Value ).ToDictionary( group => group.Key, group => group.Last( ) ) )
                                {
                                    cl3rdPartyCallUpdateCustomFields[pair.Key] = pair.Value;
                                }
                                iState = 12;
                            }
                        }
                        iState = 13;
                    }
                    else
                    {
                        iState = 14;
                        // Reached when the id has no stored entry or a field conflicts. The update
                        // starts a new entry, appended after the existing ones, so it becomes the
                        // next merge candidate for this id.
                        if ( dictCADCallUpdates.ContainsKey( update.UniqueId ) )
                        {
                            dictCADCallUpdates[update.UniqueId].Add( update );
                        }
                        else
                        {
                            dictCADCallUpdates[update.UniqueId] = new List<CADCall>( ) { update };
                        }
                        iState = 15;
                    }
                }
                iState = 15;
                // Builds the result one id at a time, in the dictionary's enumeration order.
                foreach ( List<CADCall> lstUpdates in dictCADCallUpdates.Values )
                {
                    // A lone entry is returned whatever its flags.
                    if ( lstUpdates.Count == 1 )
                    {
                        lstRetVal.Add( lstUpdates[0] );
                    }
                    else if ( lstUpdates.Count > 1 )
                    {
                        // Sort of confusing. First, we try to find a call that is marked as already
                        // having been updated. If we don't, just use the first call. The way I envision
                        // this working for 3rd party is that all of the subsequent updates ( {X :- (0+)}  where X is number of updates)
                        // are in the 'lstUpdates' and 'lstRetVal' is the set of updates that we MUST do because they
                        // represent a call object whose data fields were actually changed vs. prior data. (This
                        // is to prevent unecesary calls to the server when all of the timestamps are updated but nothing
                        // else was.)
                        CADCall clChanged = lstUpdates.FirstOrDefault( cl => cl.HasPostedFields || cl.HistoryEvents.Any( ) );
                        // When no entry for the id has posted fields or history events, only the
                        // first entry is returned, so each id still yields at least one update.
                        if ( clChanged == null )
                        {

                            lstRetVal.Add( lstUpdates[0] );
                        }
                        else
                        {
                            // Otherwise add only calls that were actualy changed.
                            for ( int i = 0; i < lstUpdates.Count; i++ )
                            {
                                CADCall cl = lstUpdates[i];
                                // Entries with neither posted fields nor history events are left
                                // out. Example: with entries [A, B, C] where only B is flagged,
                                // only B is returned.
                                if ( cl.HasPostedFields || cl.HistoryEvents.Any( ) )
                                {
                                    lstRetVal.Add( cl );
                                }
                                else
                                {
                                    // Skipped entries are reported on the console, and nothing
                                    // else records them.
                                    Console.WriteLine( string.Format( "Skipping an update for [{0}]", cl.CallNumber ) );

                                }
                            }
                        }

                    }
                }
                iState = 16;
            }
            catch ( Exception ex )
            {
                // Every failure, including the missing UniqueId check, is rethrown as a general
                // Exception that carries the last stage reached, with the original as the inner
                // exception.
                throw new Exception( string.Format("Exception in coalescer. State = {0}", iState), ex );
            }
            // The list is built eagerly, so all validation and merging happen before Process
            // returns.
            return lstRetVal;
        }
    }
}
