/*
 * Validates XML text against XSD schemas that are collected into an XmlSchemaSet on a background
 * thread. LoadSchema queues "namespace|path|depth" requests and starts a loader thread when none
 * is running. The loader drains the queue, adding a single .xsd file or the .xsd files of a
 * directory tree. Validate waits in SchemaLoaded until loading ends, then reads the document
 * through a schema-validating XmlReader, and ValidationCallBack records each problem. Results are
 * read back through IsValid, Details and IsMissingBody. The loader and validator share m_success,
 * m_details, LoadedSchemas and the schema set across threads.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Collections;
using System.Resources;
using System.Threading;

namespace DrabeTec
{
    public class ValXML : IDisposable
    {
        #region Properties
        /// <summary>
        /// The numeric order matters: every validity check tests value &gt; Failure, so both
        /// Success (1) and Undetermined (2) count as valid.
        /// </summary>
        protected internal enum SuccessFlag
        {
            Undetermined = 2,
            Success = 1,
            Failure = 0
        }
        /// <summary>
        /// Public and replaceable. The XmlSchemaSet constructor overload assigns the caller's set
        /// here, so schemas that this instance loads are added to that same set.
        /// </summary>
        public XmlSchemaSet oXmlSchemaSet = new XmlSchemaSet();
        /// <summary>
        /// Holds pending load requests as strings of the form "namespace|path" or
        /// "namespace|path|depth", consumed in FIFO order by the loader thread.
        /// </summary>
        private Queue SchemasToLoad = new Queue();

        // Private variables
        private SuccessFlag m_success = SuccessFlag.Undetermined;
        private bool disposed = false;
        /// <summary>
        /// A pipe-joined list of schema file paths already added, such as "|C:\s\a.xsd|C:\s\b.xsd".
        /// Membership is tested by wrapping both sides in pipes, so only whole entries match.
        /// </summary>
        private string LoadedSchemas = "";
        private Thread LoadSchemaThread;
        private string m_details;
        /// <summary>
        /// When true, SchemaLoaded gives up at once while the loader is still running, instead of
        /// polling.
        /// </summary>
        public bool NoWait = false;
        /// <summary>
        /// Reports loader status. Percent is -1 for "loading in progress" and -2 for an error
        /// message.
        /// </summary>
        public event ProgressEventHandler Progress;
        public delegate void ProgressEventHandler(string Status, double Percent);
        /// <summary>
        /// Set by ValidationCallBack when the only problem is an incomplete element that expects
        /// CJISRequestBody. This does not mark the document invalid.
        /// </summary>
        private bool m_MissingBody;
        /// <summary>
        /// Per instance: while this instance's loader runs, another loader of the same
        /// instance returns at once.
        /// </summary>
        private bool bInLoadSchemaInTheBackground;
        /// <summary>
        /// Static, so it counts schema files added across all instances. It feeds only the console
        /// trace.
        /// </summary>
        private static int XsdCount = 0;
        #endregion

        #region Constructor Block
        public ValXML()
        {
            try
            {
                // Creates an unstarted thread so that IsValid and LoadSchema can read ThreadState
                // without a null check.
                LoadSchemaThread = new Thread(new ThreadStart(LoadSchemaInTheBackground));
            }
            catch (Exception Err)
            {
                HelperClasses.LogFileHelper.writeToErrorLog(Err.ToString(), Err.GetType().ToString(), Err.Source + "." + Err.TargetSite.DeclaringType.FullName, -1, Err.Message + " - ValXML.ValXML(a)");
            }
        }
        // Constructor
        public ValXML(string SchemaPath)
        {
            LoadedSchemas = "";
            try
            {
                LoadSchemaThread = new Thread(new ThreadStart(LoadSchemaInTheBackground));

                // Queues the path and starts the loader. The constructor returns without waiting
                // for the load to finish.
                LoadSchema(SchemaPath);
            }
            catch (Exception Err)
            {
                HelperClasses.LogFileHelper.writeToErrorLog(Err.ToString(), Err.GetType().ToString(), Err.Source + "." + Err.TargetSite.DeclaringType.FullName, -1, Err.Message + " - ValXML.ValXML(b)");
            }
        }
        // Constructor - Validate Overload
        public ValXML(string MyDoc, string SchemaPath)
        {
            LoadedSchemas = "";
            try
            {
                LoadSchemaThread = new Thread(new ThreadStart(LoadSchemaInTheBackground));
                LoadSchema(SchemaPath);
                // Validate waits through SchemaLoaded for the loader started just above to finish,
                // so the result is ready when the constructor returns.
                Validate(MyDoc);
            }
            catch (Exception Err)
            {
                HelperClasses.LogFileHelper.writeToErrorLog(Err.ToString(), Err.GetType().ToString(), Err.Source + "." + Err.TargetSite.DeclaringType.FullName, -1, Err.Message + " - ValXML.ValXML(c)");
            }
        }
        public ValXML(XmlSchemaSet RefXMLSchemaSet)
        {
            LoadedSchemas = "";
            try
            {
                LoadSchemaThread = new Thread(new ThreadStart(LoadSchemaInTheBackground));
                oXmlSchemaSet = RefXMLSchemaSet;
                // Adds a placeholder entry so that LoadedSchemas is not empty once schemas come
                // from a referenced set.
                if (oXmlSchemaSet.Count > 0)
                    LoadedSchemas += "|{Referenced}";
            }
            catch (Exception Err)
            {
                HelperClasses.LogFileHelper.writeToErrorLog(Err.ToString(), Err.GetType().ToString(), Err.Source + "." + Err.TargetSite.DeclaringType.FullName, -1, Err.Message + " - ValXML.ValXML(d)");
            }
        }
        #endregion Constructor Block

        #region Object Management Block
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Drops the references to the schema set, queue and thread. The disposed flag makes
        /// repeated calls do nothing more.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    oXmlSchemaSet = null;
                    SchemasToLoad = null;
                    LoadSchemaThread = null;
                }
            }
            disposed = true;
        }
        #endregion 

        #region Public methods
        // Public methods

        public bool IsValid()
        {
            // Reports the last result without validating. For example, a new instance is still
            // Undetermined (2 > 0) and reports true.
            return (int)m_success > (int)SuccessFlag.Failure;
        }
        public bool IsValid(string MyDoc)
        {
            // The Unstarted bit is clear once the loader has been started, so Join waits for a
            // running load to finish and returns at once if it has already ended.
            if ((LoadSchemaThread.ThreadState & ThreadState.Unstarted) == 0)
                LoadSchemaThread.Join(); // Wait for schema loading thread to finish
            Validate(MyDoc);
            return (int)m_success > (int)SuccessFlag.Failure;
        }
        public bool IsValid(string MyDoc, string SchemaNamespace, string SchemaPath)
        {
            // The request is queued first, so the thread joined in IsValid is the loader that
            // LoadSchema may just have started.
            LoadSchema(SchemaNamespace + "|" + SchemaPath);
            return IsValid(MyDoc);
        }
        public string Details()
        {
            return m_details;
        }
        public bool IsMissingBody()
        {
            return m_MissingBody;
        }
        #endregion 

        #region Private methods
        /// <summary>
        /// Adds a load request unless the whole argument already appears as an entry in
        /// LoadedSchemas. For example, with LoadedSchemas "|x|y", the argument "y" is found as
        /// "|y|" in "||x|y|" and is skipped.
        /// </summary>
        private void LoadSchema(string SchemaPath)
        {
            if (("|" + LoadedSchemas + "|").IndexOf("|" + SchemaPath + "|") < 0)
            {
                try
                {
                    SchemasToLoad.Enqueue(SchemaPath);
                    // start background thread to load schema (if not already running)
                    if (LoadSchemaThread.ThreadState.ToString() != "Background")
                    {
                        try
                        {
                            // Reached when the state string is anything but exactly "Background",
                            // for example a thread that is unstarted or finished. A Thread cannot
                            // be restarted, so a new one is created. A loader that is still
                            // running picks up the new queue entry in its while loop.
                            LoadSchemaThread = new Thread(new ThreadStart(LoadSchemaInTheBackground));
                            LoadSchemaThread.Name = "LoadSchema";
                            LoadSchemaThread.IsBackground = true;
                            LoadSchemaThread.Start();
                        }
                        catch (Exception Err)
                        {
                            m_success = SuccessFlag.Failure;
                            m_details = "Error loading schema: " + Err.Message;
                        }
                    }
                }
                catch (Exception Err)
                {
                    m_success = SuccessFlag.Failure;
                    m_details = "Error loading schema: " + Err.Message;
                }
            }
        }
        /// <summary>
        /// Runs on the loader thread and empties SchemasToLoad. A failure on one entry is reported,
        /// and the loop goes on to the next entry.
        /// </summary>
        private void LoadSchemaInTheBackground()
        {
            String NS= "", SP = "";

            // don't allow to run concurrently (the queue can take care of additional requests)
            if (bInLoadSchemaInTheBackground)
            {
                return;
            }
            bInLoadSchemaInTheBackground = true;
            try
            {
                while (SchemasToLoad.Count > 0)
                {
                    try
                    {

                        int IncludeSubdirectoriesToDepth;
                        // Peeks first and dequeues only in the depth parse below, so the entry
                        // leaves the queue after its fields have been read.
                        string SchemaToLoad = SchemasToLoad.Peek().ToString();
                        Console.WriteLine("<<<<ready to load to ns: " + SchemaToLoad);
                        // The appended "|" guarantees that index 1 exists. For example,
                        // "urn:a|C:\xsd|2" gives NS "urn:a" and SP "C:\xsd", and the "||" added
                        // below gives depth 2. A missing depth parses from "" and falls back to 0.
                        string[] SchemaToLoad2 = (SchemaToLoad + "|").Split('|');
                        NS = SchemaToLoad2[0];
                        SP = SchemaToLoad2[1];
                        // the optional third part gives the depth of subdirectories to include
                        if (int.TryParse((SchemasToLoad.Dequeue().ToString() + "||").Split('|')[2], out IncludeSubdirectoriesToDepth) == false)
                        {
                            IncludeSubdirectoriesToDepth = 0;
                        }

                        // A path ending in .xsd (in any case) is loaded as one file. Any other
                        // path is treated as a directory.
                        if (SP.ToLower().EndsWith(".xsd"))
                        {
                            LoadSingleSchemaFileInTheBackground(NS, SP);
                        }
                        else
                        {
                            LoadSchemaDirectoryInTheBackground(NS, SP, IncludeSubdirectoriesToDepth);
                        }
                    }
                    catch (Exception Err)
                    {
                        if (Progress != null)
                        {
                            Progress("Error loading Schema! (LoadSchemaInTheBackground): " + Err.Message + Environment.NewLine + SP + Environment.NewLine + "(to namespace: " + NS + ")", -2);
                        }
                        m_success = SuccessFlag.Failure;
                        m_details = "Error loading Schema! (LoadSchemaInTheBackground): " + Err.Message + Environment.NewLine + SP + Environment.NewLine + "(to namespace: " + NS + ")";
                        Console.WriteLine(m_details);
                    }
                }
            }
            catch (Exception Err)
            {
                if (Progress != null)
                {
                    Progress("Error loading Schema! (LoadSchemaInTheBackground): " + Err.Message, -2);
                }
                m_success = SuccessFlag.Failure;
                m_details = "Error loading Schema! (LoadSchemaInTheBackground): " + Err.Message;
                Console.WriteLine(m_details);
            }
            finally
            {
                // no longer running
                bInLoadSchemaInTheBackground = false;
                // the thread ends when this method returns
            }
        }
        /// <summary>
        /// Adds every .xsd file in SchemaPath, then recurses into its subdirectories with depth
        /// minus one. Depth 0 loads only the top directory, and depth 1 adds its direct children.
        /// </summary>
        private void LoadSchemaDirectoryInTheBackground(string SchemaNamespace, string SchemaPath, int IncludeSubdirectoriesToDepth)
        {
            try
            {
                // load any schemas in the top-level directory
                try
                {
                    // Each file passes through the duplicate check in
                    // LoadSingleSchemaFileInTheBackground, so files loaded earlier are skipped.
                    foreach (string FileName in Directory.GetFiles(SchemaPath, "*.xsd"))
                    {
                        LoadSingleSchemaFileInTheBackground(SchemaNamespace, FileName);
                    }
                }
                catch (Exception Err)
                {
                    // An exception whose message contains "Illegal characters in path." is dropped
                    // without a report or a failure flag. Every other exception sets Failure.
                    if (Err.Message.IndexOf("Illegal characters in path.") < 0)
                    {
                        if (Progress != null)
                        {
                            Progress("Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + Err.Message + Environment.NewLine + SchemaPath + Environment.NewLine + "(to namespace: " + SchemaNamespace + ")", -2);
                        }
                        m_success = SuccessFlag.Failure;
                        m_details = "Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + Err.Message + Environment.NewLine + SchemaPath + Environment.NewLine + "(to namespace: " + SchemaNamespace + ")";
                        Console.WriteLine(m_details);
                    }
                }

                // load any schemas in the included subdirectories
                if (IncludeSubdirectoriesToDepth > 0)
                {
                    try
                    {
                        foreach (string DirectoryName in Directory.GetDirectories(SchemaPath))
                        {
                            // Passes the same namespace down, although each file may replace it
                            // with its own targetNamespace.
                            LoadSchemaDirectoryInTheBackground(SchemaNamespace, DirectoryName, (IncludeSubdirectoriesToDepth - 1));
                        }
                    }
                    catch (Exception Err)
                    {
                        if (Err.Message.IndexOf("Illegal characters in path.") >= 0)
                        {
                            Directory.GetDirectories(SchemaPath.Substring(0, SchemaPath.LastIndexOf(@"\")), SchemaPath.Substring(SchemaPath.LastIndexOf(@"\") + 1));
                        }
                        else
                        {
                            if (Progress != null)
                            {
                                Progress("Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + Err.Message + Environment.NewLine + SchemaPath + Environment.NewLine + "(to namespace: " + SchemaNamespace + ")", -2);
                            }
                            m_success = SuccessFlag.Failure;
                            m_details = "Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + Err.Message + Environment.NewLine + SchemaPath + Environment.NewLine + "(to namespace: " + SchemaNamespace + ")";
                            Console.WriteLine(m_details);
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                if (Progress != null)
                {
                    Progress("Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + Err.Message + Environment.NewLine + SchemaPath + Environment.NewLine + "(to namespace: " + SchemaNamespace + ")", -2);
                }
                m_success = SuccessFlag.Failure;
                m_details = "Error loading Schema! (LoadSchemaDirectoryInTheBackground): " + Err.Message + Environment.NewLine + SchemaPath + Environment.NewLine + "(to namespace: " + SchemaNamespace + ")";
                Console.WriteLine(m_details);
            }
        }
        /// <summary>
        /// Adds one .xsd file to the schema set and records its path in LoadedSchemas. A read or
        /// add failure sets Failure and sends a -2 progress message.
        /// </summary>
        private void LoadSingleSchemaFileInTheBackground(string SchemaNamespace, string SchemaFilePath)
        {
            // Skips files whose exact path is already an entry in LoadedSchemas.
            if (("|" + LoadedSchemas + "|").IndexOf("|" + SchemaFilePath + "|") < 0)
            {
                try
                {
                    using (StreamReader strmSchema = new StreamReader(SchemaFilePath))
                    {
                        string strmSchemaFile = "";

                        // If the read fails, the text stays empty and the supplied namespace is
                        // used unchanged.
                        try { strmSchemaFile = strmSchema.ReadToEnd(); }
                        catch (IOException e)
                        {
                            HelperClasses.LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), e.Source + "." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - ValXML.LoadSingleSchemaFileInTheBackground(StreamReader)");
                        }
                        if (strmSchemaFile.Length > 0)
                        {
                            // Takes the value of the first targetNamespace attribute, replacing
                            // the supplied namespace. For example, `targetNamespace="urn:a" ...`
                            // becomes "urn:a". If the attribute is absent, the appended marker
                            // yields an empty piece, so the namespace becomes "".
                            SchemaNamespace = ((strmSchemaFile + " targetNamespace=\"").Split(new string[] { " targetNamespace=\"" }, StringSplitOptions.None)[1] + "\"").Split(new char[] { '"' })[0];
                        }
                        Console.WriteLine("oXmlSchemaSet.Add-started@ " + DateTime.Now.ToString() + " ns" + (oXmlSchemaSet.Count + 1).ToString() + "=" + SchemaNamespace + " fn" + (XsdCount + 1).ToString() + "=" + SchemaFilePath);
                        oXmlSchemaSet.Add(SchemaNamespace, SchemaFilePath);
                        XsdCount++;
                        Console.WriteLine("oXmlSchemaSet.Add-finished " + DateTime.Now.ToString());
                        // The path is recorded only after Add succeeds, so a failed file can be
                        // queued again later.
                        LoadedSchemas = LoadedSchemas + "|" + SchemaFilePath;
                    }
                }
                catch (Exception Err)
                {
                    if (Progress != null)
                    {
                        Progress("Error loading Schema! " + Err.Message + Environment.NewLine + SchemaFilePath + Environment.NewLine + "(to namespace: " + SchemaNamespace + ")", -2);
                    }
                    m_success = SuccessFlag.Failure;
                    m_details = "Error loading Schema! " + Err.Message + Environment.NewLine + SchemaFilePath + Environment.NewLine + "(to namespace: " + SchemaNamespace + ")";
                    Console.WriteLine(m_details);
                }
            }
        }
        /// <summary>
        /// Blocks until the loader thread stops, then checks that the schema set holds at least one
        /// schema. It returns false and sets Failure when the set is empty or the wait throws.
        /// </summary>
        private bool SchemaLoaded()
        {
            bool FirstTimeThrough = true;

            try
            {
                if (LoadSchemaThread != null)
                {
                    // Loops while the state string is exactly "Background", meaning the loader is
                    // running with no other state flag set.
                    while (LoadSchemaThread.ThreadState.ToString() == "Background")
                    {
                        // Returns false without touching m_success, so the earlier result stays in
                        // place.
                        if (this.NoWait == true)
                        {
                            return false;
                        }
                        if (FirstTimeThrough)
                        {
                            if (Progress != null)
                            {
                                Progress("Loading XML schemas for validation...", -1);
                            }
                            FirstTimeThrough = false;
                        }
                        // Polls every 5 ms. The "Loading XML schemas" progress message is raised
                        // only on the first pass.
                        Thread.Sleep(5);
                    }
                }
                // Keeps any earlier loader error in m_details after the "No schema loaded"
                // message.
                if (oXmlSchemaSet.Count <= 0)
                {
                    m_success = SuccessFlag.Failure;
                    m_details = "Can't validate.  No schema loaded." + Environment.NewLine + m_details;
                    return false;
                }
                return true;
            }
            catch (Exception Err)
            {
                m_success = SuccessFlag.Failure;
                m_details = String.Format("{0}\r\n\tError waiting for schema load: {1}", m_details, Err.Message);
                return false;
            }
        }
            /// <summary>
            /// Validates the text against oXmlSchemaSet. When SchemaLoaded fails, it returns
            /// without resetting the flags, so its Failure and details stand.
            /// </summary>
            private void Validate(string XML)
        {
            // wait for the schema to be loaded
            if (SchemaLoaded() == false)
            {
                // error (message set inside SchemaLoaded)
                return;
            }

            XmlReaderSettings settings = null;

            // The encoding declaration is removed because the document is read from a .NET string,
            // not from bytes.
            XML = XML.Replace(@" encoding=""UTF-8""?>", "?>"); // remove UTF-8 encoding specification to avoid conflicts with string type reader'
            // Strips this exact element text before validation, so it never reaches the schema
            // check.
            XML = XML.Replace("<j:PropertyTypeCode>YOTHER</j:PropertyTypeCode>",""); // remove optional elements that lack a complete namespace  
            // reset success flags
            m_success = SuccessFlag.Undetermined;
            m_details = "";
            // The flags are reset only after the schemas have loaded, so results from an earlier
            // document are cleared just before the new read.
            m_MissingBody = false;

            try
            {

                Console.WriteLine();
                Console.WriteLine("Validating XML file (reader loaded " + DateTime.Now.ToString() + ")...", XML.ToString());

                // Validate XML document
                settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas = oXmlSchemaSet;
                // Validation problems arrive through ValidationCallBack during the Read loop and
                // do not throw, so the loop reads the whole document.
                settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);
                using (StringReader sr = new StringReader(XML))
                {
                    try
                    {
                        using (XmlReader XmlDoc = XmlReader.Create(sr, settings))
                        {
                            // A namespace URI containing a carriage return stops the read with an
                            // exception, which the catch below turns into Failure.
                            while (XmlDoc.Read()) { if (XmlDoc.NamespaceURI.IndexOf('\r') >= 0) { throw new Exception("Can't validate with line break in namespace reference: " + XmlDoc.NamespaceURI); } }
                            // Promotes Undetermined to Success only if no callback set Failure. A
                            // missing-body callback alone still ends in Success.
                            if ((int)m_success > (int)SuccessFlag.Failure)
                            {
                                m_success = SuccessFlag.Success;
                            }
                            Console.WriteLine("Validation finished. Validation {0}", ((int)m_success > (int)SuccessFlag.Failure ? "successful" : "failed"));
                            Console.WriteLine();
                            XmlDoc.Close();
                        }
                    }
                    catch (Exception Err)
                    {
                        HelperClasses.LogFileHelper.writeToErrorLog(Err.ToString(), Err.GetType().ToString(), Err.Source + "." + Err.TargetSite.DeclaringType.FullName, -1, Err.Message + " - ValXML.Validate()");
                        m_success = SuccessFlag.Failure;
                        m_details = String.Format("{0}\r\n\tValidation error: {1}", m_details, Err.Message);
                    }
                }
            }
            catch (Exception Err)
            {
                m_success = SuccessFlag.Failure;
                m_details = String.Format("{0}\r\n\tValidation error: {1}", m_details, Err.Message);
            }
            finally
            {
                settings = null;
            }
        }
        /// <summary>
        /// Classifies each schema problem. Before marking the document as failed, it checks the
        /// text before the first "CJISRequestBody" for "has incomplete content." and "xpected",
        /// which matches both "Expected" and "expected".
        /// </summary>
        private void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            // use "has incomplete content", then the expected children ("Expected ..." or "List of possible elements expected: ..."),
            // naming CJISRequestBody, to flag complete vs. incomplete vs. invalid messages
            string[] pieces = args.Exception.ToString().Split(new string[] { "CJISRequestBody" }, StringSplitOptions.None);
            // All three conditions must hold. For example, an error that names CJISRequestBody but
            // lacks "has incomplete content." is recorded as a failure.
            if ((pieces.Length > 1) && (pieces[0].IndexOf("has incomplete content.") >= 0) && (pieces[0].IndexOf("xpected") >= 0))
            {
                m_MissingBody = true;
            }
            else
            {
                // Each failure appends a tab-indented line to m_details, so one document can
                // report several errors.
                m_success = SuccessFlag.Failure;
                m_details = m_details + System.Environment.NewLine + "\tValidation error (" + args.Exception.ToString() + "): " + args.Message;
            }
        }
        #endregion // Private methods
    }
}
