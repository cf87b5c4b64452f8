/*
 * Reads call records from a set of record files in one data folder. The constructor opens each
 * file once and keeps, for the object's whole life, one file accessor and one reusable record
 * buffer per file. The per-call list methods seek to the first record at or after a call number
 * and copy each matching record that follows into a new object. The whole-file methods walk from
 * the first record to the last, and the single-record lookups hand back the shared buffer itself.
 * GetAllOpenCalls also writes back: it clears the future-call flag on records whose scheduled time
 * has passed. Failures are posted to the shared EventBoard as error-level trace events, and
 * Dispose closes and releases every file and buffer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;


namespace QuaveVik.Zalvero.Mps.MDBPoller
{
    #region CallDB

    /// <summary>
    /// Registers itself on the EventBoard as a subscriber so it receives trace-switch events. Each
    /// rX field below is the working buffer for the matching clsX accessor. Every method that
    /// touches a file fills, reads and overwrites that one buffer, and nothing in the class
    /// serialises calls. Two calls on the same file must therefore not overlap, or they would share
    /// one buffer and one file position.
    /// </summary>
    public class CallDB : IEventBoardSubscriber
    {
        #region Private
        private string _mpsDataPath = string.Empty;

        /// <summary>
        /// Accessor and buffer for the open-call file. This is the only file opened in Normal mode
        /// and the only one written to, by GetAllOpenCalls. The same buffer also backs GetOpenCall,
        /// so a scan and a lookup overwrite each other's contents.
        /// </summary>
        private OpenCallDALC clsOpenCallBtr;
        private OpenCall rOpenCall;

        /// <summary>
        /// GetDispatch returns this buffer directly rather than a copy, so its contents change on
        /// the next GetDispatch call.
        /// </summary>
        private DispatchDALC clsDispatchBtr;
        private Dispatch rDispatch;

        private CalllinkDALC clsCALLLINKbtr;
        private Calllink rCallLink;

        private E911LinkDALC clsE911LinkBtr;
        private E911Link rE911Link;

        private CallnarrDALC clsCallNarrBtr;
        private Callnarr rCallNarr;

        private CallprtyDALC clsCallPrtyBtr;
        private Callprty rCallParty;

        private CallvehDALC clsCallVehBtr;
        private Callveh rCallVehicle;

        private CurinfoDALC clsCurInfoBtr;
        private Curinfo rCurInfo;

        private FireinfoDALC clsFireInfoBtr;
        private Fireinfo rFireInfo;

        private CalllocDALC clsCallLocBtr;
        private Callloc rCallLoc;

        /// <summary>
        /// The CLQInfo and CADImage record types name their key field CallNumber, not CallNum;
        /// their search methods set and compare that field.
        /// </summary>
        private CLQInfoDALC clsCLQInfoBtr;
        private CLQInfo rCLQInfo;

        private CADImageDALC clsCADImageBtr;
        private CADImage rCADImage;
        

        private PoudispDALC clsPouDispBtr;
        private Poudisp rPouDisp;

        /// <summary>
        /// Used only by GetCallEMD, which hands this buffer back directly in the same way
        /// GetDispatch does.
        /// </summary>
        private CallEMDDALC clsCallEMDBtr;
        private CallEMD rCallEMD;

        private CallProtDALC clsCallProtBtr;
        private CallProt rCallProtocol;

        /// <summary>
        /// Searched by CaseNumber through key number 2, unlike the other files, which use their
        /// default key.
        /// </summary>
        private MPSContDALC clsMPSContBtr;
        private MPSCont rMPSCont;

        /// <summary>
        /// Lets the release work in Dispose(bool) run only on the first call.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Holds the latest value received in a TraceOnEventArgs. It stays false until such an
        /// event arrives.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Used both to receive events and to post the error traces from every catch block in the
        /// class.
        /// </summary>
        private EventBoard _eventBoard;
        #endregion

        #region Constructors
        public CallDB(EventBoard eventBoard, string mpsDataPath)
        {
            // Subscribing before any file is opened means the board is already in place, so an
            // exception while opening can be posted from the catch below.
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _mpsDataPath = mpsDataPath;
            try
            {
                // This file is opened with BtrFileMode.Normal, while every other file uses
                // BtrFileMode.Read. GetAllOpenCalls locks and updates records in this file.
                // AutoTrimFields is set on each buffer right after it is created, before any query
                // uses it.
                clsOpenCallBtr = new OpenCallDALC(mpsDataPath + "\\\\OPENCALL.ZUR", "", false, BtrFileMode.Normal, -1, " ");
                rOpenCall = new OpenCall();
                rOpenCall.AutoTrimFields = true;

                // Files open one after another. If any accessor constructor throws, control jumps
                // to the catch, and that accessor and every later field stay null. Dispose
                // tolerates those nulls. A later list method on a null field posts an error and
                // returns an empty list, while the single-record lookups let the exception reach
                // their caller.
                clsDispatchBtr = new DispatchDALC(mpsDataPath + "\\DISPATCH.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rDispatch = new Dispatch();
                rDispatch.AutoTrimFields = true;

                clsCALLLINKbtr = new CalllinkDALC(mpsDataPath + "\\CALLLINK.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rCallLink = new Calllink();
                rCallLink.AutoTrimFields = true;

                clsE911LinkBtr = new E911LinkDALC(mpsDataPath + "\\E911LINK.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rE911Link = new E911Link();
                rE911Link.AutoTrimFields = true;

                clsCallNarrBtr = new CallnarrDALC(mpsDataPath + "\\CALLNARR.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rCallNarr = new Callnarr();
                rCallNarr.AutoTrimFields = true;

                clsCallPrtyBtr = new CallprtyDALC(mpsDataPath + "\\CALLPRTY.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rCallParty = new Callprty();
                rCallParty.AutoTrimFields = true;

                clsCallVehBtr = new CallvehDALC(mpsDataPath + "\\CALLVEH.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rCallVehicle = new Callveh();
                rCallVehicle.AutoTrimFields = true;

                clsCurInfoBtr = new CurinfoDALC(mpsDataPath + "\\CURINFO.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rCurInfo = new Curinfo();
                rCurInfo.AutoTrimFields = true;

                clsFireInfoBtr = new FireinfoDALC(mpsDataPath + "\\FIREINFO.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rFireInfo = new Fireinfo();
                rFireInfo.AutoTrimFields = true;

                clsCallLocBtr = new CalllocDALC(mpsDataPath + "\\CALLLOC.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rCallLoc = new Callloc();
                rCallLoc.AutoTrimFields = true;

                clsPouDispBtr = new PoudispDALC(mpsDataPath + "\\POUDISP.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rPouDisp = new Poudisp();
                rPouDisp.AutoTrimFields = true;

                clsCallEMDBtr = new CallEMDDALC(mpsDataPath + "\\CALLEMD.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rCallEMD = new CallEMD();
                rCallEMD.AutoTrimFields = true;

                clsCallProtBtr = new CallProtDALC(mpsDataPath + "\\CALLPROT.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rCallProtocol = new CallProt();
                rCallProtocol.AutoTrimFields = true;

                // The MPSCont file is opened like the others. Only its queries differ, by passing
                // key number 2.
                clsMPSContBtr = new MPSContDALC(mpsDataPath + "\\MPSCONT.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rMPSCont = new MPSCont();
                rMPSCont.AutoTrimFields = true;

                clsCLQInfoBtr = new CLQInfoDALC(mpsDataPath + "\\CLQINFO.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rCLQInfo = new CLQInfo();
                rCLQInfo.AutoTrimFields = true;

                clsCADImageBtr = new CADImageDALC(mpsDataPath + "\\CADIMAGE.ZUR", "", false, BtrFileMode.Read, -1, " ");
                rCADImage = new CADImage();
                rCADImage.AutoTrimFields = true;
            }
            catch (Exception ex) 
            {
                // Construction never fails outward. The exception text is posted as an error trace
                // labelled with the current thread's hash code, and the caller gets a partly
                // initialised object.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : Constructor - Exception", ex.ToString(), TraceLevel.Error));
            }

        }
        #endregion

        #region Methods
        #region Get Calls
        //**********************************************************************
        // GetCallLinksForCall
        //**********************************************************************
        public List<Calllink> GetCallLinksForCall(string callNum)
        {
            // A fresh list is built on each call, so the caller owns the result. If an exception
            // occurs, the catch posts it and the method returns whatever records were copied
            // before the failure, possibly none.
            List<Calllink> callLinks = new List<Calllink>();
            try
            {
                // Clearing the buffer first leaves only the call number set. That way no field
                // left over from an earlier search becomes part of the seek value.
                rCallLink.tClearRec();
                rCallLink.CallNum = callNum;
                // Positions on the first record whose key is at or after the given call number. An
                // exact match is not required, which is why the loop checks CallNum again.
                // Example: with records for calls 122, 123, 123 and 124 in key order, a search for
                // 123 lands on the first 123, copies two records and stops when it reads 124.
                clsCALLLINKbtr.GetGreaterOrEqual(ref rCallLink);
                // The loop ends on the first unsuccessful read, such as reaching the end of the
                // file, or on the first record for another call. A call with no records gives an
                // empty list. The check is an exact, case-sensitive string comparison.
                while ((clsCALLLINKbtr.LastStatus == BtrStatus.Success) && (rCallLink.CallNum == callNum))
                {
                    Calllink tempCallnarr = new Calllink();
                    // A copy is stored because the next GetNext overwrites rCallLink. Adding the
                    // buffer itself would fill the list with references to one object, all showing
                    // the last record read.
                    tempCallnarr.tClone(rCallLink);
                    callLinks.Add(tempCallnarr);
                    tempCallnarr = null;
                    clsCALLLINKbtr.GetNext(ref rCallLink);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetCallLinksForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return callLinks;
        }

        //**********************************************************************
        // GetE911LinksForCall
        //**********************************************************************
        public List<E911Link> GetE911LinksForCall(string callNum)
        {
            List<E911Link> e911Links = new List<E911Link>();
            try
            {
                rE911Link.tClearRec();
                rE911Link.CallNum = callNum;
                // Same seek-and-scan as GetCallLinksForCall, applied to the E911 link file with
                // its own buffer, so the two methods do not disturb each other's position.
                clsE911LinkBtr.GetGreaterOrEqual(ref rE911Link);
                while ((clsE911LinkBtr.LastStatus == BtrStatus.Success) && (rE911Link.CallNum == callNum))
                {
                    E911Link tempE911Links = new E911Link();
                    tempE911Links.tClone(rE911Link);
                    e911Links.Add(tempE911Links);
                    tempE911Links = null;
                    clsE911LinkBtr.GetNext(ref rE911Link);
                }
            }
            catch (Exception ex) 
            {
                // The trace text names this method GetE911LinkForCall, which is what appears in
                // the posted error.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetE911LinkForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return e911Links;
        }

      
        //**********************************************************************
        // GetCallLocsForCall
        //**********************************************************************
        public List<Callloc> GetCallLocsForCall(string callNum)
        {
            List<Callloc> callLocs = new List<Callloc>();
            try
            {
                rCallLoc.tClearRec();
                rCallLoc.CallNum = callNum;
                // Seeks the call-location file by call number and then collects each consecutive
                // matching record as a separate copy.
                clsCallLocBtr.GetGreaterOrEqual(ref rCallLoc);
                while ((clsCallLocBtr.LastStatus == BtrStatus.Success) && (rCallLoc.CallNum == callNum))
                {
                    Callloc tempCallLoc = new Callloc();
                    tempCallLoc.tClone(rCallLoc);
                    callLocs.Add(tempCallLoc);
                    tempCallLoc = null;
                    clsCallLocBtr.GetNext(ref rCallLoc);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetCallLocsForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return callLocs;
        }
        //**********************************************************************
        // GetCLQInfosforCall
        //**********************************************************************
        public List<CLQInfo> GetCLQInfoForCall(string callNum)
        {
            List<CLQInfo> clqInfos = new List<CLQInfo>();
            try
            {
                rCLQInfo.tClearRec();
                // The seek value goes into CallNumber, and the loop below compares the same field,
                // so the two must stay in step if the field is renamed.
                rCLQInfo.CallNumber = callNum;
                clsCLQInfoBtr.GetGreaterOrEqual(ref rCLQInfo);
                while ((clsCLQInfoBtr.LastStatus == BtrStatus.Success) && (rCLQInfo.CallNumber == callNum))
                {
                    CLQInfo tempCLQInfo = new CLQInfo();
                    tempCLQInfo.tClone(rCLQInfo);
                    clqInfos.Add(tempCLQInfo);
                    tempCLQInfo = null;
                    clsCLQInfoBtr.GetNext(ref rCLQInfo);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetCLQInfoForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return clqInfos;
        }
        //**********************************************************************
        // GetCADImageforCall
        //**********************************************************************
        public List<CADImage> GetCADImageForCall(string callNum)
        {
            List<CADImage> cadImages = new List<CADImage>();
            try
            {
                rCADImage.tClearRec();
                rCADImage.CallNumber = callNum;
                // Same pattern as GetCLQInfoForCall, keyed on CallNumber in the CAD image file.
                clsCADImageBtr.GetGreaterOrEqual(ref rCADImage);
                while ((clsCADImageBtr.LastStatus == BtrStatus.Success) && (rCADImage.CallNumber == callNum))
                {
                    CADImage tempCADImage = new CADImage();
                    tempCADImage.tClone(rCADImage);
                    cadImages.Add(tempCADImage);
                    tempCADImage = null;
                    clsCADImageBtr.GetNext(ref rCADImage);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetCADImageForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return cadImages;
        }
        //**********************************************************************
        // GetCallNarrsforCall
        //**********************************************************************
        public List<Callnarr> GetCallNarrsForCall(string callNum)
        {
            List<Callnarr> callNarrs = new List<Callnarr>();
            try
            {
                rCallNarr.tClearRec();
                rCallNarr.CallNum = callNum;
                // Narrative records for the call are returned in the order they are read from the
                // file.
                clsCallNarrBtr.GetGreaterOrEqual(ref rCallNarr);
                while ((clsCallNarrBtr.LastStatus == BtrStatus.Success) && (rCallNarr.CallNum == callNum))
                {
                    Callnarr tempcallnarr = new Callnarr();
                    tempcallnarr.tClone(rCallNarr);
                    callNarrs.Add(tempcallnarr);
                    tempcallnarr = null;
                    clsCallNarrBtr.GetNext(ref rCallNarr);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetCallNarrsForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return callNarrs;
        }

        //**********************************************************************
        // GetCallPrtysforCall
        //**********************************************************************
        public List<Callprty> GetCallPrtysForCall(string callNum)
        {
            List<Callprty> callParties = new List<Callprty>();
            try
            {
                rCallParty.tClearRec();
                rCallParty.CallNum = callNum;
                // Collects every party record for the call. The comparison stops at the first
                // record that carries a different call number.
                clsCallPrtyBtr.GetGreaterOrEqual(ref rCallParty);
                while ((clsCallPrtyBtr.LastStatus == BtrStatus.Success) && (rCallParty.CallNum == callNum))
                {
                    Callprty tempCallparty = new Callprty();
                    tempCallparty.tClone(rCallParty);
                    callParties.Add(tempCallparty);
                    tempCallparty = null;
                    clsCallPrtyBtr.GetNext(ref rCallParty);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetCallPrtysForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return callParties;
        }
        //**********************************************************************
        // GetMPSContsforCall
        //**********************************************************************
        public List<MPSCont> GetMPSContsForCall(string callNum)
        {
            List<MPSCont> mpsConts = new List<MPSCont>();
            try
            {
                rMPSCont.tClearRec();
                // The match is on CaseNumber, filled from the callNum argument. The loop below
                // compares the same field.
                rMPSCont.CaseNumber = callNum;
                // Passes key number 2 instead of the default key. GetNext below passes the same
                // number so the scan continues in the order the seek used. Changing one without
                // the other would walk records in a different order from where the seek landed.
                clsMPSContBtr.GetGreaterOrEqual(ref rMPSCont, 2);
                while ((clsMPSContBtr.LastStatus == BtrStatus.Success) && (rMPSCont.CaseNumber == callNum))
                {
                    MPSCont tempMPSCont = new MPSCont();
                    tempMPSCont.tClone(rMPSCont);
                    mpsConts.Add(tempMPSCont);
                    tempMPSCont = null;
                    clsMPSContBtr.GetNext(ref rMPSCont, 2);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetMPSContsForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return mpsConts;
        }
        //**********************************************************************
        // GetCallVehsforCall
        //**********************************************************************
        public List<Callveh> GetCallVehsForCall(string callNum)
        {
            List<Callveh> callVehs = new List<Callveh>();
            try
            {
                rCallVehicle.tClearRec();
                rCallVehicle.CallNum = callNum;
                // Vehicle records for the call are copied one by one, because rCallVehicle is
                // overwritten on each read.
                clsCallVehBtr.GetGreaterOrEqual(ref rCallVehicle);
                while ((clsCallVehBtr.LastStatus == BtrStatus.Success) && (rCallVehicle.CallNum == callNum))
                {
                    Callveh tempCallveh = new Callveh();
                    tempCallveh.tClone(rCallVehicle);
                    callVehs.Add(tempCallveh);
                    tempCallveh = null;
                    clsCallVehBtr.GetNext(ref rCallVehicle);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetCallVehsForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return callVehs;
        }
        //**********************************************************************
        // GetCallProtforCall
        //**********************************************************************
        public List<CallProt> GetCallProtsForCall(string callNum)
        {
            List<CallProt> callProts = new List<CallProt>();
            try
            {
                rCallProtocol.tClearRec();
                rCallProtocol.CallNumber = callNum;
                // The protocol record type uses CallNumber as its key field, like CLQInfo and
                // CADImage.
                clsCallProtBtr.GetGreaterOrEqual(ref rCallProtocol);
                while ((clsCallProtBtr.LastStatus == BtrStatus.Success) && (rCallProtocol.CallNumber == callNum))
                {
                    CallProt tempcallprot = new CallProt();
                    tempcallprot.tClone(rCallProtocol);
                    callProts.Add(tempcallprot);
                    tempcallprot = null;
                    clsCallProtBtr.GetNext(ref rCallProtocol);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetCallProtsForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return callProts;
        }
        //**********************************************************************
        // GetPouDispforCall
        //**********************************************************************
        public List<Poudisp> GetPouDispsForCall(string callNum)
        {
            List<Poudisp> pouDisps = new List<Poudisp>();
            try
            {
                rPouDisp.tClearRec();
                rPouDisp.CallNum = callNum;
                // Seeks the POUDISP file by CallNum and collects matching records the same way as
                // the other per-call lists.
                clsPouDispBtr.GetGreaterOrEqual(ref rPouDisp);
                while ((clsPouDispBtr.LastStatus == BtrStatus.Success) && (rPouDisp.CallNum == callNum))
                {
                    Poudisp tempPouDisp = new Poudisp();
                    tempPouDisp.tClone(rPouDisp);
                    pouDisps.Add(tempPouDisp);
                    tempPouDisp = null;
                    clsPouDispBtr.GetNext(ref rPouDisp);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetPouDispsForCall - Exception", ex.ToString(), TraceLevel.Error));
            }
            return pouDisps;
        }

        /// <summary>
        /// Gets List of the OpenCalls with the specified call number.
        /// </summary>
        /// <returns>List of OpenCall objects</returns>
        public List<OpenCall> GetAllOpenCalls(string callNum)
        {
            List<OpenCall> openCalls = new List<OpenCall>();
            try
            {
                rOpenCall.tClearRec();
                // Only the call number is set, unlike GetOpenCall, so the scan is not narrowed to
                // one troop and barracks.
                rOpenCall.CallNum = callNum;

                clsOpenCallBtr.GetGreaterOrEqual(ref rOpenCall);
                while ((clsOpenCallBtr.LastStatus == BtrStatus.Success) && (rOpenCall.CallNum == callNum))
                {
                    #region Test for Future Call
                    // Future calls carry Y in FutureCallYN. A due one is switched to N here, as a
                    // side effect of reading the list.
                    if (rOpenCall.FutureCallYN == "Y")
                    {
                        // The stored date and time digits are joined and compared as one number
                        // against the current yyyyMMddHHmm value. This works only when FutureDate
                        // and FutureTime are digit strings of the same widths as that format.
                        // Example: with the same date digits in both numbers, a FutureTime of 1430
                        // is due from 14:30 onward, since 1430 is no larger than 1430 or 1500. A
                        // blank or non-numeric field makes long.Parse throw, which ends the whole
                        // scan through the catch.
                        if (long.Parse(rOpenCall.FutureDate + rOpenCall.FutureTime) <= long.Parse(GetCurrentDateTimeYMD()))
                        {
                            // The record is locked before it is changed. If the lock cannot be
                            // taken, the flag stays Y in both the file and the returned copy, and
                            // the check runs again on the next scan.
                            if (clsOpenCallBtr.LockMultiRecord(ref rOpenCall, 0))
                            {
                                rOpenCall.FutureCallYN = "N";
                                // Update writes from rOpenCall, so the buffer must still hold this
                                // record at this point. The lock is released only after the write.
                                clsOpenCallBtr.Update(ref rOpenCall);
                                clsOpenCallBtr.UnlockMultiRecord(true);
                            }
                        }
                    }
                    #endregion

                    // The clone is taken after the flag change, so the returned copy shows N
                    // whenever the lock succeeded.
                    OpenCall tempOpenCall = new OpenCall();
                    tempOpenCall.tClone(rOpenCall);
                    openCalls.Add(tempOpenCall);
                    tempOpenCall = null;
                    clsOpenCallBtr.GetNext(ref rOpenCall);
                }
            }
            catch (Exception ex) 
            {
                // An exception here, including a failed parse of the future date and time, stops
                // the scan. The list then holds only the open calls copied before that record.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetAllOpenCalls - Exception", ex.ToString(), TraceLevel.Error));
            }
            return openCalls;
        }

        #endregion

        #region Get Active

        /// <summary>
        /// Gets List of all available current calls.
        /// </summary>
        /// <returns>List of Curinfo objects</returns>
        public List<Curinfo> GetAllCurInfos()
        {
            // Unlike the per-call methods, there is no call-number filter here. The result is
            // every record in the file.
            List<Curinfo> currentCalls = new List<Curinfo>();
            try
            {
                rCurInfo.tClearRec();
                // GetFirst starts at the first record in the file's key order. The loop then runs
                // until a read fails, so an empty file gives an empty list.
                clsCurInfoBtr.GetFirst(ref rCurInfo);
                while (clsCurInfoBtr.LastStatus == BtrStatus.Success)
                {
                    Curinfo tempCurInfo = new Curinfo();
                    tempCurInfo.tClone(rCurInfo);
                    currentCalls.Add(tempCurInfo);
                    tempCurInfo = null;
                    clsCurInfoBtr.GetNext(ref rCurInfo);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetAllCurInfos - Exception", ex.ToString(), TraceLevel.Error));
            }
            return currentCalls;
        }

        /// <summary>
        /// Gets List of all available Fire Calls.
        /// </summary>
        /// <returns>List of Fireinfo objects</returns>
        public List<Fireinfo> GetAllFireInfos()
        {
            List<Fireinfo> fireCalls = new List<Fireinfo>();
            try
            {
                rFireInfo.tClearRec();
                // Same full-file walk as GetAllCurInfos, on the fire-info file with its own
                // buffer.
                clsFireInfoBtr.GetFirst(ref rFireInfo);
                while (clsFireInfoBtr.LastStatus == BtrStatus.Success)
                {
                    Fireinfo tempFireInfo = new Fireinfo();
                    tempFireInfo.tClone(rFireInfo);
                    fireCalls.Add(tempFireInfo);
                    tempFireInfo = null;
                    clsFireInfoBtr.GetNext(ref rFireInfo);
                }
            }
            catch (Exception ex) 
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallDB",
                    "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetAllFireInfos - Exception", ex.ToString(), TraceLevel.Error));
            }
            return fireCalls;
        }

        #endregion

        #region Get Specific Stuffs

        /// <summary>
        /// Gets Dispatch record with the specified parameters
        /// </summary>
        public Dispatch GetDispatch(string callNumber)
        {
            // There is no try block here, so an exception from the data layer reaches the caller
            // rather than being posted to the board.
            rDispatch.tClearRec();
            rDispatch.CallNum = callNumber;

            // GetEqual needs a record whose key equals the call number exactly, unlike the
            // at-or-after seek used by the list methods.
            if (clsDispatchBtr.GetEqual(ref rDispatch) == BtrStatus.Success)
            {
                // Returns the shared buffer. A caller that needs to keep the data past the next
                // GetDispatch should copy it with tClone.
                return rDispatch;
            }
            else
            {
                // A miss returns a cleared record, never null. Callers tell a miss apart by its
                // blank fields.
                rDispatch.tClearRec();
                return rDispatch;
            }
        }

        /// <summary>
        /// Gets OpenCall record with the specified parameters
        /// </summary>
        public OpenCall GetOpenCall(string troop,string barracks,string callNumber)
        {
            // Troop, barracks and call number together form the lookup value. The returned object
            // is rOpenCall, which GetAllOpenCalls also scans with, so either call overwrites what
            // the other returned.
            rOpenCall.tClearRec();
            rOpenCall.Troop = troop;
            rOpenCall.Barracks = barracks;
            rOpenCall.CallNum = callNumber;

            if (clsOpenCallBtr.GetEqual(ref rOpenCall) == BtrStatus.Success)
            {
                return rOpenCall;
            }
            else
            {
                // As with GetDispatch, a miss yields the cleared shared buffer rather than null.
                rOpenCall.tClearRec();
                return rOpenCall;
            }
        }

        /// <summary>
        /// Gets CallEMD record EQUAL
        /// </summary>
        public CallEMD GetCallEMD(string callNumber)
        {
            // The lookup sets CallNumber only, and the result is the shared rCallEMD, cleared on a
            // miss.
            rCallEMD.tClearRec();
            rCallEMD.CallNumber = callNumber;

            if (clsCallEMDBtr.GetEqual(ref rCallEMD) == BtrStatus.Success)
            {
                return rCallEMD;
            }
            else
            {
                rCallEMD.tClearRec();
                return rCallEMD;
            }
        }
        #endregion

        #region Supporting Methods

        /// <summary>
        /// Gets the current date and time in YYYYMMDDhhmm format.
        /// </summary>
        private string GetCurrentDateTimeYMD()
        {
            // Uses local time in 24-hour form. The 12 digits fit in a long and sort numerically in
            // time order, which the future-call check in GetAllOpenCalls relies on.
            return DateTime.Now.ToString("yyyyMMddHHmm");
        }
        
        public void EventBoard_EventPosted(Object sender, EventArgs e)
        {
            // Only TraceOnEventArgs is handled. Every other event posted to the board, including
            // this class's own trace writes, is ignored here.
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            // Stores the trace-switch value exactly as the event carries it.
            _traceOn = e.TraceOn;
        }
        #endregion
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // Releases every file and buffer, then tells the runtime not to run a finalizer for
            // this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected internal void Dispose(bool disposing)
        {
            // After the first call the flag is set, so repeat calls do nothing.
            if (!_disposed)
            {
                // When disposing is false, nothing is released here; only the flag below is set.
                if (disposing)
                {
                    // Each accessor is closed only if its file is still open, then disposed, then
                    // set to null. The null checks cover accessors never created because the
                    // constructor stopped early.
                    if (clsOpenCallBtr != null)
                    {
                        if (clsOpenCallBtr.FileIsOpen)
                            clsOpenCallBtr.CloseFile();
                        clsOpenCallBtr.Dispose();
                        clsOpenCallBtr = null;
                    }
                    // Any record returned earlier by GetOpenCall is this same object, so it is
                    // disposed here too and should not be used afterwards.
                    if (rOpenCall != null)
                    {
                        rOpenCall.Dispose();
                        rOpenCall = null;
                    }
                    if (clsDispatchBtr != null)
                    {
                        if (clsDispatchBtr.FileIsOpen)
                            clsDispatchBtr.CloseFile();
                        clsDispatchBtr.Dispose();
                        clsDispatchBtr = null;
                    }
                    // Likewise, a Dispatch returned by GetDispatch is this buffer and is disposed
                    // with it.
                    if (rDispatch != null)
                    {
                        rDispatch.Dispose();
                        rDispatch = null;
                    }
                    if (clsCALLLINKbtr != null)
                    {
                        if (clsCALLLINKbtr.FileIsOpen)
                            clsCALLLINKbtr.CloseFile();
                        clsCALLLINKbtr.Dispose();
                        clsCALLLINKbtr = null;
                    }
                    if (rCallLink != null)
                    {
                        rCallLink.Dispose();
                        rCallLink = null;
                    }
                    if (clsE911LinkBtr != null)
                    {
                        if (clsE911LinkBtr.FileIsOpen)
                            clsE911LinkBtr.CloseFile();
                        clsE911LinkBtr.Dispose();
                        clsE911LinkBtr = null;
                    }
                    if (rE911Link != null)
                    {
                        rE911Link.Dispose();
                        rE911Link = null;
                    }
                    if (clsCallNarrBtr != null)
                    {
                        if (clsCallNarrBtr.FileIsOpen)
                            clsCallNarrBtr.CloseFile();
                        clsCallNarrBtr.Dispose();
                        clsCallNarrBtr = null;
                    }
                    if (rCallNarr != null)
                    {
                        rCallNarr.Dispose();
                        rCallNarr = null;
                    }
                    if (clsCallPrtyBtr != null)
                    {
                        if (clsCallPrtyBtr.FileIsOpen)
                            clsCallPrtyBtr.CloseFile();
                        clsCallPrtyBtr.Dispose();
                        clsCallPrtyBtr = null;
                    }
                    if (rCallParty != null)
                    {
                        rCallParty.Dispose();
                        rCallParty = null;
                    }
                    if (clsCallVehBtr != null)
                    {
                        if (clsCallVehBtr.FileIsOpen)
                            clsCallVehBtr.CloseFile();
                        clsCallVehBtr.Dispose();
                        clsCallVehBtr = null;
                    }
                    if (rCallVehicle != null)
                    {
                        rCallVehicle.Dispose();
                        rCallVehicle = null;
                    }
                    if (clsCallProtBtr != null)
                    {
                        if (clsCallProtBtr.FileIsOpen)
                            clsCallProtBtr.CloseFile();
                        clsCallProtBtr.Dispose();
                        clsCallProtBtr = null;
                    }
                    if (rCallProtocol != null)
                    {
                        rCallProtocol.Dispose();
                        rCallProtocol = null;
                    }
                    if (clsCurInfoBtr != null)
                    {
                        if (clsCurInfoBtr.FileIsOpen)
                            clsCurInfoBtr.CloseFile();
                        clsCurInfoBtr.Dispose();
                        clsCurInfoBtr = null;
                    }
                    if (rCurInfo != null)
                    {
                        rCurInfo.Dispose();
                        rCurInfo = null;
                    }
                    if (clsFireInfoBtr != null)
                    {
                        if (clsFireInfoBtr.FileIsOpen)
                            clsFireInfoBtr.CloseFile();
                        clsFireInfoBtr.Dispose();
                        clsFireInfoBtr = null;
                    }
                    if (rFireInfo != null)
                    {
                        rFireInfo.Dispose();
                        rFireInfo = null;
                    }
                    if (clsCallLocBtr != null)
                    {
                        if (clsCallLocBtr.FileIsOpen)
                            clsCallLocBtr.CloseFile();
                        clsCallLocBtr.Dispose();
                        clsCallLocBtr = null;
                    }
                    if (rCallLoc != null)
                    {
                        rCallLoc.Dispose();
                        rCallLoc = null;
                    }
                    if (clsPouDispBtr != null)
                    {
                        if (clsPouDispBtr.FileIsOpen)
                            clsPouDispBtr.CloseFile();
                        clsPouDispBtr.Dispose();
                        clsPouDispBtr = null;
                    }
                    if (rPouDisp != null)
                    {
                        rPouDisp.Dispose();
                        rPouDisp = null;
                    }
                    if (clsCallEMDBtr != null)
                    {
                        if (clsCallEMDBtr.FileIsOpen)
                            clsCallEMDBtr.CloseFile();
                        clsCallEMDBtr.Dispose();
                        clsCallEMDBtr = null;
                    }
                    // The CallEMD object handed out by GetCallEMD is disposed here as well.
                    if (rCallEMD != null)
                    {
                        rCallEMD.Dispose();
                        rCallEMD = null;
                    }
                    if (clsMPSContBtr != null)
                    {
                        if (clsMPSContBtr.FileIsOpen)
                            clsMPSContBtr.CloseFile();
                        clsMPSContBtr.Dispose();
                        clsMPSContBtr = null;
                    }
                    if (rMPSCont != null)
                    {
                        rMPSCont.Dispose();
                        rMPSCont = null;
                    }
                    if (clsCLQInfoBtr != null)
                    {
                        if (clsCLQInfoBtr.FileIsOpen)
                            clsCLQInfoBtr.CloseFile();
                        clsCLQInfoBtr.Dispose();
                        clsCLQInfoBtr = null;
                    }
                    if (rCLQInfo != null)
                    {
                        rCLQInfo.Dispose();
                        rCLQInfo = null;
                    }
                    if (clsCADImageBtr != null)
                    {
                        if (clsCADImageBtr.FileIsOpen)
                            clsCADImageBtr.CloseFile();
                        clsCADImageBtr.Dispose();
                        clsCADImageBtr = null;
                    }
                    if (rCADImage != null)
                    {
                        rCADImage.Dispose();
                        rCADImage = null;
                    }
                }
                // Set on the first call whether or not disposing was true.
                _disposed = true;
            }
        }
        #endregion
    }
    #endregion

}
