/*
 * Reads call and responder records through cursor objects on a set of timers and pushes each one
 * into the calls and responders servers, then removes server entries that the current pass did not
 * see. A one-shot initial timer starts the first active-call pass with large batches and then
 * enables the periodic active-call timer. A fast work timer steps a stage machine one step per
 * tick through open calls, active calls, pruning calls, police responders, fire responders,
 * pruning responders and finish. A second timer pair drives a shorter recent-call machine the same
 * way. Debug lines go through a queue to a background thread that appends them to rotating log
 * files while a marker file exists in the base directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Mps.MDBPoller.Cursors;
using QuaveVik.Zalvero.Mps.MDBPoller.Queues;

namespace QuaveVik.Zalvero.Mps.MDBPoller
{
    /// <summary>
    /// Subscribes itself to the event board in its constructor, so trace-on posts reach
    /// EventBoard_EventPosted. It also holds the timers, cursors, the two servers and a log writer
    /// thread, which Dispose(true) tears down.
    /// </summary>
    internal class MDBPoller : IEventBoardSubscriber
    {
        #region Public Delegates/Events
        /// <summary>
        /// The flag is true when the first active-call pass has finished; FinishActiveCallPoll is
        /// the only caller and passes true.
        /// </summary>
        public delegate void PollerInitializedEventHandler(MDBPoller mdbPoller, bool initializeDone);
        /// <summary>
        /// Raised from FinishActiveCallPoll, which runs inside a work timer tick, so handlers run
        /// on that timer's thread rather than the constructing thread.
        /// </summary>
        public event PollerInitializedEventHandler PollerInitialized;
        #endregion // Public Delegates/Events

        #region Private Enumerations
        /// <summary>
        /// Both stage machines share this enum. The active machine uses every value except the two
        /// recent-call stages, and the recent machine uses firstRecentCall, nextRecentCall and
        /// finishWork. Each "first" stage positions a cursor and each "next" stage processes a
        /// batch and advances it.
        /// </summary>
        private enum WorkStages
        {
            firstOpenCall,
            nextOpenCall,
            firstRecentCall,
            nextRecentCall,
            firstActiveCall,
            nextActiveCall,
            removeUnreadCalls,
            firstPoliceResponder,
            nextPoliceResponder,
            firstFireResponder,
            nextFireResponder,
            removeUnreadResponders,
            finishWork,
        }
        #endregion // Private Enumerations

        //For Debugging purposes
        private static object lockWork = new object();
        /// <summary>
        /// Handed to every cursor constructor as the location of the data they read.
        /// </summary>
        private string _mpsDataPath = string.Empty;
        /// <summary>
        /// A new GUID string per instance, written into each debug log line and into the init log
        /// so lines from several pollers can be told apart.
        /// </summary>
        private string classInstance = string.Empty;
        /// <summary>
        /// Index of the current rotating log file; ThreadProc wraps it from 9 back to 0, so names
        /// run from MDB-0.log to MDB-9.log.
        /// </summary>
        private int workLogFileCounter = 0;
        private string workLogFileName = string.Empty;
        /// <summary>
        /// ThreadProc increments it after each write and checks the size when it passes 800, so the
        /// check runs once every 801 writes and the counter then restarts at 0.
        /// </summary>
        private int fileCounter = 0;//Used for Log file so we don't check length with every entry
        /// <summary>
        /// Gate for WriteItWorkPoller; set from the marker file at construction and toggled
        /// afterwards by the watcher's created and deleted events.
        /// </summary>
        private bool debugMdb = false;
        /// <summary>
        /// Looked for in the application base directory at construction; the watcher handlers
        /// compare event names against the same literal text.
        /// </summary>
        private string mdbDebugCheckFile = "MDBDEBUG.ON";
        /// <summary>
        /// Counts work ticks that end in finishWork after the previous tick also ended there; the
        /// count is logged and reset when the stage next changes.
        /// </summary>
        private long finishWorkCounter = 0;
        /// <summary>
        /// Stage the active machine was left in by the previous work tick; starting at finishWork
        /// means the first tick of the first pass is logged as a change.
        /// </summary>
        private WorkStages lastWorkStage = WorkStages.finishWork;
        private System.Collections.Queue specialLoggingQueue = new System.Collections.Queue();
        // Timers & Cursors
        private System.Timers.Timer oInitialPollTimer;
        /// <summary>
        /// Starts each active-call pass. It first runs at 15000 ms, PollingInterval can change
        /// that, and it is enabled only once the initial poll timer has fired.
        /// </summary>
        private System.Timers.Timer oActiveCallTimer;
        /// <summary>
        /// Waits 60 s between recent-call passes; StartRecentCallPoll disables it and
        /// FinishRecentCallPoll enables it again.
        /// </summary>
        private System.Timers.Timer oRecentCallTimer;
        /// <summary>
        /// Ticks every 10 ms to advance the active stage machine; each tick disables it and its
        /// finally block enables it again unless the pass has ended.
        /// </summary>
        private System.Timers.Timer oActiveWorkTimer;
        /// <summary>
        /// Advances the recent stage machine, at 10 ms while the initial closed-call poll is set
        /// and 50 ms afterwards.
        /// </summary>
        private System.Timers.Timer oRecentWorkTimer;
        /// <summary>
        /// Consecutive active-call timer ticks that found a pass still running; once it passes 10
        /// the running pass is abandoned and a new one starts.
        /// </summary>
        private int activeCallMissedPolls = 0;

        // The following were Class Options
        private MDBCallsServer mCalls;
        /// <summary>
        /// Updated once per responder read and pruned at removeUnreadResponders; Dispose disposes
        /// it even though the caller supplied it.
        /// </summary>
        private MDBRespondersServer mResponders;

        // Jet-Based Cursors
        private OpenCallCursor oOpenCallCursor;
        /// <summary>
        /// Also supplies the cutoff value that removeUnreadCalls uses to decide which unread calls
        /// are old enough to remove.
        /// </summary>
        private RecentCallCursor oRecentCallCursor;
        /// <summary>
        /// Built with the calls server, and its MoveFirst receives the call numbers already read
        /// from the open-call cursor in the same pass.
        /// </summary>
        private ActiveCallCursor oActiveCallCursor;
        private PoliceResponderCursor oPoliceResponderCursor;
        private FireResponderCursor oFireResponderCursor;

        //Variable Initializations
        private bool working = false;
        /// <summary>
        /// Stored as DateTime.ToBinary() values; FinishRecentCallPoll subtracts the recent one
        /// directly from a fresh ToBinary() value.
        /// </summary>
        private long startActiveCallPollTime = 0, startRecentCallPollTime = 0;
        /// <summary>
        /// StartActiveCallPoll resets it to firstOpenCall; only the active work tick moves it
        /// forward.
        /// </summary>
        private WorkStages activeCallsCurrentStage = WorkStages.firstOpenCall;
        /// <summary>
        /// StartRecentCallPoll resets it to firstRecentCall; only the recent work tick moves it
        /// forward.
        /// </summary>
        private WorkStages RecentCallsCurrentStage = WorkStages.firstRecentCall;
        /// <summary>
        /// Call numbers seen in the current pass, from both open and active cursors.
        /// StartActiveCallPoll replaces it with a new list each time, and removeUnreadCalls treats
        /// any server call missing from it as no longer in the source.
        /// </summary>
        private List<String> colCallsRead;
        /// <summary>
        /// Responder IDs seen in the current pass, police and fire together; removeUnreadResponders
        /// removes any server responder not listed here.
        /// </summary>
        private List<String> colRespondersRead;
        /// <summary>
        /// Set when the active-call timer fires while a previous tick of that handler is still
        /// running; cleared at pass start, and if set at finish FinishActiveCallPoll starts another
        /// pass at once.
        /// </summary>
        private bool pollDropped = false;
        /// <summary>
        /// Exposed through LastPollDuration and LastRecentPollDuration; the recent value is written
        /// by FinishRecentCallPoll.
        /// </summary>
        private long mLastActiveCallPollDuration = 0, mLastRecentCallPollDuration = 0;
        /// <summary>
        /// When false, each recent work tick finishes at once, recent call timer ticks start
        /// nothing, and removeUnreadCalls removes every unread call instead of only older ones.
        /// </summary>
        private bool mIncludeRecentCalls = false;
        private bool mIncludePoliceResponders = true;
        private bool mIncludeFireResponders = false;
        private Dictionary<string, string> colRecentCallKeys;
        private Dictionary<string, string> colPoliceResponderKeys;
        private Dictionary<string, string> colFireResponderKeys;

        /// <summary>
        /// While set and mLocalMDBPoll is still false, each active "next" stage handles 50 records
        /// per tick; FinishActiveCallPoll clears it after the first pass and raises
        /// PollerInitialized.
        /// </summary>
        private bool mInitialActiveCallPoll = false; //Used to enable massive reads in localmdb or active call poll

        /// <summary>
        /// While set, StartRecentCallPoll uses the 10 ms work interval; FinishRecentCallPoll clears
        /// it and switches to 50 ms.
        /// </summary>
        private bool mInitialClosedCallPoll = false; //Used to enable massive reads in localmdb or closed call poll for initializations

        /// <summary>
        /// Set once the first active pass finishes. Every batch-size choice checks it before
        /// mInitialActiveCallPoll, so from then on active stages take 20 records per tick and the
        /// recent stage 10.
        /// </summary>
        private bool mLocalMDBPoll = false; //Used to enable larger display of reads in localmdb.

        // Initial Poll Timer settings
        private const int cInitialPollDelay = 20;

        /// <summary>
        /// First period of the active-call timer, 15 s, until PollingInterval replaces it.
        /// </summary>
        private const int cInitialActiveCallPollInterval = 15000;
        /// <summary>
        /// Pause between recent-call passes, 60 s, counted from the end of the previous pass
        /// because StartRecentCallPoll disables the timer.
        /// </summary>
        private const int cRecentCallPollInterval = 60000;
        /// <summary>
        /// Gap between active work ticks; because each tick disables the timer, the gap is counted
        /// from the end of the previous tick's work.
        /// </summary>
        private const int cActiveCallWorkTimerInterval = 10;
        private const int cRecentCallWorkTimerInterval = 50;
        private const int cInitialRecentCallWorkTimerInterval = 10;

        /// <summary>
        /// Records per active tick after the first pass; 1000 open calls take 50 "next" ticks plus
        /// the MoveFirst tick.
        /// </summary>
        private const int cLocalMDBActiveCallPollProcessNumber = 20;
        /// <summary>
        /// Records per recent tick once mLocalMDBPoll is set.
        /// </summary>
        private const int cLocalMDBRecentCallPollProcessNumber = 10;
        /// <summary>
        /// Records per active tick during the first pass; 1000 open calls take 20 "next" ticks plus
        /// the MoveFirst tick, about 210 ms of timer gaps plus processing time.
        /// </summary>
        private const int cInitialActiveCallPollProcessNumber = 50; //This was 500 but caused enough waits to fail initial active call.poll - extend by six hours (duration of timer * # of cycles)
        /// <summary>
        /// Records per recent tick while the initial active-call poll flag is set and mLocalMDBPoll
        /// is not, the same as the default of 1.
        /// </summary>
        private const int cInitialRecentCallPollProcessNumber = 1;  //This could be 1000 but we don't need huge batches for closed calls.

        /// <summary>
        /// Watches the application base directory for files ending in .ON so debug logging can be
        /// switched at run time.
        /// </summary>
        private System.IO.FileSystemWatcher _logFileWatcher;
        private BlockingQueue _writeItWorkPollerQueue;//File write que
        private Thread _writeItWorkPollerThread;//Thread to manage Work Poller queue
        /// <summary>
        /// Loop condition for ThreadProc; Dispose sets it, and the thread checks it only between
        /// queue items.
        /// </summary>
        private bool _done = false;
        /// <summary>
        /// Makes Dispose(bool) run its work at most once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Set for the duration of oActiveCallTimer_Elapsed; a tick that finds it set only records
        /// pollDropped and returns.
        /// </summary>
        private bool inActiveCallProcess = false;
        /// <summary>
        /// Set while a work tick holds the lock; a tick that finds it already set only logs and
        /// carries on.
        /// </summary>
        private bool inActiveWorkProcess = false;
        /// <summary>
        /// A recent work tick that finds this set returns without doing anything.
        /// </summary>
        private bool inRecentWorkProcess = false; 
        /// <summary>
        /// Reads and writes the active-call timer period in milliseconds. Values under 1000 are
        /// raised to 1000, so 250 becomes 1000 while 30000 is kept.
        /// </summary>
        public long PollingInterval
        {
            get {  return (long)oActiveCallTimer.Interval;}
            set
            {
                if (value < 1000)
                    value = 1000;

                oActiveCallTimer.Interval = value;
            }
        }

        /// <summary>
        /// Returns the stored active-call duration as held in mLastActiveCallPollDuration.
        /// </summary>
        public long LastPollDuration
        {
            get { return mLastActiveCallPollDuration; }
        }

        /// <summary>
        /// Returns the raw ToBinary difference computed by FinishRecentCallPoll.
        /// </summary>
        public long LastRecentPollDuration
        {
            get { return mLastRecentCallPollDuration; }
        }

        /// <summary>
        /// Sets up logging, subscribes to the event board, builds timers and cursors, starts the
        /// log writer thread and enables the initial poll timer last. Because that timer is enabled
        /// last, every object a tick uses already exists when the first tick fires about 20 ms
        /// later.
        /// </summary>
        public MDBPoller(EventBoard eventBoard, string mPSDataPath, MDBCallsServer oCalls, MDBRespondersServer oResponders, bool includePoliceResponders, bool includeFireResponders)
        {
            classInstance = Guid.NewGuid().ToString(); //For debugging multiuple instances of MDB

            // Starts at MDB-0.log and appends to any file already there; rotation happens only
            // inside ThreadProc.
            workLogFileName = "MDB-" + workLogFileCounter + ".log";
            //Determine if MPS wants to watch the MDB for debugging
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + mdbDebugCheckFile))
            {
                debugMdb = true;  //The extra file present will generate specific logging for MDB.
            }

            // Any *.ON file raises events, but the handlers react only to the exact marker name.
            _logFileWatcher = new System.IO.FileSystemWatcher(AppDomain.CurrentDomain.BaseDirectory, "*.ON");
            if (_logFileWatcher != null)
            {
                _logFileWatcher.EnableRaisingEvents = true;
                _logFileWatcher.Created += new System.IO.FileSystemEventHandler(OnLogFileWatcherCreated);
                _logFileWatcher.Deleted += new System.IO.FileSystemEventHandler(OnLogFileWatcherDeleted);
            }

            // Stored before the cursors are built so exception handlers and WriteItWorkInit can
            // post traces; AddSubscriber routes posted events to EventBoard_EventPosted.
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _mpsDataPath = mPSDataPath;

            // These overwrite the field defaults and decide whether the police and fire stages
            // read anything or skip straight ahead.
            mIncludePoliceResponders = includePoliceResponders;
            mIncludeFireResponders = includeFireResponders;

            // From here the poller treats both servers as its own: stages update and prune them
            // and Dispose disposes them.
            mCalls = oCalls;
            mResponders = oResponders;

            // Timers Initiation
            oInitialPollTimer = new System.Timers.Timer();
            oActiveCallTimer = new System.Timers.Timer();
            oActiveWorkTimer = new System.Timers.Timer();
            oRecentCallTimer = new System.Timers.Timer();
            oRecentWorkTimer = new System.Timers.Timer();

            // Cursor Initiation
            oOpenCallCursor = new OpenCallCursor(eventBoard, _mpsDataPath);
            // Every cursor gets the event board and the data path; only the active-call cursor
            // also gets the calls server.
            oRecentCallCursor = new RecentCallCursor(eventBoard, _mpsDataPath);
            oActiveCallCursor = new ActiveCallCursor(eventBoard, _mpsDataPath, oCalls);
            oPoliceResponderCursor = new PoliceResponderCursor(eventBoard, _mpsDataPath);
            oFireResponderCursor = new FireResponderCursor(eventBoard, _mpsDataPath);

            // Created here and set to null in Dispose.
            colRecentCallKeys = new Dictionary<string, string>();
            colPoliceResponderKeys = new Dictionary<string, string>();
            colFireResponderKeys = new Dictionary<string, string>();

            // Fires 20 ms after it is enabled; its handler disables it, so it runs once.
            oInitialPollTimer.Interval = cInitialPollDelay;
            oInitialPollTimer.Elapsed +=new System.Timers.ElapsedEventHandler(oInitialPollTimer_Elapsed);
            // Wired but not enabled; oInitialPollTimer_Elapsed enables it after starting the first
            // pass.
            oActiveCallTimer.Interval = cInitialActiveCallPollInterval;
            oActiveCallTimer.Elapsed += new System.Timers.ElapsedEventHandler(oActiveCallTimer_Elapsed);
            // Wired but not enabled; StartActiveCallPoll enables it at the start of each pass.
            oActiveWorkTimer.Interval = cActiveCallWorkTimerInterval;
            oActiveWorkTimer.Elapsed += new System.Timers.ElapsedEventHandler(oActiveWorkTimer_Elapsed);
            // Wired but not enabled; FinishRecentCallPoll is the only place that enables it.
            oRecentCallTimer.Interval = cRecentCallPollInterval;
            oRecentCallTimer.Elapsed += new System.Timers.ElapsedEventHandler(oRecentCallTimer_Elapsed);
            // Starts at the 10 ms initial interval; FinishRecentCallPoll moves it to 50 ms after
            // the initial closed-call poll.
            oRecentWorkTimer.Interval = cInitialRecentCallWorkTimerInterval;
            oRecentWorkTimer.Elapsed += new System.Timers.ElapsedEventHandler(oRecentWorkTimer_Elapsed);

            //File write Queue
            _writeItWorkPollerQueue = new BlockingQueue();
            // Consumes the debug queue so that WriteItWorkPoller only enqueues and timer ticks do
            // not wait on file writes.
            _writeItWorkPollerThread = new Thread(this.ThreadProc);
            // A background thread does not keep the process alive on shutdown.
            _writeItWorkPollerThread.IsBackground = true;
            _writeItWorkPollerThread.Name = "WriteItWorkPollerQueue";
            _writeItWorkPollerThread.Start();

            // Enabled after the writer thread has started, so debug lines from the first tick have
            // a consumer.
            oInitialPollTimer.Enabled = true;
            // Writes directly to MDBWorkInit.log whatever the debug flag says, recording which
            // instance was created.
            WriteItWorkInit("MDBPollerConstructor", "Instance- " + classInstance);

        }// public MDBPoller(EventBoard eventBoard, string mPSDataPath, MDBCallsServer oCalls, MDBRespondersServer oResponders, bool includePoliceResponders, bool includeFireResponders)

        /// <summary>
        /// Runs on a watcher thread; creating the marker file turns on debug logging for later
        /// WriteItWorkPoller calls.
        /// </summary>
        private void OnLogFileWatcherCreated(object sender, FileSystemEventArgs e)
        {
            if (e.Name == "MDBDEBUG.ON")
            {
                debugMdb = true;
            }
        }

        /// <summary>
        /// Deleting the marker file turns debug logging off; lines already queued are still
        /// written.
        /// </summary>
        private void OnLogFileWatcherDeleted(object sender, FileSystemEventArgs e)
        {
            if (e.Name == "MDBDEBUG.ON")
            {
                debugMdb = false;
            }
        }

        /// <summary>
        /// Runs one step of the recent-call machine per tick. The timer stays enabled while the
        /// tick runs, so an overlapping tick sees inRecentWorkProcess and returns.
        /// </summary>
        private void oRecentWorkTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            int loopCount = 0;

            try
            {
                if (inRecentWorkProcess)
                    return;

                inRecentWorkProcess = true;

                // First check to see if Recent Calls are included in the poll
                if (!mIncludeRecentCalls)
                {
                    // With recent calls excluded there is nothing to read, so the pass ends at
                    // once and FinishRecentCallPoll disables this timer.
                    FinishRecentCallPoll();
                    return;
                }// if (!mIncludeRecentCalls)

                switch (RecentCallsCurrentStage)
                {
                    // Positions the recent cursor; an empty source goes straight to finishWork, so
                    // the next tick ends the pass.
                    case WorkStages.firstRecentCall:
                        if (mIncludeRecentCalls)
                        {
                            if (oRecentCallCursor.MoveFirst())
                            {
                                RecentCallsCurrentStage = WorkStages.nextRecentCall;
                            }// if (oRecentCallCursor.MoveFirst())
                            else
                            {
                                RecentCallsCurrentStage = WorkStages.finishWork;
                            }// else
                        }// if (mIncludeRecentCalls)
                        else
                        {
                            RecentCallsCurrentStage = WorkStages.finishWork;
                        }// else
                        break;

                    // Batch size: 10 once mLocalMDBPoll is set, otherwise 1 whether or not the
                    // initial active-call flag is set.
                    case WorkStages.nextRecentCall:
                        if (mLocalMDBPoll)
                        {
                            loopCount = cLocalMDBRecentCallPollProcessNumber;
                        }// if (mLocalMDBPoll)
                        else
                        {
                            if (mInitialActiveCallPoll)
                            {
                                loopCount = cInitialRecentCallPollProcessNumber;
                            }// if (mInitialActiveCallPoll)
                            else
                            {
                                loopCount = 1;
                            }// else
                        }// else

                        // The record the cursor is on is handled before MoveNext, so the record
                        // found by MoveFirst is the first one processed.
                        for (int i = 0; i < loopCount; i++)
                        {
                            // Only records the cursor reports as recent update the calls server,
                            // keyed by their call number.
                            if (oRecentCallCursor.IsRecentCall())
                            {
                                mCalls.UpdateCall(oRecentCallCursor.Current.CallNum, oRecentCallCursor.Current);
                            }// if (oRecentCallCursor.IsRecentCall())

                            // End of data ends the batch early; with 10 per tick and 3 records
                            // left, three are handled and the stage becomes finishWork.
                            if (!oRecentCallCursor.MoveNext())
                            {
                                RecentCallsCurrentStage = WorkStages.finishWork;
                                break;
                            }// if (!oRecentCallCursor.MoveNext())
                        }// for (int i = 0; i < loopCount; i++)
                        break;

                    // FinishRecentCallPoll disables this timer and re-enables the 60 s recent call
                    // timer.
                    case WorkStages.finishWork:
                        FinishRecentCallPoll();
                        break;
                }// switch (RecentCallsCurrentStage)
            }// try
            catch (Exception oEx)
            {
               // The stage is left as it was, so a later tick repeats it from the cursor's current
               // position.
               _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : oRecentWorkTimer_Elapsed - Exception", oEx.ToString(), System.Diagnostics.TraceLevel.Error));
            }// catch (Exception oEx)
            finally
            {
                // Cleared on every exit path, including the early returns above.
                inRecentWorkProcess = false;
            }// finally
        }// private void oRecentWorkTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)

        /// <summary>
        /// Starts a recent pass only while recent calls are included; otherwise the tick does
        /// nothing.
        /// </summary>
        private void oRecentCallTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
                if (this.mIncludeRecentCalls)
                {
                    StartRecentCallPoll();
                }// if(this.mIncludeRecentCalls)
        }// private void oRecentCallTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)


        /// <summary>
        /// Runs one stage of the active pass per tick. It disables its own timer, tries the static
        /// lock without waiting, runs the current stage, and in finally records the stage, releases
        /// the lock and re-enables the timer unless the pass has already finished. Stages that end
        /// a cursor or finish pruning move on to the next stage for the following tick.
        /// </summary>
        private void oActiveWorkTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            bool finishWorkFlag = false;
            bool lockTaken = false;
            try
            {
                long loopCount = 0;
                string recentCallsCheckDateTime = string.Empty;
                // Stops further ticks while this one works, so ticks follow each other instead of
                // piling up.
                oActiveWorkTimer.Enabled = false;
                //Try to enter semaphore if fails Exit
                lockTaken = Monitor.TryEnter(lockWork);
                if (!lockTaken)
                {
                    WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " Exiting because InActiveWorkProcess = true - CurrentStage : " + activeCallsCurrentStage.ToString());
                    return;
                }

                // Only logged: the tick runs the stage either way.
                if (inActiveWorkProcess)
                {
                    WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " InActiveWorkProcess = true but should be false - CurrentStage : " + activeCallsCurrentStage.ToString());
                }
                else
                    inActiveWorkProcess = true;

                switch (activeCallsCurrentStage)
                {
                    // Positions the open-call cursor; with no open calls the pass goes straight to
                    // the active-call stage.
                    case WorkStages.firstOpenCall:
                        if (oOpenCallCursor.MoveFirst())
                        {
                            activeCallsCurrentStage = WorkStages.nextOpenCall;
                            WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : First Open Call - MoveFirst");
                        }// if (oOpenCallCursor.MoveFirst())
                        else
                        {
                            activeCallsCurrentStage = WorkStages.firstActiveCall;
                            WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : First Open Call - MoveFirst - EOF");
                        }// else
                        break;

                    // Batch size: 20 once mLocalMDBPoll is set, 50 during the first pass,
                    // otherwise 1.
                    case WorkStages.nextOpenCall:
                        if (mLocalMDBPoll)
                        {
                            loopCount = cLocalMDBActiveCallPollProcessNumber;
                            WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : Next Open Call");
                        }// if (mLocalMDBPoll)
                        else
                        {
                            if (mInitialActiveCallPoll)
                            {
                                loopCount = cInitialActiveCallPollProcessNumber;
                            }// if (mInitialActiveCallPoll)
                            else
                            {
                                loopCount = 1;
                            }// else
                        }// else


                        for (int i = 0; i < loopCount; i++)
                        {
                            // Future calls are neither recorded nor sent to the server, but the
                            // cursor still advances past them.
                            if (!oOpenCallCursor.IsFutureCall())
                            {
                                // A call number that is empty after trimming is logged and
                                // skipped, so it cannot be added as a key.
                                if (!String.IsNullOrEmpty(oOpenCallCursor.Current.CallNum.Trim()))
                                {
                                    // Recording the number before UpdateCall marks it as seen for
                                    // removeUnreadCalls; the untrimmed value is stored.
                                    colCallsRead.Add(oOpenCallCursor.Current.CallNum);
                                    mCalls.UpdateCall(oOpenCallCursor.Current.CallNum, oOpenCallCursor.Current);
                                }
                                else
                                    WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : Next Open Call - Trying to add a blank Call Number");
                            }// if (!oOpenCallCursor.IsFutureCall())

                            // When the open calls run out, the next tick starts on active calls.
                            if (!oOpenCallCursor.MoveNext())
                            {
                                activeCallsCurrentStage = WorkStages.firstActiveCall;
                                break;
                            }// if (!oOpenCallCursor.MoveNext())
                        }// for (int i = 0; i < loopCount; i++)
                        break;

                    // MoveFirst receives the numbers already read, so the active cursor can work
                    // with what the open-call stage saw; with no records the pass moves to
                    // pruning.
                    case WorkStages.firstActiveCall:
                        if (oActiveCallCursor.MoveFirst(colCallsRead))
                        {
                            activeCallsCurrentStage = WorkStages.nextActiveCall;
                            WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : First Active Call - MoveFirst");
                        }// if (oActiveCallCursor.MoveFirst(colCallsRead))
                        else
                        {
                            activeCallsCurrentStage = WorkStages.removeUnreadCalls;
                            WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : First Active Call - MoveFirst - EOF");
                        }// else
                        break;

                    // Same batch sizes as the open-call stage: 20 after the first pass, 50 during
                    // it, otherwise 1.
                    case WorkStages.nextActiveCall:
                        if (mLocalMDBPoll)
                        {
                            loopCount = cLocalMDBActiveCallPollProcessNumber;
                            WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : Next Active Call");
                        }// if (mLocalMDBPoll)
                        else
                        {
                            if (mInitialActiveCallPoll)
                            {
                                loopCount = cInitialActiveCallPollProcessNumber;
                            }// if (mInitialActiveCallPoll)
                            else
                            {
                                loopCount = 1;
                            }// else
                        }// else

                        for (int i = 0; i < loopCount; i++)
                        {
                            // Only records the cursor accepts are recorded as read and sent to the
                            // server; others are passed over.
                            if (oActiveCallCursor.IsValidCall())
                            {
                                colCallsRead.Add(oActiveCallCursor.Current.CallNum);
                                mCalls.UpdateCall(oActiveCallCursor.Current.CallNum, oActiveCallCursor.Current);
                            }// if (oActiveCallCursor.IsValidCall())

                            // Running out of active calls moves the pass on to pruning.
                            if (!oActiveCallCursor.MoveNext())
                            {
                                activeCallsCurrentStage = WorkStages.removeUnreadCalls;
                                break;
                            }// if (!oActiveCallCursor.MoveNext())
                        }// for (int i = 0; i < loopCount; i++)
                        break;

                    // Prunes the whole calls server in one tick, walking from the last index down
                    // so that if RemoveCall shortens the indexed list, entries not yet visited
                    // keep their indexes.
                    case WorkStages.removeUnreadCalls:
                        WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : Remove Unread Calls MdbCalls.count-" + mCalls.CallCount().ToString() + " ReadCallsCollection.Count- " + colCallsRead.Count.ToString());
                        // Fetched once per prune and compared with every unread call below.
                        recentCallsCheckDateTime = oRecentCallCursor.GetRecentCallCheckDateTime();
                        for (int i = mCalls.CallCount() - 1; i >= 0; i--)
                        {
                            MDBCallServer oCall = null;
                            oCall = mCalls.CallItemByIndex(i);
                            if (oCall != null)
                            {
                                // A server entry with no call number is logged and left in place.
                                if (String.IsNullOrEmpty(oCall.CallNum))
                                { WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : Remove Unread Calls MdbCalls.count-" + mCalls.CallCount().ToString() + " oCall.CallNum is nothing"); }
                                else
                                {
                                    if (!(colCallsRead.Contains(oCall.CallNum)))
                                    {
                                        // Open calls not seen in this pass get the one-argument
                                        // UpdateCall before the removal check.
                                        if (oCall.IsOpen)
                                        {
                                            mCalls.UpdateCall(oCall.CallNum);
                                        }

                                        // Both values go through Int32.TryParse, which yields 0 on
                                        // failure. A call at 1200 with cutoff 1300 is removed and
                                        // one at 1400 is kept; an unparsable call value is removed
                                        // whenever the cutoff parses above 0, and an unparsable
                                        // cutoff removes only calls whose value parses below 0.
                                        if (mIncludeRecentCalls)
                                        {
                                            //Older calls than recenChecktDate need to be removed
                                            int cad;
                                            int recentCh;
                                            Int32.TryParse(oCall.GetDateTime(), out cad);
                                            Int32.TryParse(recentCallsCheckDateTime, out recentCh);
                                            if (cad < recentCh)
                                            {
                                                mCalls.RemoveCall(oCall.CallNum);
                                            }
                                        }
                                        else //Remove all calls from MDB.
                                        {
                                            // Without recent calls every call not read in this
                                            // pass is removed from the server.
                                            mCalls.RemoveCall(oCall.CallNum);
                                        }
                                        
                                    }
                                }
                            }// if (oCall != null)
                        }// for (int i = mCalls.CallCount() -1; i >= 0; i--)

                        // Pruning finishes in this tick, so the next tick starts the police
                        // responders.
                        activeCallsCurrentStage = WorkStages.firstPoliceResponder;
                        break;

                    // When police responders are excluded, or none exist, the pass moves on to
                    // fire responders.
                    case WorkStages.firstPoliceResponder:
                        if (mIncludePoliceResponders)
                        {
                            if (oPoliceResponderCursor.MoveFirst())
                            {
                                activeCallsCurrentStage = WorkStages.nextPoliceResponder;
                                WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : First Police Responder - MoveFirst");
                            }// if (oPoliceResponderCursor.MoveFirst())
                            else
                            {
                                activeCallsCurrentStage = WorkStages.firstFireResponder;
                                WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : First Police Responder - MoveFirst - EOF");
                            }// else
                        }// if (mIncludePoliceResponders)
                        else
                        {
                            activeCallsCurrentStage = WorkStages.firstFireResponder;
                        }// else
                        break;

                    // Same batch sizes: 20 after the first pass, 50 during it, otherwise 1.
                    case WorkStages.nextPoliceResponder:
                        if (mLocalMDBPoll)
                        {
                            loopCount = cLocalMDBActiveCallPollProcessNumber;
                            WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : Next Police Responder");
                        }// if (mLocalMDBPoll)
                        else
                        {
                            if (mInitialActiveCallPoll)
                            {
                                loopCount = cInitialActiveCallPollProcessNumber;
                            }// if (mInitialActiveCallPoll)
                            else
                            {
                                loopCount = 1;
                            }// else
                        }// else

                        for (int i = 0; i < loopCount; i++)
                        {
                            // Every police record is recorded and updated by its responder ID;
                            // this stage has no validity check.
                            colRespondersRead.Add(oPoliceResponderCursor.CurrentResponderID);
                            mResponders.UpdateResponder(oPoliceResponderCursor.CurrentResponderID, oPoliceResponderCursor.Current);
                            if (!oPoliceResponderCursor.MoveNext())
                            {
                                activeCallsCurrentStage = WorkStages.firstFireResponder;
                                break;
                            }// if (!oPoliceResponderCursor.MoveNext())
                        }// for (int i = 0; i < loopCount; i++)
                        break;

                    // When fire responders are excluded, or none exist, the pass goes straight to
                    // pruning responders.
                    case WorkStages.firstFireResponder:
                        if (mIncludeFireResponders)
                        {
                            if (oFireResponderCursor.MoveFirst())
                            {
                                activeCallsCurrentStage = WorkStages.nextFireResponder;
                                WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : First Fire Responder - MoveFirst");
                            }// if (oFireResponderCursor.MoveFirst())
                            else
                            {
                                activeCallsCurrentStage = WorkStages.removeUnreadResponders;
                                WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : First Fire Responder - MoveFirst - EOF");
                            }// else
                        }// if (mIncludeFireResponders)
                        else
                        {
                            activeCallsCurrentStage = WorkStages.removeUnreadResponders;
                        }// else
                        break;

                    // Same batch sizes: 20 after the first pass, 50 during it, otherwise 1.
                    case WorkStages.nextFireResponder:
                        if (mLocalMDBPoll)
                        {
                            loopCount = cLocalMDBActiveCallPollProcessNumber;
                            WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : Next Fire Responder");
                        }// if (mLocalMDBPoll)
                        else
                        {
                            if (mInitialActiveCallPoll)
                            {
                                loopCount = cInitialActiveCallPollProcessNumber;
                            }// if (mInitialActiveCallPoll)
                            else
                            {
                                loopCount = 1;
                            }// else
                        }// else

                        for (int i = 0; i < loopCount; i++)
                        {
                            // Fire IDs go into the same read list as police IDs, so the prune step
                            // checks both kinds together.
                            colRespondersRead.Add(oFireResponderCursor.CurrentResponderID);
                            mResponders.UpdateResponder(oFireResponderCursor.CurrentResponderID, oFireResponderCursor.Current);
                            if (!oFireResponderCursor.MoveNext())
                            {
                                activeCallsCurrentStage = WorkStages.removeUnreadResponders;
                                break;
                            }// if (!oFireResponderCursor.MoveNext())
                        }// for (int i = 0; i < loopCount; i++)
                        break;

                    // Walks the responders from the last index down and removes each non-empty key
                    // not read in this pass. If a kind of responder is excluded, any of its
                    // entries already in the server are removed here because none were read.
                    case WorkStages.removeUnreadResponders:
                        WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage : Remove Unread Responders Count- " + mResponders.Count.ToString());
                        for (int i = mResponders.Count - 1; i >= 0; i--)
                        {
                            string responderKey = mResponders.ItemByIndex(i);
                            if (!String.IsNullOrEmpty(responderKey))
                            {
                                if (!(colRespondersRead.Contains(responderKey)))
                                {
                                    mResponders.RemoveResponder(responderKey);
                                }// if (!(colRespondersRead.Contains(responderKey)))
                            }// if (!String.IsNullOrEmpty(responderKey))
                        }// for (int i = mResponders.Count()-1; i >= 0; i--)

                        // The next tick runs the finish stage.
                        activeCallsCurrentStage = WorkStages.finishWork;
                        break;

                    // FinishActiveCallPoll disables this timer and clears working; if a poll was
                    // dropped it starts the next pass, which resets the stage to firstOpenCall.
                    case WorkStages.finishWork:
                        FinishActiveCallPoll();
                        WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " Processed Finish Work Stage");
                        break;

                    // Reached only for the two recent-call stages, which this machine never
                    // assigns; it is logged at Verbose level and the stage is left as it was.
                    default:
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " CurrentStage :Unknown in Default", "CurrentStage-" + activeCallsCurrentStage.ToString(), System.Diagnostics.TraceLevel.Verbose));
                        break;

                }// switch(activeCallsCurrentStage)
            }// try
            catch (Exception oEx)
            {
                // The stage is left as it was and the finally block re-enables the timer, so the
                // next tick retries the same stage.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : oActiveWorkTimer_Elapsed - Exception", oEx.ToString(), System.Diagnostics.TraceLevel.Error));
            }// catch (Exception oEx)
            finally
            {
 
                //Added to report on activity before and after the finish work stage checks (extends timer interval when enabled)
                if (lastWorkStage == WorkStages.finishWork && lastWorkStage == activeCallsCurrentStage)
                {
                    // Trace: the prune tick moves removeUnreadResponders to finishWork and
                    // re-enables the timer; the finish tick leaves the stage at finishWork after
                    // finishWork, so it lands here, counts itself and keeps the timer off.
                    finishWorkCounter++;
                    //Go to finally we don't need to repeat if we are calling it at the end of processing.
                    finishWorkFlag = true;
                }
                else
                {
                    // The first tick of the next pass changes the stage away from finishWork,
                    // which logs and clears the count built up above.
                    if (finishWorkCounter > 0)
                    {
                        WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " InFinally - Processed finishWorkCounter count : " + finishWorkCounter.ToString());
                        finishWorkCounter = 0;
                    }
                    WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " InFinally - CurrentStage : " + lastWorkStage.ToString() + " Next Stage : " + activeCallsCurrentStage.ToString());
                }// else

                // Recorded on every exit, including the early return when the lock was missed.
                lastWorkStage = activeCallsCurrentStage;
                inActiveWorkProcess = false;
                // Released only when taken, because Monitor.Exit on a lock this thread does not
                // hold throws.
                if (lockTaken)
                    Monitor.Exit(lockWork);
                // The timer stays off after a finish tick; StartActiveCallPoll enables it again
                // for the next pass.
                if (!finishWorkFlag)
                {
                    // Dispose sets the timer to null, so a tick still running during disposal only
                    // logs here.
                    if (oActiveWorkTimer != null)
                    {
                        try
                        {
                            oActiveWorkTimer.Enabled = true;
                        }// try
                        catch (Exception oEx)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : oActiveWorkTimer_Elapsed - Exception in Finally enabling timer: ", oEx.ToString(), System.Diagnostics.TraceLevel.Error));
                            WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " InFinally -  Exception in Finally enabling timer:" + activeCallsCurrentStage.ToString());
                        }// catch (Exception oEx)
                    }
                    else
                    {
                        WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " activeworktimer=null - CurrentStage : " + activeCallsCurrentStage.ToString());
                    }// if (oActiveWorkTimer != null)
                }// if (!finishWorkFlag)
            }// finally
        }// private void oActiveWorkTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)

        /// <summary>
        /// Starts a pass when none is running. While one is running it counts missed ticks, and the
        /// 11th in a row abandons that pass and starts fresh; at the default 15 s period that is
        /// about 165 s after the first miss.
        /// </summary>
        private void oActiveCallTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (inActiveCallProcess)
            {
                pollDropped = true;
                WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " ActiveCallTimer_Elapsed-inActiveCallProcess=true - CurrentStage : " + activeCallsCurrentStage.ToString());
                return;
            }
            inActiveCallProcess = true;
            // First check to see if working is true
            if (!working)
            {
                // A tick that finds no pass running clears the missed count before starting one.
                activeCallMissedPolls = 0;
                StartActiveCallPoll();
            }// if (!working)
            else
            {
                activeCallMissedPolls = activeCallMissedPolls + 1;

                WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " ActiveCallTimer_Elapsed-working=true - CurrentStage : " + activeCallsCurrentStage.ToString() + " Missed PollCount: " + activeCallMissedPolls.ToString());
                
                //We are working but we missed x polls something is wrong a new St Active Call was triggered - this is too much, stop the first and start again
                if (activeCallMissedPolls > 10)
                {
                    // Clearing working lets StartActiveCallPoll go ahead; it resets the stage and
                    // read lists, and the "first" stages reposition the cursors.
                    activeCallMissedPolls = 0;
                    working = false;
                    StartActiveCallPoll();
                }// if (activeCallMissedPolls > 10)
            }// else
            // Cleared without a finally block; StartActiveCallPoll catches its own exceptions.
            inActiveCallProcess = false;
        }// private void oActiveCallTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)

        /// <summary>
        /// Disables itself so it runs once, marks the first pass as the initial one, starts it, and
        /// only then enables the periodic timer. A periodic tick that arrives while the initial
        /// pass is still running counts as a missed poll.
        /// </summary>
        protected void oInitialPollTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            ((System.Timers.Timer)sender).Enabled = false;//Was .stop()
            mInitialActiveCallPoll = true; //Doing a massive poll of Jet data
            StartActiveCallPoll();
            this.oActiveCallTimer.Enabled = true;
        }// protected void oInitialPollTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)


        /// <summary>
        /// Does nothing while a pass is running. Otherwise it marks a pass as running, replaces the
        /// read lists, clears pollDropped, resets the stage and enables the work timer that drives
        /// the pass.
        /// </summary>
        private void StartActiveCallPoll()
        {
            try
            {
                // First check to see if Active Call Poll is still in Progress
                if (working)
                {
                    WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " StartActiveCallPoll-Working=true - CurrentStage : " + activeCallsCurrentStage.ToString());
                    return;
                }// if (working)

                working = true;
                // Held as a ToBinary value.
                startActiveCallPollTime = System.DateTime.Now.ToBinary();
                // The old lists are cleared and then replaced with new ones, so each pass starts
                // with empty read lists.
                if (colCallsRead != null)
                {
                    colCallsRead.Clear();
                }// if (colCallsRead != null)
                colCallsRead = null;
                colCallsRead = new List<string>();

                if (colRespondersRead != null)
                {
                    colRespondersRead.Clear();

                }// if (colRespondersRead != null)
                colRespondersRead = null;
                colRespondersRead = new List<string>();

                // Cleared here so that only ticks dropped during this pass trigger the immediate
                // restart at its end.
                pollDropped = false;
                WriteItWorkPoller("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " StartActiveCallPoll-Enabling Timer and setting Workstages.firstOpenCall - CurrentStage : " + activeCallsCurrentStage.ToString());

                // Set before the work timer is enabled so the first tick always begins with the
                // open calls.
                activeCallsCurrentStage = WorkStages.firstOpenCall;

                oActiveWorkTimer.Enabled = true;
            }// try
            catch (Exception oEx)
            {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : StartActiveCallPoll - Exception", oEx.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
            }// finally
        }// private void StartActiveCallPoll()

        /// <summary>
        /// Ends an active pass: stops the work timer and clears working. After the first pass it
        /// switches from initial to local batch sizes and raises PollerInitialized, and if a poll
        /// was dropped it starts another pass at once.
        /// </summary>
        private void FinishActiveCallPoll()
        {
            try
            {

                oActiveWorkTimer.Enabled = false;
                working = false; // We are done!


                // Runs only after the first pass; from then on mLocalMDBPoll gives 20-record
                // batches instead of 50.
                if (mInitialActiveCallPoll)
                {
                    // Posted at Error trace level although it marks the normal end of the first
                    // pass.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : FinishActiveCallPoll - ", "Changing Initial Active Call Poll", System.Diagnostics.TraceLevel.Error));
                    mInitialActiveCallPoll = false;
                    // Handlers run before mLocalMDBPoll is set, on the work timer's thread.
                    if (PollerInitialized != null)
                    {
                        PollerInitialized(this, true);
                    }
                    mLocalMDBPoll = true;
                }

               
                //// In the off chance that the poll dropped, attempt another poll quick
                if (pollDropped)
                {
                    //restart timer duration with dropped poll.
                    oActiveCallTimer.Enabled = false;
                    // Turning the timer off and on again restarts its period, so the next periodic
                    // tick comes a full interval after this restart.
                    oActiveCallTimer.Enabled = true;
                    // working is already false here, so this starts the new pass and re-enables
                    // the work timer right away.
                    StartActiveCallPoll();
                }// if (pollDropped)
            }// try
            catch (Exception oEx)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : FinishActiveCallPoll - Exception", oEx.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
            }// finally
        }// private void FinishActiveCallPoll()

        /// <summary>
        /// Ends a recent pass: stops the recent work timer, records its duration, switches to the
        /// slower work interval after the initial closed-call poll, and re-enables the 60 s recent
        /// call timer.
        /// </summary>
        private void FinishRecentCallPoll()
        {
            try
            {
                oRecentWorkTimer.Enabled = false;
                // Raw difference of two ToBinary values, stored as the last recent poll duration.
                mLastRecentCallPollDuration = System.DateTime.Now.ToBinary() - startRecentCallPollTime;


                if (mIncludeRecentCalls)
                {
                    // Runs once: later passes use the 50 ms interval.
                    if (mInitialClosedCallPoll)
                    {
                        mInitialClosedCallPoll = false;
                        oRecentWorkTimer.Interval = cRecentCallWorkTimerInterval;
                    }// if (mInitialClosedCallPoll)

                    // Starts the 60 s wait before StartRecentCallPoll runs again.
                    oRecentCallTimer.Enabled = true;
                }// if (mIncludeRecentCalls)
            }// try
            catch (Exception oEx)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : FinishActiveCallPoll - Exception", oEx.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
            }// finally
        }// private void FinishRecentCallPoll()

        /// <summary>
        /// Stops the recent call timer so no second pass starts during this one, resets the recent
        /// stage and, while recent calls are included, starts the work timer.
        /// </summary>
        private void StartRecentCallPoll()
        {
            try
            {
                oRecentCallTimer.Enabled = false;

                if (mIncludeRecentCalls)
                {
                    // Recorded as a ToBinary value so FinishRecentCallPoll can subtract it.
                    startRecentCallPollTime = System.DateTime.Now.ToBinary();
                    RecentCallsCurrentStage = WorkStages.firstRecentCall;
                    // The faster 10 ms interval applies only while the initial closed-call poll
                    // flag is set.
                    if (mInitialClosedCallPoll)
                    {
                        oRecentWorkTimer.Interval = cInitialRecentCallWorkTimerInterval;
                    }// if (mInitialClosedCallPoll)

                    oRecentWorkTimer.Enabled = true;
                }// if (mIncludeRecentCalls)
            }// try
            catch (Exception oEx)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : StartRecentCallPoll - Exception", oEx.ToString(), System.Diagnostics.TraceLevel.Error));
            }// catch (Exception oEx)
            finally
            {
            }// finally
        }// private void StartRecentCallPoll()

        /// <summary>
        /// Thread proc that runs the message pump
        /// </summary>
        private void ThreadProc()
        {
            // Takes messages from the queue and appends Information messages to the current log
            // file; every exception is swallowed so the loop keeps running until _done is seen.
            while (!_done)
            {
                try
                {
                    // Any item that is not a QueuedMessage throws on this cast, and the exception
                    // is swallowed by the catch below.
                    QueuedMessage item = (QueuedMessage)_writeItWorkPollerQueue.Dequeue();

                    // Only Information messages are written; None, Warning and Error items are
                    // taken off the queue and dropped.
                    switch (item.MessageType)
                    {
                        case MessageType.Information:
                            // Opens the file in append mode for each line and closes it before the
                            // next, so the file can be moved or deleted between writes.
                            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(item.ApplicationPath + workLogFileName, true))
                            {
                                // Each line holds the local time, the machine name, the instance
                                // GUID, the method tag and the text.
                                sw.WriteLine(System.DateTime.Now.ToString() + " [" + System.Environment.MachineName + "-" + classInstance + "] Method: " + item.MethodID + " Text: " + item.Message);

                            }
                            fileCounter++;
                            // Trace: after 801 writes, a file over 500000 bytes moves logging to
                            // the next index, so MDB-9.log is followed by MDB-0.log, which is
                            // deleted first.
                            if (fileCounter > 800)
                            {
                                fileCounter = 0;
                                FileInfo fInfo = new FileInfo(item.ApplicationPath + workLogFileName);
                                // Only the size is checked, so a file can grow past 500000 bytes
                                // by up to 800 lines before it rotates.
                                if (fInfo.Length > 500000)
                                {
                                    workLogFileCounter++;
                                    // Wraps the index so there are at most ten log files.
                                    if (workLogFileCounter == 10)
                                    {
                                        workLogFileCounter = 0;
                                    }
                                    workLogFileName = "MDB-" + workLogFileCounter + ".log";
                                    //Delete old files for new ones
                                    if (System.IO.File.Exists(item.ApplicationPath + workLogFileName))
                                    {
                                        // Deleting the reused name makes the next write start an
                                        // empty file instead of appending to an old one.
                                        System.IO.File.Delete(item.ApplicationPath + workLogFileName);
                                    }
                                }
                            }
                            break;
                        // Taken off the queue without writing.
                        case MessageType.None:
                            break;
                        case MessageType.Warning:
                            break;
                        case MessageType.Error:
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #region Implementation of IEventBoardSubscriber
        /// <summary>
        /// Set in the constructor and used for every trace post in this class.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the last TraceOn value received from the event board.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Called by the event board for each posted event; only trace-on posts are handled and all
        /// others are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {

            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }// if

        } // public void EventBoard_EventPosted(Object sender, EventArgs e)

        /// <summary>
        /// Stores the flag carried by the trace-on event.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }// protected void OnTraceOn(object sender, TraceOnEventArgs e)

        #endregion Implementation of IEventBoardSubscriber

        #region IDisposable
        /// <summary>
        /// Frees the timers, cursors, servers and writer thread, then tells the GC to skip
        /// finalization for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its body at most once. With disposing true it writes an init log line, stops the
        /// writer loop, stops and unhooks the timers, disposes cursors and both servers, drops the
        /// dictionaries, and aborts the writer thread and drops its queue.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Written synchronously to MDBWorkInit.log before anything is torn down.
                    WriteItWorkInit("MDBPollerDispose", "Instance- " + classInstance);

                    // Lets the writer loop end at its next check between items.
                    _done = true;

                    // The work timer is stopped first; a tick already running sees the null field
                    // in its finally block and does not re-enable it.
                    if (oActiveWorkTimer != null)
                    {
                        oActiveWorkTimer.Stop();
                        oActiveWorkTimer.Enabled = false;
                        oActiveWorkTimer.Elapsed -= new System.Timers.ElapsedEventHandler(oActiveWorkTimer_Elapsed);
                        oActiveWorkTimer.Dispose();
                        oActiveWorkTimer = null;
                    }
                    if (oInitialPollTimer != null)
                    {
                        oInitialPollTimer.Stop();
                        oInitialPollTimer.Enabled = false;
                        oInitialPollTimer.Elapsed -= new System.Timers.ElapsedEventHandler(oInitialPollTimer_Elapsed);
                        oInitialPollTimer.Dispose();
                        oInitialPollTimer = null;
                    }
                    if (oActiveCallTimer != null)
                    {
                        oActiveCallTimer.Stop();
                        oActiveCallTimer.Enabled = false;
                        oActiveCallTimer.Elapsed -= new System.Timers.ElapsedEventHandler(oActiveCallTimer_Elapsed);
                        oActiveCallTimer.Dispose();
                        oActiveCallTimer = null;
                    }
                    if (oRecentWorkTimer != null)
                    {
                        oRecentWorkTimer.Enabled = false;
                        oRecentWorkTimer.Elapsed -= new System.Timers.ElapsedEventHandler(oRecentWorkTimer_Elapsed);
                        oRecentWorkTimer.Dispose();
                        oRecentWorkTimer = null;
                    }
                    // Each cursor is disposed and set to null so a second cleanup or a late tick
                    // cannot reuse it.
                    if (oOpenCallCursor != null)
                    {
                        oOpenCallCursor.Dispose();
                        oOpenCallCursor = null;
                    }// if (oOpenCallCursor != null)

                    if (oRecentCallCursor != null)
                    {
                        oRecentCallCursor.Dispose();
                        oRecentCallCursor = null;
                    }// if (oRecentCallCursor != null)

                    if (oActiveCallCursor != null)
                    {
                        oActiveCallCursor.Dispose();
                        oActiveCallCursor = null;
                    }// if (oActiveCallCursor != null)

                    if (oPoliceResponderCursor != null)
                    {
                        oPoliceResponderCursor.Dispose();
                        oPoliceResponderCursor = null;
                    }// if (oPoliceResponderCursor != null)

                    if (oFireResponderCursor != null)
                    {
                        oFireResponderCursor.Dispose();
                        oFireResponderCursor = null;
                    }// if (oFireResponderCursor != null)

                    // Disposed here even though they came from the caller, so the caller must not
                    // use them after the poller is disposed.
                    if (mCalls != null)
                    {
                        mCalls.Dispose();
                        mCalls = null;
                    }

                    if (mResponders != null)
                    {
                        mResponders.Dispose();
                        mResponders = null;
                    }// if (mResponders != null)

                    // Only the references are dropped; the dictionaries are not cleared first.
                    if (colRecentCallKeys != null)
                    {
                        colRecentCallKeys = null;

                    }// if (colRecentCallKeys != null)

                    if (colPoliceResponderKeys != null)
                    {
                        colPoliceResponderKeys = null;

                    }// if (colPoliceResponderKeys != null)

                    if (colFireResponderKeys != null)
                    {
                        colFireResponderKeys = null;

                    }// if (colFireResponderKeys != null)
                    // Abort stops the writer thread whether or not it is waiting on the queue.
                    if (_writeItWorkPollerThread != null)
                    {
                        _writeItWorkPollerThread.Abort();
                        _writeItWorkPollerThread = null;
                    }// if (_writeItWorkPollerThread != null)

                    // Once this is null, WriteItWorkPoller drops any later messages.
                    if (_writeItWorkPollerQueue != null)
                    {
                        _writeItWorkPollerQueue = null;
                    }// if (_writeItWorkPollerQueue != null)

                }// if (disposing)

                // Set even when disposing is false, so a later Dispose(true) does nothing.
                _disposed = true;
            }// if (!_disposed)
        }// protected internal void Dispose(bool disposing)

        #endregion // IDisposable

        /// <summary>
        /// While debug logging is on, wraps the text as an Information message for the
        /// application's base directory and queues it for ThreadProc; when it is off, or the queue
        /// is gone after Dispose, the text is dropped.
        /// </summary>
        private void WriteItWorkPoller(string thisMethod, string thisText)
        {
            if (debugMdb)
            {
                // Each message carries its own directory, and ThreadProc joins it with the current
                // rotating file name.
                string appPath = AppDomain.CurrentDomain.BaseDirectory;

                QueuedMessage sqlQueueLog = new QueuedMessage();
                sqlQueueLog.MessageType = MessageType.Information;
                sqlQueueLog.MethodID = thisMethod;
                sqlQueueLog.Message = thisText;
                sqlQueueLog.ApplicationPath = appPath;

                // Dispose sets the queue to null, so calls arriving afterwards are dropped here.
                if (_writeItWorkPollerQueue != null)
                {
                    _writeItWorkPollerQueue.Enqueue(sqlQueueLog);
                }// if (_writeItWorkPollerQueue != null)
            }// if (debugMdb)
        }// private void WriteItWorkPoller(string thisMethod, string thisText)

        /// <summary>
        /// Appends a line straight to MDBWorkInit.log on the calling thread, whatever the debug
        /// flag says; any failure is posted as an Error trace instead of being thrown.
        /// </summary>
        private void WriteItWorkInit(string thisMethod, string thisText)
        {
            try
            {
                // Opened in append mode for one line and closed again, so the file grows across
                // runs.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "MDBWorkInit.log", true))
                {
                    sw.WriteLine(System.DateTime.Now.ToString() + " [" + System.Environment.MachineName + "] Method: " + thisMethod + " Text: " + thisText);
                }
            }
            catch (System.IO.IOException oIoEx)
            {
                // IO failures are posted the same way as other exceptions, at Error level.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : WriteItWorkInit", oIoEx.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception oEx)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : WriteItWorkInit", oEx.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }// private void WriteItWorkInit(string thisMethod, string thisText)

    }// internal class MDBPoller : IEventBoardSubscriber
}// namespace QuaveVik.Zalvero.Mps.MDBPoller
