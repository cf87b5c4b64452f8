/*
 * Validates XML text against XSD schemas that are gathered on a background thread. LoadSchema
 * queues "namespace|path|depth" entries and starts a thread that drains the queue. That thread
 * adds either a single .xsd file or every .xsd file under a directory tree to the shared
 * XmlSchemaSet, and records each added file in LoadedSchemas so it is not added twice. Validate
 * first waits in SchemaLoaded for that thread (unless NoWait is set), then reads the whole
 * document through a schema-validating XmlReader whose callback collects errors. Callers read the
 * outcome afterwards through IsValid, Details and IsMissingBody, which report whatever state the
 * last load or validation left behind.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Schema;
using System.IO;

namespace DorriTor
{
    /// <summary>
    /// One instance holds one schema set and the result of its latest validation, and each
    /// validation overwrites that result, so an instance serves one validation at a time.
    /// </summary>
    public class ValXML
    {
        /// <summary>
        /// The code here raises it only with -2 alongside error messages and with -1.0 alongside
        /// the waiting notice, never with a computed percentage.
        /// </summary>
        public delegate void ProgressEventHandler(string Status, double Percent);
        private ProgressEventHandler ProgressEvent;
        public event ProgressEventHandler Progress
        {
            // Synchronized locks this instance during add and remove, so subscriptions made from
            // different threads don't overwrite each other; handlers for load errors run on the
            // loading thread, not the caller's.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ProgressEvent = (ProgressEventHandler)System.Delegate.Combine(ProgressEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ProgressEvent = (ProgressEventHandler)System.Delegate.Remove(ProgressEvent, value);
            }
        }
        public bool NoWait = false; //set to true to have validation give up instead of waiting while schemas are still loading



        /// <summary>
        /// Public and replaceable through the reference constructor, so two objects can hold the
        /// same set instance and see schemas that either of them adds.
        /// </summary>
        public XmlSchemaSet oXmlSchemaSet = new XmlSchemaSet();
        private XmlReaderSettings oVreaderSettings = null;
        private XmlReader oVreader = null;
        /// <summary>
        /// Pipe-separated record of added schema file paths, starting as null; it is wrapped in
        /// pipes before each search so that only a whole path matches. Example: after a.xsd and
        /// b.xsd it holds "|a.xsd|b.xsd" and is searched as "||a.xsd|b.xsd|".
        /// </summary>
        private string LoadedSchemas;
        /// <summary>
        /// Replaced by a new thread each time LoadSchema starts loading; the one made in the
        /// constructor is never started and only gives the state checks an Unstarted thread to
        /// inspect.
        /// </summary>
        private Thread LoadSchemaThread;
        /// <summary>
        /// Each entry is a string of the form namespace|path|depth, so neither the namespace nor
        /// the path may contain a pipe.
        /// </summary>
        private Queue SchemasToLoad = new Queue();

        /// <summary>
        /// Only Failure makes IsValid return false; Undetermined, the state before any validation
        /// finishes, counts as valid.
        /// </summary>
        protected internal enum SuccessFlag
        {
            Undetermined = -2,
            Success = -1,
            Failure = 0
        }

        private SuccessFlag m_success = SuccessFlag.Undetermined;
        private string m_details = "";
        /// <summary>
        /// Set by ValidationCallBack and cleared at the start of each validation run.
        /// </summary>
        private bool m_MissingBody = false;

        public ValXML()
        {
            LoadSchemaThread = new Thread(LoadSchemaInTheBackground);
        }

        public ValXML(string SchemaNamespace, string SchemaPath, int IncludeSubdirectoriesToDepth = 99) : this()
        {
            LoadSchema(SchemaNamespace, SchemaPath, IncludeSubdirectoriesToDepth);
        }

        public ValXML(string SchemaNamespace1, string SchemaPath1, string SchemaNamespace2, string SchemaPath2) : this()
        {
            // If the first loading thread is still in the Background state, this call only queues
            // its entry, and that thread's loop picks it up; otherwise it starts another thread.
            LoadSchema(SchemaNamespace1, SchemaPath1);
            LoadSchema(SchemaNamespace2, SchemaPath2);
        }

        public ValXML(string SchemaNamespace1, string SchemaPath1, int IncludeSubdirectoriesToDepth1, string SchemaNamespace2, string SchemaPath2, int IncludeSubdirectoriesToDepth2) : this()
        {
            LoadSchema(SchemaNamespace1, SchemaPath1, IncludeSubdirectoriesToDepth1);
            LoadSchema(SchemaNamespace2, SchemaPath2, IncludeSubdirectoriesToDepth2);
        }

        public ValXML(string SchemaNamespace1, string SchemaPath1, string SchemaNamespace2, string SchemaPath2, string SchemaNamespace3, string SchemaPath3) : this()
        {
            LoadSchema(SchemaNamespace1, SchemaPath1);
            LoadSchema(SchemaNamespace2, SchemaPath2);
            LoadSchema(SchemaNamespace3, SchemaPath3);
        }

        public ValXML(string SchemaNamespace1, string SchemaPath1, int IncludeSubdirectoriesToDepth1, string SchemaNamespace2, string SchemaPath2, int IncludeSubdirectoriesToDepth2, string SchemaNamespace3, string SchemaPath3, int IncludeSubdirectoriesToDepth3) : this()
        {
            LoadSchema(SchemaNamespace1, SchemaPath1, IncludeSubdirectoriesToDepth1);
            LoadSchema(SchemaNamespace2, SchemaPath2, IncludeSubdirectoriesToDepth2);
            LoadSchema(SchemaNamespace3, SchemaPath3, IncludeSubdirectoriesToDepth3);
        }

        public ValXML(string MyDoc, string SchemaNamespace, string SchemaPath, int IncludeSubdirectoriesToDepth = 99) : this()
        {
            LoadSchema(SchemaNamespace, SchemaPath, IncludeSubdirectoriesToDepth);
            // Join waits until the loading thread has drained the queue, so Validate runs against
            // every schema found under the path.
            LoadSchemaThread.Join();
            Validate(MyDoc);
        }

        //initialize a new object with a reference to a schema loaded into another object
        public ValXML(XmlSchemaSet RefXMLSchemaSet) : this()
        {
            oXmlSchemaSet = RefXMLSchemaSet;
            // An empty shared set leaves LoadedSchemas null, just as in a fresh object.
            if (oXmlSchemaSet.Count > 0)
            {
                LoadedSchemas += "|{Referenced}"; //indicate that the new object holds a reference to the referenced schema
            }
        }

        public bool IsValid()
        {
            // Runs nothing; it reflects the last load or validation and returns true if no
            // validation has happened yet.
            return (m_success != SuccessFlag.Failure);
        }


        public bool IsValid(string MyDoc)
        {
            // Join on a thread that was never started throws ThreadStateException, so waiting
            // happens only once a loading thread exists; Join on a finished thread returns at
            // once.
            if ((LoadSchemaThread.ThreadState & ThreadState.Unstarted) == 0)
                LoadSchemaThread.Join();
            Validate(MyDoc);
            return (m_success != SuccessFlag.Failure);
        }

        public bool IsValid(string MyDoc, string SchemaNamespace, string SchemaPath)
        {
            // This makes loading synchronous: the queued entry is drained before Validate runs.
            LoadSchema(SchemaNamespace, SchemaPath);
            LoadSchemaThread.Join();
            Validate(MyDoc);
            return (m_success != SuccessFlag.Failure);
        }

        public string Details()
        {
            return m_details;
        }

        public string IsMissingBody()
        {
            // Conversions.ToString renders the flag as "True" or "False".
            return Conversions.ToString(m_MissingBody);
        }

        /// <summary>
        /// Only file paths and the {Referenced} marker are ever written to LoadedSchemas, so this
        /// check skips a path only when it names an .xsd file already added (case-sensitive).
        /// Directory paths are always queued, and their files are filtered one by one later.
        /// </summary>
        private void LoadSchema(string SchemaNamespace, string SchemaPath, int IncludeSubdirectoriesToDepth = 99)
        {
            //avoid repeating recently loaded schemas
            if (Strings.InStr("|" + LoadedSchemas + "|", "|" + SchemaPath + "|", CompareMethod.Binary) == 0)
            {
                try
                {
                    Console.WriteLine("<<<<queueing for load to ns: " + SchemaNamespace + "|" + SchemaPath + "|" + Conversions.ToString(IncludeSubdirectoriesToDepth));
                    // Example: namespace urn:a, path C:\S and depth 2 are queued as
                    // "urn:a|C:\S|2".
                    SchemasToLoad.Enqueue(SchemaNamespace + "|" + SchemaPath + "|" + Conversions.ToString(IncludeSubdirectoriesToDepth));
                    // Only a state whose text is exactly "Background" counts as loading; any other
                    // state, including the Unstarted placeholder or a finished thread, leads to a
                    // fresh thread.
                    if (!LoadSchemaThread.ThreadState.ToString().Equals("Background"))
                    {
                        //not already loading, so start loading
                        try
                        {
                            LoadSchemaThread = new Thread(LoadSchemaInTheBackground);
                            LoadSchemaThread.Name = "LoadSchema";
                            // As a background thread it does not keep the process alive if loading
                            // is still running at exit.
                            LoadSchemaThread.IsBackground = true;
                            LoadSchemaThread.Start();
                        }
                        catch (Exception ex)
                        {
                            m_success = SuccessFlag.Failure;
                            m_details = "Error loading schema: " + ex.Message;
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_success = SuccessFlag.Failure;
                    m_details = "Error loading schema: " + ex.Message;
                }
            }
        }

        private bool SchemaLoadInProgress;

        /// <summary>
        /// Loops until SchemasToLoad is empty, so entries queued while it runs are loaded in the
        /// same pass.
        /// </summary>
        private void LoadSchemaInTheBackground()
        {
            int ptr = 0;
            string SchemaPath = "";
            string SchemaNamespace = "";
            // A second thread started while one is still draining returns at once and leaves the
            // queue to the first.
            if (SchemaLoadInProgress)
                return;
            SchemaLoadInProgress = true;
            try
            {
                while (SchemasToLoad.Count > 0)
                {
                    try
                    {
                        Console.WriteLine("<<<<ready to load to ns: " + SchemasToLoad.Peek());
                        // Peek is used twice and Dequeue only on the third read, so all three
                        // fields come from the same entry; the appended pipes keep the indexes in
                        // range.
                        SchemaNamespace = Strings.Split(Conversions.ToString(SchemasToLoad.Peek() + "|"), "|", -1, CompareMethod.Binary)[0];
                        SchemaPath = Strings.Split(Conversions.ToString(SchemasToLoad.Peek() + "|"), "|", -1, CompareMethod.Binary)[1];
                        // Val reads the leading number of the depth text, which is then rounded
                        // and converted with overflow checking. Example: "urn:a|C:\S|2" gives
                        // depth 2.
                        ptr = checked((int)Math.Round(Conversion.Val(Strings.Split(Conversions.ToString(SchemasToLoad.Dequeue() + "||"), "|", -1, CompareMethod.Binary)[2])));
                        // Case-insensitive test of the last four characters: a path ending in .xsd
                        // is loaded as one file, and anything else is searched as a directory.
                        if (Operators.CompareString(Strings.LCase(Strings.Right(SchemaPath, 4)), ".xsd", false) == 0)
                        {
                            LoadSingleSchemaFileInTheBackground(SchemaNamespace, SchemaPath);
                        }
                        else
                        {
                            LoadSchemaDirectoryInTheBackground(SchemaNamespace, SchemaPath, ptr);
                        }
                    }
                    catch (Exception ex)
                    {
                        // By this point the entry is already dequeued, so the error is reported
                        // and the loop moves on to the next entry.
                        if (ProgressEvent != null)
                        {
                            ProgressEvent("Error loading Schema! (LoadSchemaInTheBackground): " + ex.Message + "\r\n" + SchemaPath + "\r\n(to namespace: " + SchemaNamespace + ")", -2);
                        }
                        m_success = SuccessFlag.Failure;
                        m_details = "Error loading Schema! (LoadSchemaInTheBackground): " + ex.Message + "\r\n" + SchemaPath + "\r\n(to namespace: " + SchemaNamespace + ")";
                        Console.WriteLine(m_details);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ProgressEvent != null)
                {
                    ProgressEvent("Error loading Schema! (LoadSchemaInTheBackground): " + ex.Message, -2);
                }
                m_success = SuccessFlag.Failure;
                m_details = "Error loading Schema! (LoadSchemaInTheBackground): " + ex.Message;
                Console.WriteLine(m_details);
            }
            finally
            {
                // Clearing the flag lets a thread started later by LoadSchema drain new entries.
                SchemaLoadInProgress = false;
                LoadSchemaThread.Abort();
            }
        }

        /// <summary>
        /// Adds every .xsd file directly in SchemaPath, then recurses into subdirectories with the
        /// depth reduced by one; at depth 0 only the directory's own files load. Example: depth 1
        /// on C:\S loads the files in C:\S and in each child directory, but not in grandchildren.
        /// </summary>
        private void LoadSchemaDirectoryInTheBackground(string SchemaNamespace, string SchemaPath, int IncludeSubdirectoriesToDepth = 99)
        {
            string[] SchemaFilePaths;
            string[] SchemaDirPaths;
            try
            {
                try
                {
                    SchemaFilePaths = Directory.GetFiles(SchemaPath, "*.xsd");
                    foreach (string SchemaFilePath in SchemaFilePaths)
                    {
                        LoadSingleSchemaFileInTheBackground(SchemaNamespace, SchemaFilePath);

                    }
                }
                catch (Exception ex)
                {
                    // File-listing errors whose message contains "Illegal characters in path."
                    // (compared without case) are passed over silently, because the subdirectory
                    // step below handles such a path.
                    if (Strings.InStr(ex.Message, "Illegal characters in path.", CompareMethod.Text) == 0)
                    {
                        if (ProgressEvent != null)
                        {
                            ProgressEvent("Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + ex.Message + "\r\n" + SchemaPath + "\r\n(to namespace: " + SchemaNamespace + ")", -2);
                        }
                        m_success = SuccessFlag.Failure;
                        m_details = "Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + ex.Message + "\r\n" + SchemaPath + "\r\n(to namespace: " + SchemaNamespace + ")";
                        Console.WriteLine(m_details);
                    }
                }

                if (IncludeSubdirectoriesToDepth > 0)
                {
                    try
                    {
                        SchemaDirPaths = Directory.GetDirectories(SchemaPath);
                        foreach (string SchemaDirPath in SchemaDirPaths)
                        {
                            LoadSchemaDirectoryInTheBackground(SchemaNamespace, SchemaDirPath, checked(IncludeSubdirectoriesToDepth - 1));
                        }
                    }
                    catch (Exception ex)
                    {
                        // For a path rejected for illegal characters, the last segment becomes a
                        // search pattern under the parent, and each matching directory is searched
                        // with the same depth, not one less. Example: C:\S\v* lists the
                        // directories of C:\S that match v*. A path with no backslash makes
                        // Substring throw, and the outer catch reports it.
                        if (Strings.InStr(ex.Message, "Illegal characters in path.", CompareMethod.Text) != 0)
                        {
                            SchemaDirPaths = Directory.GetDirectories(SchemaPath.Substring(0, SchemaPath.LastIndexOf("\\")), SchemaPath.Substring(checked(SchemaPath.LastIndexOf("\\") + 1)));
                            foreach (string SchemaDirPath in SchemaDirPaths)
                            {
                                LoadSchemaDirectoryInTheBackground(SchemaNamespace, SchemaDirPath, IncludeSubdirectoriesToDepth);
                            }
                        }
                        else
                        {
                            if (ProgressEvent != null)
                            {
                                ProgressEvent("Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + ex.Message + "\r\n" + SchemaPath + "\r\n(to namespace: " + SchemaNamespace + ")", -2);
                            }
                            m_success = SuccessFlag.Failure;
                            m_details = "Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + ex.Message + "\r\n" + SchemaPath + "\r\n(to namespace: " + SchemaNamespace + ")";
                            Console.WriteLine(m_details);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Also reports errors thrown while the illegal-path case is being handled.
                if (ProgressEvent != null)
                {
                    ProgressEvent("Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + ex.Message + "\r\n" + SchemaPath + "\r\n(to namespace: " + SchemaNamespace + ")", -2);
                }
                m_success = SuccessFlag.Failure;
                m_details = "Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + ex.Message + "\r\n" + SchemaPath + "\r\n(to namespace: " + SchemaNamespace + ")";
                Console.WriteLine(m_details);
            }
        }

        /// <summary>
        /// Counts added files; the value is used only in the log line.
        /// </summary>
        private int SchemaFileCount;

        /// <summary>
        /// The path is appended to LoadedSchemas only after Add succeeds, so a file that failed is
        /// tried again if it is queued again.
        /// </summary>
        private void LoadSingleSchemaFileInTheBackground(string SchemaNamespace, string SchemaFilePath)
        {
            if (Strings.InStr("|" + LoadedSchemas + "|", "|" + SchemaFilePath + "|", CompareMethod.Binary) == 0)
            {
                try
                {
                    var SchemaReader = new StreamReader(SchemaFilePath);
                    string SchemaText = SchemaReader.ReadToEnd();
                    // An empty file keeps the namespace the caller queued.
                    if (SchemaText.Length > 0)
                    {
                        //get the targetname space if the file has a parseable schema header
                        string TargetNamespace = Strings.Split(SchemaText + " targetNamespace=\"", " targetNamespace=\"", -1, CompareMethod.Text)[1];
                        // The file's own targetNamespace replaces the queued namespace. The first
                        // Split takes the text after the first ' targetNamespace="' (compared
                        // without case), and the appended delimiter keeps index 1 present. This
                        // Split then cuts at the closing quote. Example: '<xs:schema
                        // targetNamespace="urn:a" ...' yields urn:a. Without the attribute, the
                        // result holds no text and still replaces the queued namespace.
                        TargetNamespace = Strings.Split(TargetNamespace + "\"", "\"", -1, CompareMethod.Binary)[0];
                        SchemaNamespace = TargetNamespace;
                    }

                    Console.WriteLine("oXmlSchemaSet.Add-started@ " + Conversions.ToString(DateAndTime.Now) + " ns" + Conversions.ToString(checked(oXmlSchemaSet.Count + 1)) + "=" + SchemaNamespace + " fn" + Conversions.ToString(checked(SchemaFileCount + 1)) + "=" + SchemaFilePath);
                    // Any exception from reading or adding is reported by the catch below, and
                    // loading of other files continues.
                    oXmlSchemaSet.Add(SchemaNamespace, SchemaFilePath);
                    SchemaFileCount = checked(SchemaFileCount + 1);
                    Console.WriteLine("oXmlSchemaSet.Add-finished " + Conversions.ToString(DateAndTime.Now));
                    LoadedSchemas = LoadedSchemas + "|" + SchemaFilePath;

                    SchemaReader = null;
                }
                catch (Exception ex)
                {
                    if (ProgressEvent != null)
                    {
                        ProgressEvent("Error loading Schema! " + ex.Message + "\r\n" + SchemaFilePath + "\r\n(to namespace: " + SchemaNamespace + ")", -2);
                    }
                    m_success = SuccessFlag.Failure;
                    m_details = "Error loading Schema! " + ex.Message + "\r\n" + SchemaFilePath + "\r\n(to namespace: " + SchemaNamespace + ")";
                    Console.WriteLine(m_details);
                }
            }
        }

        /// <summary>
        /// Blocks the caller, polling every 5 ms while the loading thread's state text is exactly
        /// "Background", and sends the waiting notice once per call. With NoWait set, it returns
        /// false without touching m_success or m_details, so IsValid keeps reporting the earlier
        /// result.
        /// </summary>
        private bool SchemaLoaded()
        {
            bool SchemaLoaded = false;
            bool ThisIsTheFirstTimeThroughDoSchemaLoadedLoop = true;
            try
            {
                if (LoadSchemaThread != null)
                {
                    while (LoadSchemaThread.ThreadState.ToString().Equals("Background"))
                    {
                        if (NoWait == true)
                        {
                            SchemaLoaded = false; //we can't say it's loaded
                            return SchemaLoaded;
                        }
                        else if (ThisIsTheFirstTimeThroughDoSchemaLoadedLoop == true)
                        { //put the warning any time a schema is not already loaded and we have to wait
                            if (ProgressEvent != null) { ProgressEvent("Loading XML schemas for validation...", -1.0); }
                            ThisIsTheFirstTimeThroughDoSchemaLoadedLoop = false;
                        }
                        Thread.Sleep(5);
                    }
                }
                // An empty set counts as a failure; any load-error text already in m_details is
                // kept after the new message.
                if (oXmlSchemaSet.Count <= 0)
                {
                    m_success = SuccessFlag.Failure;
                    m_details = "Can't validate.  No schema loaded.\r\n" + m_details;
                    SchemaLoaded = false;
                }
                else
                {
                    SchemaLoaded = true;
                }
            }
            catch (Exception ex)
            {
                m_success = SuccessFlag.Failure;
                m_details = m_details + "\r\n\tError waiting for schema load: " + ex.Message;
            }
            return SchemaLoaded;
        }

        private void Validate(string XML)
        {
            System.Text.UnicodeEncoding oEncoder = new System.Text.UnicodeEncoding();

            // When no schema is ready, m_success and m_details keep whatever SchemaLoaded or
            // earlier runs left.
            if (!SchemaLoaded())
            {
                oEncoder = null;
                return;
            }

            // Replace with a count of 1 removes only the first match, compared without case.
            // Example: <?xml version="1.0" encoding="UTF-8"?> becomes <?xml version="1.0"?>.
            XML = Strings.Replace(XML, " encoding=\"UTF-8\"?>", "?>", 1, 1, CompareMethod.Text);
            XML = Strings.Replace(XML, "<j:PropertyTypeCode>YOTHER</j:PropertyTypeCode>", "", 1, 1, CompareMethod.Text);

            // The reset happens only after schemas are confirmed, so load errors recorded earlier
            // are cleared from m_details once a validation runs.
            m_success = SuccessFlag.Undetermined;
            m_details = "";
            m_MissingBody = false;
            try
            {
                Console.WriteLine();
                Console.WriteLine("Validating XML file (reader loaded " + Conversions.ToString(DateAndTime.Now) + ")...", XML.ToString());
                oVreaderSettings = new XmlReaderSettings();
                oVreaderSettings.ValidationType = ValidationType.Schema;
                oVreaderSettings.Schemas = oXmlSchemaSet;
                // A new settings object is built on every call, so the handler is attached only
                // once. With the handler attached, schema errors go to ValidationCallBack instead
                // of being thrown, while malformed XML still throws and lands in the catch below.
                oVreaderSettings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);
                TextReader oTextReader = new StringReader(XML.ToString());
                oVreader = XmlReader.Create(oTextReader, oVreaderSettings);
                // Reading every node is what drives validation; the callback can fire during any
                // Read.
                while (oVreader.Read())
                {
                    if (Strings.InStr(oVreader.NamespaceURI, "\r", CompareMethod.Binary) != 0)
                        throw new Exception("Can't vailidate with line break in namespace reference: " + oVreader.NamespaceURI);
                }
                // Success is set unless a callback already marked failure; a missing body on its
                // own still counts as success.
                if (m_success != SuccessFlag.Failure)
                    m_success = SuccessFlag.Success;
                Console.WriteLine("Validation finished. Validation {0}", RuntimeHelpers.GetObjectValue(Interaction.IIf(m_success != SuccessFlag.Failure,
                    "successful", "failed")));
                Console.WriteLine();

                oVreader.Close();
                oTextReader.Close();
                oEncoder = null;
                oVreader = null;
                oTextReader = null;
            }
            catch (Exception ex)
            {
                // Appends rather than replaces, so errors reported by the callback before the
                // exception stay in the details.
                m_success = SuccessFlag.Failure;
                m_details = m_details + "\r\n\tValidation error: " + ex.Message;
            }
        }

        //This callback adds error messages to the detail report
        private void ValidationCallBack(Object sender, ValidationEventArgs args)
        {
            // Only the text before the first occurrence of CJISRequestBody is searched for the
            // incomplete-content phrase and the expected children ("Expected ..." or "List of
            // possible elements expected: ..."); when that name is absent the error is recorded as
            // a failure. A match sets m_MissingBody and leaves m_success untouched, so the document
            // can still count as valid.
            string[] Pieces = Strings.Split(args.Exception.ToString(), "CJISRequestBody", -1, CompareMethod.Binary);
            // Example: a message "The element 'X' has incomplete content. List of possible
            // elements expected: 'CJISRequestBody'." splits into two pieces, and the first holds
            // both phrases, so only m_MissingBody is set.
            if (Pieces.Length > 1 && Strings.InStr(Pieces[0], "has incomplete content.", CompareMethod.Binary) != 0 && Strings.InStr(Pieces[0], "xpected", CompareMethod.Binary) != 0)
            {
                m_MissingBody = true; //don't flag this as a failure, just pass it as info
            }
            else
            {
                // Every other error is appended, so m_details lists all of a document's errors in
                // the order they were found.
                m_success = SuccessFlag.Failure;
                m_details = m_details + "\r\n\tValidation error (" + args.Exception.ToString() + "): " + args.Message;
            }
        }

    }

}
