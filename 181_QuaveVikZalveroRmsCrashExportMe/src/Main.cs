using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using PackageDeliveryOptions = QuaveVik.Zalvero.ImportExport.Objects.PackageDeliveryOptions;
using QuaveVik.Zalvero.Rms.Crash;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Me
{
    #region CrashReportAudit
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class CrashReportAudit
    {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CommercialError", typeof(CrashReportAuditCommercialError), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("CrashReportError", typeof(CrashReportAuditCrashReportError), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("NonVehiclePropertyDamageError", typeof(CrashReportAuditNonVehiclePropertyDamageError), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("PersonError", typeof(CrashReportAuditPersonError), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("UnitError", typeof(CrashReportAuditUnitError), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CrashReportAuditCommercialError
    {

        private string numberField;

        private string messageField;

        private string parentField;

        private string nodeField;

        private string unitIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Parent
        {
            get
            {
                return this.parentField;
            }
            set
            {
                this.parentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Node
        {
            get
            {
                return this.nodeField;
            }
            set
            {
                this.nodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UnitId
        {
            get
            {
                return this.unitIdField;
            }
            set
            {
                this.unitIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CrashReportAuditCrashReportError
    {

        private string numberField;

        private string messageField;

        private string parentField;

        private string nodeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Parent
        {
            get
            {
                return this.parentField;
            }
            set
            {
                this.parentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Node
        {
            get
            {
                return this.nodeField;
            }
            set
            {
                this.nodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CrashReportAuditNonVehiclePropertyDamageError
    {

        private string numberField;

        private string messageField;

        private string parentField;

        private string nodeField;

        private string nonVehiclePropertyDamageIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Parent
        {
            get
            {
                return this.parentField;
            }
            set
            {
                this.parentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Node
        {
            get
            {
                return this.nodeField;
            }
            set
            {
                this.nodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NonVehiclePropertyDamageId
        {
            get
            {
                return this.nonVehiclePropertyDamageIdField;
            }
            set
            {
                this.nonVehiclePropertyDamageIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CrashReportAuditPersonError
    {

        private string numberField;

        private string messageField;

        private string parentField;

        private string nodeField;

        private string unitIdField;

        private string personIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Parent
        {
            get
            {
                return this.parentField;
            }
            set
            {
                this.parentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Node
        {
            get
            {
                return this.nodeField;
            }
            set
            {
                this.nodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UnitId
        {
            get
            {
                return this.unitIdField;
            }
            set
            {
                this.unitIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PersonId
        {
            get
            {
                return this.personIdField;
            }
            set
            {
                this.personIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CrashReportAuditUnitError
    {

        private string numberField;

        private string messageField;

        private string parentField;

        private string nodeField;

        private string unitIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Parent
        {
            get
            {
                return this.parentField;
            }
            set
            {
                this.parentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Node
        {
            get
            {
                return this.nodeField;
            }
            set
            {
                this.nodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UnitId
        {
            get
            {
                return this.unitIdField;
            }
            set
            {
                this.unitIdField = value;
            }
        }
    }
    #endregion

	public class Main : ICrashExport
	{
		public Main()
		{
		}

        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string,ImportExportSetting>();

		#region Private variables

        private ExportDeliveryMethod _deliveryMethod;
        private string _errorMessage;
        private string _zalveroSystem = "RMS";
        private bool _saveExportFiles;
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        private CrashExportServicePluginSettings _pluginSettings;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        private List<string> _editableSettings;
        private bool _deliverPackageInternally;
        
        //Specifics for transformation, schema and business rules.
        private const string _XsltFolderPath = "DotNet\\CrashExporter\\ME\\";
		private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";
        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;

        private QuasaLin _quasaLin;
        private XslCompiledTransform _zalveroToStateXslTransform;
        private XslCompiledTransform _stateValidationXslTransform;
        private InterfacePoller _interfacePoller;

        private const string _StateAbbrev = "ME";
        private const string _XsltFile = "MECrash.xslt";
        private const string _XsdFile = "MaineCrashReport_1_0.xsd";
        private const string _XsdNamespace = "";
        private const string _ValidationXslFile = "MaineCrashReport_1_0.xsl";
        private string _ExportPluginId = "MECRSHEXPT";
        private const string _ExportContentType = "text/xml";
        private const string _ExportFileExtension = ".xml";

        #endregion

		#region ICrashExport Members
        public string PluginId
        {
            get { return _ExportPluginId; }
        }

        public ExportDeliveryMethod DeliveryMethod
        {
            get { return _deliveryMethod; }
            set { _deliveryMethod = value; }
        }

        public string ZalveroSystem
        {
            get { return _zalveroSystem; }
            set { _zalveroSystem = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        public bool SaveExportFiles
        {
            get { return _saveExportFiles; }
            set { _saveExportFiles = value; }
        }

        public string ExportFolder
        {
            get { return _exportFolder; }
            set
            {
                _exportFolder = value;
                if (!_exportFolder.EndsWith(@"\")) { _exportFolder += @"\"; }
            }
        }

        
        public string XsltFolder
        {
            set { _xsltFolder = value; }
        }

        public CrashExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
        }

        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return _deliveryMethodList; }
        }

        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return _settings; }
        }

        public List<string> EditableSettings
        {
            get { return _editableSettings; }
        }

        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

        public void Initialize(QuasaLin quasaLin)
        {
            Initialize(quasaLin, false);
        }
        public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
        {
            _quasaLin = quasaLin;

            #region Optionally load the interface poller.
            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitCrash;
                using (AssemblyInfo ainfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                { 
                    _interfacePoller.InterfaceVersion = ainfo.FileVersion;
                }
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                _interfacePoller.StartTimer();
            }
            #endregion

            LoadXmlFiles();
            _zalveroToStateXslTransform = new XslCompiledTransform();

            _zalveroToStateXslTransform.Load(new XmlTextReader(new System.IO.StringReader(_xslTransform)), new XsltSettings(false, true), new XmlUrlResolver());
            if (!string.IsNullOrEmpty(_ValidationXslFile))
            {
                _stateValidationXslTransform = new XslCompiledTransform();
                _stateValidationXslTransform.Load(new XmlTextReader(new System.IO.StringReader(_xslBusinessRules)), new XsltSettings(), new XmlUrlResolver());
            }
        }

        public List<ImportExportError> GetErrors(string caseNum)
        {
            string resultData = string.Empty;
            List<ImportExportError> errorList = null;
            ExportCase(caseNum, true, out resultData, out errorList);

            return errorList;
        }

        public DeliveryPackage Export(string caseNum)
        {
            DeliveryPackage package = new DeliveryPackage();
            string resultData = string.Empty;
            string serializedValue = string.Empty;
            List<ImportExportError> errorList = null;

            try
            {
                package.Name = caseNum + _ExportFileExtension;
                ExportCase(caseNum, false, out resultData, out errorList);

                if (!string.IsNullOrEmpty(resultData))
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        package.Data = fileHelper.WriteStringToStream(resultData);
                    }
                }

                package.ContentType = _ExportContentType;
                package.Errors = errorList;

                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    string fileName = _exportFolder + caseNum + "_errors.txt";
                    if (File.Exists(fileName)) { try { File.Delete(fileName); } catch { } }

                    if (package.Errors.Count > 0)
                    {
                        using (ObjectSerializer os = new ObjectSerializer())
                        {
                            serializedValue = os.SerializeObjectToXML<List<ImportExportError>>(package.Errors);
                        }
                        using (FileHelper fileHelper = new FileHelper())
                        {
                            fileHelper.OverwriteFile(fileName, serializedValue);
                        }
                    }
                }

                if (package.Data == null || (package.Errors.Count > 0))
                {
                    if (package.Data == null)
                    {
                        _errorMessage = "Unable to stream out the data for " + caseNum;
                    }
                    if (package.Errors.Count > 0)
                    {
                        _errorMessage = "Validation errors exists for " + caseNum;
                    }
                }
            }
            catch (Exception ex)
            {
                ImportExportError noValuesError = new ImportExportError(ex.Message);
                package.Errors.Add(noValuesError);
                noValuesError = null;
            }

            return package;
        }

        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage, ref string stateId)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Private methods

        private void LoadXmlFiles()
        {
            if (_xsltFolder == string.Empty)
            {
                _xsltFolder = _quasaLin.CmnFilesPath + _XsltFolderPath;
            }

            using (FileHelper writer = new FileHelper())
            {
                _xslTransform = writer.ReadFile(_xsltFolder + _XsltFile);
                if (_xslTransform == string.Empty) { throw new Exception(_ExportPluginId + " transformation file (" + _XsltFile + ") must be in folder " + _xsltFolder); }
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);

                if (!string.IsNullOrEmpty(_XsdFile))
                {
                    _xsdDataSchema = writer.ReadFile(_xsltFolder + _XsdFile);
                    if (_xsdDataSchema == string.Empty) { throw new Exception(_ExportPluginId + " schema file (" + _XsdFile + ") must be in folder " + _xsltFolder); }
                }
                if (!string.IsNullOrEmpty(_ValidationXslFile))
                {
                    _xslBusinessRules = writer.ReadFile(_xsltFolder + _ValidationXslFile);
                    if (_xslBusinessRules == string.Empty) { throw new Exception(_ExportPluginId + " validation file (" + _ValidationXslFile + ") must be in folder " + _xsltFolder); }
                }
            }
        }

        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> result = new List<ImportExportError>();
            if (validationReportFromXsd != "")
            {
                foreach (string messageLine in validationReportFromXsd.Split(new string[] { "\r" }, StringSplitOptions.None))
                {
                    if (messageLine.Trim().Length > 0)
                    {
                        ImportExportError error = new ImportExportError();
                        error.ErrorId = "-1";
                        error.ErrorDescription = messageLine;
                        error.ErrorField = "(XSD)";
                        error.ErrorLocation = string.Empty; 
                        result.Add(error);
                    }
                }
            }
            return result;
        }
        private void ExportCase(string caseNumber, bool includeWarnings, out string resultData, out List<ImportExportError> errorList)
        {
            //The CrashReportExtractor will get all the data for the case and then handle all the
            //"business rules" for the requested state.
            bool warningsAreErrors = !includeWarnings;
            CrashExportReport exportData = GetExport(caseNumber, warningsAreErrors);
            resultData = GetTransformedCase(exportData);

            errorList = new List<ImportExportError>();
            if (!string.IsNullOrEmpty(_ValidationXslFile) && !string.IsNullOrEmpty(resultData))
            {
                using (Transform transform = new Transform())
                {
                    string reportError = transform.Execute(resultData, _stateValidationXslTransform, null);
                    errorList.AddRange(GetExportErrors(reportError));
                }
            }
            if ((errorList.Count == 0) && !string.IsNullOrEmpty(_XsdFile) && !string.IsNullOrEmpty(resultData))
            {
                //In order to run a State XML Schema against the transformation, we are going to include 
                //the State xml schema file(s) in the installation folder. To validate using the State XML 
                //Schema after we've validated against all the known business rules do the following:
                string reportError = new XsdValidator().ValidateXmlToXsd(resultData, _xsltFolder + _XsdFile, "");
                errorList.AddRange(GetXsdErrorList(reportError));
            }
        }
        private CrashExportReport GetExport(string caseNumber, bool includeDiagram)
        {
            CrashReport crashData = GetCrashReport(caseNumber, includeDiagram);
            return new CrashExportReport(crashData);
        }
        private string GetTransformedCase(CrashExportReport export)
        {
            string xml = string.Empty, resultData = string.Empty;

            if (string.IsNullOrEmpty(export.CrashReport.CaseNumber)) { return null; }
            using (FileHelper fileHelper = new FileHelper())
            {
                using (ObjectSerializer os = new ObjectSerializer())
                {
                    xml = os.SerializeObjectToXML<CrashExportReport>(export);
                }
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    fileHelper.OverwriteFile(_exportFolder + export.CrashReport.CaseNumber + "_Zalvero.xml", xml);
                }
                using (Transform transform = new Transform())
                {
                    resultData = transform.Execute(xml, _zalveroToStateXslTransform, null);
                }

                resultData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + resultData;
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    fileHelper.OverwriteFile(_exportFolder + export.CrashReport.CaseNumber + _ExportFileExtension, resultData);
                }
            }
            return resultData;
        }
        private CrashReport GetCrashReport(string caseNumber, bool includeDiagram)
        {
            CrashReportExtractor engine = new CrashReportExtractor(_quasaLin, SubmissionType.CrashReport);
            return engine.GetCrashData(caseNumber, includeDiagram);
        }

        private List<PackageDeliveryOptions.DeliveryOption> GetDeliveryOptions(string caseNumber, DateTime generated)
        {
            List<PackageDeliveryOptions.DeliveryOption> deliveryOptions = new List<PackageDeliveryOptions.DeliveryOption>();

            PackageDeliveryOptions.DeliveryOptionEmailBody emailBody = new PackageDeliveryOptions.DeliveryOptionEmailBody();
            emailBody.Body = "     ORI#: " + _quasaLin.Depart.ORI.Trim() + "\r\nAccident#: " + caseNumber + "\r\n  Created: " + generated.ToShortDateString() + ":" + generated.ToShortTimeString() + "\r\nFile Name: " + caseNumber + _ExportFileExtension;
            deliveryOptions.Add(emailBody);

            PackageDeliveryOptions.DeliveryOptionEmailSubject emailSubject = new PackageDeliveryOptions.DeliveryOptionEmailSubject();
            emailSubject.Subject = _quasaLin.Depart.City.Trim() + " Accident Data";
            deliveryOptions.Add(emailSubject);

            return deliveryOptions;
        }
        private List<ImportExportError> GetExportErrors(string xml)
        {
            List<ImportExportError> errors = new List<ImportExportError>();
            object o = null;
            using (ObjectSerializer os = new ObjectSerializer())
            {
                string strErr = string.Empty;
                o = os.DeserializeXMLToObject<CrashReportAudit>(xml, out strErr);
            }

            CrashReportAudit crashReportAudit = (CrashReportAudit)o;

            if ((crashReportAudit != null) && (crashReportAudit.Items != null))
            {
                foreach (object item in crashReportAudit.Items)
                {
                    if (item is CrashReportAuditCommercialError)
                    {
                        CrashReportAuditCommercialError error = (CrashReportAuditCommercialError)item;
                        ImportExportError validationError = new ImportExportError();
                        validationError.ErrorId = error.Number;
                        validationError.ErrorDescription = error.Message;
                        validationError.ErrorField = error.Node;
                        validationError.ErrorLocation = "Units # " + error.UnitId + " [" + error.Parent + "]";
                        errors.Add(validationError);
                    }
                    if (item is CrashReportAuditCrashReportError)
                    {
                        CrashReportAuditCrashReportError error = (CrashReportAuditCrashReportError)item;
                        ImportExportError validationError = new ImportExportError();
                        validationError.ErrorId = error.Number;
                        validationError.ErrorDescription = error.Message;
                        validationError.ErrorField = error.Node;
                        errors.Add(validationError);
                    }
                    if (item is CrashReportAuditNonVehiclePropertyDamageError)
                    {
                        CrashReportAuditNonVehiclePropertyDamageError error = (CrashReportAuditNonVehiclePropertyDamageError)item;
                        ImportExportError validationError = new ImportExportError();
                        validationError.ErrorId = error.Number;
                        validationError.ErrorDescription = error.Message;
                        validationError.ErrorField = error.Node;
                        validationError.ErrorLocation = "Property # " + error.NonVehiclePropertyDamageId;
                        errors.Add(validationError);
                    }
                    if (item is CrashReportAuditPersonError)
                    {
                        CrashReportAuditPersonError error = (CrashReportAuditPersonError)item;
                        ImportExportError validationError = new ImportExportError();
                        validationError.ErrorId = error.Number;
                        validationError.ErrorDescription = error.Message;
                        validationError.ErrorField = error.Node;
                        validationError.ErrorLocation = "Units # " + error.UnitId + ", " + error.Parent + " # " + error.PersonId;
                        errors.Add(validationError);
                    }
                    if (item is CrashReportAuditUnitError)
                    {
                        CrashReportAuditUnitError error = (CrashReportAuditUnitError)item;
                        ImportExportError validationError = new ImportExportError();
                        validationError.ErrorId = error.Number;
                        validationError.ErrorDescription = error.Message;
                        validationError.ErrorField = error.Node;
                        validationError.ErrorLocation = error.Parent + " # " + error.UnitId;
                        errors.Add(validationError);
                    }
                }
            }
            return errors;
        }
        #endregion
    }
}
