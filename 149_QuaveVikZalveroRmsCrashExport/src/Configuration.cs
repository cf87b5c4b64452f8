using System;
using System.IO;
using System.Xml.XPath;
using System.Xml.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.SendMail;

namespace QuaveVik.Zalvero.Rms.Crash.Export
{
	public partial class Configuration : System.Windows.Forms.Form
	{
		#region class constants

		private const string cExportDeliveryNode		= "ExportDelivery";
		private const string cExportDeliveryTypeAttribute	= "Type";
		private const string cEmailDefaultsNode			= "EmailDefaults";
		private const string cFtpSettingsNode			= "FtpSettings";
		private const string cFileSettingsNode			= "FileSettings";

		private const string cWebSvcsSettingsNode		= "WebServiceSettings";

		#endregion class constants

		#region fields

		private string								_configPath				= string.Empty;
		private string								_productName			= string.Empty;
		private string								_executablePath			= string.Empty;
		private string								_executableName			= string.Empty;
		private string								_originalRMSPath		= string.Empty;
		private ImportExportSettings				_ieSettings				= null;
		private DBHelper                            _dbHelper               = null;

		#endregion fields

		#region constructors

		public Configuration()
		{
			InitializeComponent();

			// customize the labels
			this.PasswordLabel.Text = string.Format("{0} Password:", "ZALVERO");
			// This replaces the designer's Tag, so the tooltip text follows the product name set
			// here.
			this.UsernameTextBox.Tag = string.Format("Enter a valid username that this service will log into {0} as.", "ZALVERO");
			this.UsernameLabel.Text = string.Format("{0} Username:", "ZALVERO");

			AssemblyInfo ai = new AssemblyInfo(Assembly.GetExecutingAssembly());
			_productName = ai.Product;
			_executablePath = ai.ExecutablePath;
			_executableName = ai.ExecutableName;
			ai = null;
		}

		#endregion constructors

		#region Properties

		private string ConfigFile
		{
			get
			{
				// Before the load sets _configPath, this is just the base directory. A rooted
				// _configPath replaces the base directory entirely.
				return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _configPath);
			}
		}

		#endregion


		#region UI Events

		private void Configuration_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.Text = _productName + " - Configuration"; 

				// a counter so i can modify the setting datagridview rows
				int rowCounter = 0;

				// get our config path
				_configPath = Path.Combine(Properties.Settings.Default.ConfigDirectory, Properties.Settings.Default.ConfigFileName);

				// get our settings
				_ieSettings = ImportExportSettings.CreateInstance(ConfigFile);

				// fill the textboxes with the previous settings
				this.RMSFolderTextBox.Text = _ieSettings.ExeFolder;
				this.UsernameTextBox.Text = _ieSettings.Username;
				this.PasswordTextBox.Text = _ieSettings.Password;
				this.WriteToLogFileCheckBox.Checked = _ieSettings.WriteToLogFile;

				// Set before the columns are added: Mono sizes the columns over every row, the new row too.
				this.PluginDataGridView.AllowUserToAddRows = false;
				// custom column for the name of the plugin
				DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
				{
					nameColumn.Name = "Name";
					nameColumn.ReadOnly = true;
				}
				// add the column
				this.PluginDataGridView.Columns.Add(nameColumn);

				// name of the actual assembly that is being used
				DataGridViewTextBoxColumn assemblyNameColumn = new DataGridViewTextBoxColumn();
				{
					assemblyNameColumn.Name = "Assembly Name";
					assemblyNameColumn.ReadOnly = true;
				}
				// add the column
				this.PluginDataGridView.Columns.Add(assemblyNameColumn);

				// path to the assembly
				DataGridViewTextBoxColumn assemblyPathColumn = new DataGridViewTextBoxColumn();
				{
					assemblyPathColumn.Name = "Assembly Path";
					assemblyPathColumn.ReadOnly = true;
				}
				// add the column
				this.PluginDataGridView.Columns.Add(assemblyPathColumn);

				// add the new checkbox thing
				DataGridViewCheckBoxColumn cellEnabled = new DataGridViewCheckBoxColumn();
				{
					cellEnabled.Name = "Enabled";
				}
				// add the column
				this.PluginDataGridView.Columns.Add(cellEnabled);

				// some customized properties of the datagridview for app use
				this.PluginDataGridView.AutoSize = false;
				this.PluginDataGridView.AllowUserToAddRows = false;
				this.PluginDataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

				XPathExpression pathExpression;
				XPathNodeIterator xpathIterator;
				XPathNavigator nodeNavigator;

				// check to see if the file exists
				if(!File.Exists(ConfigFile))
				{
					using(FileHelper fileHelper = new FileHelper())
					{
						// ensure that our folder exists
						fileHelper.EnsureFolderExists(Path.Combine(_executablePath, Properties.Settings.Default.ConfigDirectory));

						// we need to add this new file with a default structure to it
						StringBuilder newFile = new StringBuilder();
						{
							newFile.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
							newFile.AppendLine("<Settings />");
						}
						// write the file
						fileHelper.OverwriteFile(ConfigFile, newFile.ToString());
					}					
				}

				// iterate existing plugins and mostly plugin attributes
				XPathDocument doc = new XPathDocument(ConfigFile);
				XPathNavigator nav = doc.CreateNavigator();

				pathExpression = nav.Compile("/Settings/Plugins/Plugin");
				xpathIterator = nav.Select(pathExpression);
				nodeNavigator = null;

				// The grid grows by one row per Plugin node, so row rowCounter-1 is always the one
				// just added.
				while(xpathIterator.MoveNext())
				{
					// increment our counter
					rowCounter++;

					// add the rows
					PluginDataGridView.RowCount = rowCounter;

					nodeNavigator = xpathIterator.Current;

					// fill in the values
					PluginDataGridView.Rows[rowCounter-1].Cells[0].Value = nodeNavigator.GetAttribute("Name", "");
					PluginDataGridView.Rows[rowCounter-1].Cells[1].Value = nodeNavigator.GetAttribute("AssemblyName", "");
					PluginDataGridView.Rows[rowCounter-1].Cells[2].Value = nodeNavigator.GetAttribute("AssemblyPath", "");
					// Enabled must read "True" or "False" in any case. A missing attribute comes
					// back as "", which throws FormatException and stops the rest of the load.
					PluginDataGridView.Rows[rowCounter-1].Cells[3].Value = Convert.ToBoolean(nodeNavigator.GetAttribute("Enabled", ""));
				}

				// check to see if the setup button is valid
				btnSetup.Enabled = SetupIsEnabled();

				// store the original rms path so we can check at save time to see if its changed.
				_originalRMSPath = this.RMSFolderTextBox.Text;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ExeFolderBrowserButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// popup for the folder
				if(folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					// select it
					this.RMSFolderTextBox.Text = folderBrowserDialog.SelectedPath;

					// check to see if the setup button is valid
					btnSetup.Enabled = SetupIsEnabled();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void AddButton_Click(object sender, System.EventArgs e)
		{
			bool alreadyAdded = false;

			try
			{
				PluginList plugins = new PluginList();
				plugins.ShowDialog();

				// check to see if they selected any
				if(plugins.SelectedPlugins.Count > 0)
				{
					// loop through the select plugins
					string pluginsDir = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");

					foreach(string assemblyFile in plugins.SelectedPlugins)
					{
						alreadyAdded = false;

						// check to make sure that its not already in the list, so you can not duplicate
						for(int index = 0; index <= this.PluginDataGridView.RowCount -1; index++)
						{
							// check the assembly name for a match
							if(this.PluginDataGridView.Rows[index].Cells[1].Value.ToString() == assemblyFile)
							{
								// were already adding this one
								alreadyAdded = true;
								break;
							}
						}

						// check to see if we need to add this new plugin or not
						if(!alreadyAdded)
						{
							// set up the load of the plugin assembly
							AssemblyInfo ai = new AssemblyInfo(Assembly.LoadFile(System.IO.Path.Combine(pluginsDir, assemblyFile)));
							int newRow = this.PluginDataGridView.Rows.Add();

							this.PluginDataGridView.Rows[newRow].Cells[0].Value = ai.Description;
							this.PluginDataGridView.Rows[newRow].Cells[1].Value = assemblyFile;

							// load the configured plugin path
							this.PluginDataGridView.Rows[newRow].Cells[2].Value = "Plugins";

							// kill the infoobject
							ai = null;
						}
					}
				}

				// kill the plugin list
				if(plugins != null)
				{
					plugins = null;
				}

				// check to see if the setup button is valid
				btnSetup.Enabled = SetupIsEnabled();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void DeleteButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no rows CurrentRow is null, and the resulting exception is shown instead of
				// removing anything.
				this.PluginDataGridView.Rows.Remove(this.PluginDataGridView.CurrentRow);

				// check to see if the setup button is valid
				btnSetup.Enabled = SetupIsEnabled();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			bool okToSave = true;
			string validationMessage = string.Empty;

			try
			{
				IESettings settings = new IESettings();

				// starting checks
				if(!Path.IsPathRooted(this.RMSFolderTextBox.Text))
				{
					okToSave = false;
					validationMessage = "Invalid RMS Folder specified.  Path must be fully qualified.";
				}
				else
				{
					settings.ExeFolder = this.RMSFolderTextBox.Text;
				}

					if(okToSave)
					{
						QuasaLin env = new QuasaLin(this.RMSFolderTextBox.Text, true);

						try
						{
							// The login is tested before anything is written. A failed or throwing
							// login shows the message and returns, so nothing is saved and the
							// form stays open.
							using (LoginHelper uHelper = new LoginHelper(env, this.UsernameTextBox.Text))
							{
								// try to log into the system with it.
								if (!uHelper.ZalveroLogin(this.UsernameTextBox.Text, this.PasswordTextBox.Text))
								{
									// logon failed
									throw new Exception(uHelper.LastErrorMessage);
								}
								else
								{
									// kill the login
									uHelper.ZalveroLogoff();
								}
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						settings.Username = this.UsernameTextBox.Text;
						settings.Password = this.PasswordTextBox.Text;

						settings.WriteToLogFile = this.WriteToLogFileCheckBox.Checked;

						// loop through the plugins
						if(okToSave)
						{

							for(int pluginIndex = 0; pluginIndex <= this.PluginDataGridView.RowCount-1; pluginIndex++)
							{
								// create a new IEPlugin
								IEPlugin newPlugin = new IEPlugin();

								// get the values
								newPlugin.DisplayName =  this.PluginDataGridView.Rows[pluginIndex].Cells[0].Value.ToString();
								// Name, assembly and path cells must be non-null. Both the load
								// and the Add button fill all three.
								newPlugin.AssemblyName = this.PluginDataGridView.Rows[pluginIndex].Cells[1].Value.ToString();
								newPlugin.AssemblyPath = this.PluginDataGridView.Rows[pluginIndex].Cells[2].Value.ToString();

								// fill the checkbox column
								if(this.PluginDataGridView.Rows[pluginIndex].Cells[3].Value != null)
								{
									newPlugin.Enabled = (bool) this.PluginDataGridView.Rows[pluginIndex].Cells[3].Value;
								}

								// add the new plugin
								settings.Plugins.Add(newPlugin);

								// kill the object
								newPlugin = null;

							}
						}
						// quick check to see if the paths are the same as were loaded
						if((_originalRMSPath != this.RMSFolderTextBox.Text) && env.MultiAgencyIsActivated())
						{
							MessageBox.Show("We have detected you are running in a Multi-Agency system.  Please ensure all agency settings have been configured correctly in Multi-Agency Setup.", 
								_productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
				}

				// we are ok to save the settings
				if(okToSave)
				{
					// save the settings
					ImportExportSettings.SaveSettings(settings, ConfigFile);
					// WaitForStatus throws a TimeoutException if the service has not stopped
					// within 10 seconds. The outer catch then shows it and the service is not
					// started again.
					settings = null;

					// stop (if needed) and start the service
					if(!Debugger.IsAttached)
					{
						using(ServiceController sc = new ServiceController())
						{
							// "." is the local machine. The service must be registered under the
							// executable's name for this lookup to find it.
							sc.MachineName = ".";
							sc.ServiceName = _executableName;
						
							// Only Stopped and Running prompt the user. A pending or paused
							// service is left alone, but the form still closes.
							switch(sc.Status)
							{
								case ServiceControllerStatus.Stopped:
									// ask if they want to start it
									if(MessageBox.Show("The service is now configured.  Would you like to start the " + _productName + "?", _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
									{
										sc.Start();
									}
									break;
				
								case ServiceControllerStatus.Running:
									// ask if they want to restart
									if(MessageBox.Show("The service is now configured.  Would you like to restart the " + _productName + "?", _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
									{
										int milliSeconds = Environment.TickCount;
										TimeSpan serviceTimeout = TimeSpan.FromMilliseconds(10000);
					
										sc.Stop();
										sc.WaitForStatus(ServiceControllerStatus.Stopped, serviceTimeout);
										
										// we need to wait for it to really stop
										int endTime = Environment.TickCount;

										// calcuate the new time to wait
										serviceTimeout = TimeSpan.FromMilliseconds(10000 - (endTime-milliSeconds));
					
										// start it back up
										sc.Start();
									}
									break;
							}				
						}
					}

					// close the form
					this.Close();
				}
				// failure
				else
				{
					// The validation message reaches the user through the catch below.
					throw new Exception(validationMessage);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void SetTooltip(object sender, System.EventArgs e)
		{
			// get the control
			Control control = (Control)sender;

			// set its tooltip
			if(!string.IsNullOrEmpty(control.Tag.ToString()))
			{
				this.toolTip.SetToolTip(control, control.Tag.ToString());
			}
		}

		private void TrimTextBox(object sender, System.EventArgs e)
		{
			// trims the text in a textbox
			TextBox textBox = (TextBox)sender;
			textBox.Text = textBox.Text.Trim();
		}

		private void UsernameTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// trim and upper the result
			TextBox usernameTextBox = (TextBox) sender;
			// Validating runs after Leave's trim, so the login test and saved username use the
			// upper-cased value.
			usernameTextBox.Text = usernameTextBox.Text.Trim().ToUpper();
		}

		#endregion

		private void RMSFolderTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// check to see if the setup button is valid
			btnSetup.Enabled = SetupIsEnabled();
		}

		/// <summary>
		/// Click for the plugin setup
		/// </summary>
		private void btnSetup_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// get our current selected plugin

				IESettings settings = new IESettings();
				{
					if (this.RMSFolderTextBox.Text == string.Empty)
					{
						throw new Exception("Please enter a fully qualified path to the RMS executable folder.");
					}
					if(!Path.IsPathRooted(this.RMSFolderTextBox.Text))
					{
						throw new Exception("Invalid RMS Folder specified.  Path must be fully qualified.");
					}

					settings.ExeFolder = this.RMSFolderTextBox.Text;
				}

				using(FileHelper fileHelper = new FileHelper())
				{
					// check to see if the dir exists
					if(!Directory.Exists(fileHelper.GetUNCPath(settings.ExeFolder)))
					{
						throw new Exception("Invalid RMS Folder specified. RMS folder '" + fileHelper.GetUNCPath(settings.ExeFolder) + "' does not exist.");
					}

                	QuasaLin env = new QuasaLin(settings.ExeFolder, true);
					// Both GetPluginDeliveryMethod and SavePluginDeliverySettings use _dbHelper,
					// so it must be set here before either is called.
					_dbHelper = new DBHelper(env, this.UsernameTextBox.Text);

					// load the selected plugin items
					if(this.PluginDataGridView.RowCount > 0)
					{
						// Setup acts on the current row, which the grid's cell selection sets. It
						// is not necessarily a row the user picked deliberately.
						string assemblyName = this.PluginDataGridView.CurrentRow.Cells[1].Value.ToString(); 
						string path = this.PluginDataGridView.CurrentRow.Cells[2].Value.ToString();

						path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileHelper.FixPath(path));

						// GetPlugin returns null when the file is missing or has no implementing
						// type. Initialize then throws, and the catch below reports it. The fixed
						// path is joined to the assembly name without a separator, so it must end
						// in one.
						ICrashExport plugin = GetPlugin(assemblyName,path+assemblyName);
                        plugin.Initialize(env);
						ExportDeliveryMethod method = GetPluginDeliveryMethod(plugin);

						DeliveryMethod deliveryMethod = null;

						switch(method.Type)
						{
							case ExportDeliveryType.Email:
								deliveryMethod = new DeliveryMethod((EmailSettings) method.Settings);
								break;
							case ExportDeliveryType.File:
								deliveryMethod = new DeliveryMethod((FileSettings) method.Settings);
								break;
							case ExportDeliveryType.Ftp:
								deliveryMethod = new DeliveryMethod((FtpSettings) method.Settings);
								break;
							case ExportDeliveryType.WebService:
								deliveryMethod = new DeliveryMethod((WebServiceSettings) method.Settings);
								break;
						}

						Cursor.Current = Cursors.Default;
						deliveryMethod.ShowDialog();

						// Settings are written only when the delivery dialog reports that it
						// should save. Cancelling leaves the stored method unchanged.
						if(deliveryMethod.SaveForm)
						{
							method.Settings = deliveryMethod.Settings;
							method.Type = deliveryMethod.DeliveryType;
							deliveryMethod = null;

							this.SavePluginDeliverySettings(method, plugin);
						}

						method = null;
						plugin = null;
					}
					else
					{
						throw new Exception("Please select at least one Plugin before clicking Setup.");
					}

				}
			}
			catch(Exception ex)
			{
				// An exception may come while the wait cursor is showing, so the cursor is reset
				// here as well.
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Save the edited information to the export delivery method
		/// </summary>
		private bool SavePluginDeliverySettings(ExportDeliveryMethod method, ICrashExport plugin)
		{
			StringBuilder xmlSettings = new StringBuilder();
			string sXML = string.Empty;
			
			// build the xml
			xmlSettings.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

			switch(method.Type)
			{
				case ExportDeliveryType.Email:
					sXML = ((EmailSettings) method.Settings).writeXML();
					break;
				case ExportDeliveryType.File:
					sXML = ((FileSettings) method.Settings).writeXML();
					break;
				case ExportDeliveryType.Ftp:
					sXML = ((FtpSettings) method.Settings).writeXML();
					break;
				case ExportDeliveryType.WebService:
					sXML = ((WebServiceSettings) method.Settings).writeXML();
					break;
			}

			// The Type attribute carries the enum member name. GetPluginDeliveryMethod reads it
			// back with a case-sensitive Enum.Parse, so the two must agree. The child element each
			// writeXML produces must match the node constants read there.
			xmlSettings.AppendLine("<" + cExportDeliveryNode + " " + cExportDeliveryTypeAttribute + "=\"" + method.Type.ToString() + "\">");
			{
				xmlSettings.AppendLine(sXML);

			}
			xmlSettings.AppendLine("</" + cExportDeliveryNode + ">");

			// save the data
			_dbHelper.SaveSetting("EXPDELIVRY", xmlSettings.ToString(), 
									plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", true, plugin.PluginId);

			return true;
		}

        /// <summary>
        /// Gets the delivery method for a type of plugin from the stored settings
        /// </summary>
		private ExportDeliveryMethod GetPluginDeliveryMethod(ICrashExport plugin)
		{
			ExportDeliveryMethod method = new ExportDeliveryMethod();

			// first prefetch the plugin export delivery method
			string exportSetting = _dbHelper.GetSetting("EXPDELIVRY", plugin.ZalveroSystem,
																"#AGENCY", "#CURRENT AGENCY#", plugin.PluginId);



			// With no stored setting, the method keeps the default Type and null Settings.
			if(exportSetting != string.Empty)
			{
				// load it up
				XElement root = XDocument.Parse(exportSetting.Trim()).Element(cExportDeliveryNode);

				XAttribute methodType = root.Attribute(cExportDeliveryTypeAttribute);

				method.Type = (ExportDeliveryType) Enum.Parse(typeof(ExportDeliveryType), methodType.Value);

				switch(method.Type)
				{
					case ExportDeliveryType.Email:
						method.Settings = new EmailSettings(root.Element(cEmailDefaultsNode).ToString());
						break;
					case ExportDeliveryType.File:
						method.Settings = new FileSettings(root.Element(cFileSettingsNode).ToString());
						break;
					case ExportDeliveryType.Ftp:
						method.Settings = new FtpSettings(root.Element(cFtpSettingsNode).ToString());
						break;
					case ExportDeliveryType.WebService:
						method.Settings = new WebServiceSettings(root.Element(cWebSvcsSettingsNode).ToString());
						break;
				}
			}

			return method;
		}

        /// <summary>
        /// Gets the plugin object from a file
        /// </summary>
		private ICrashExport GetPlugin(string name, string fullPath)
		{
			ICrashExport plugin = null;

			// create instances of the plugins
			Type pluginInterface;

			if(File.Exists(fullPath))
			{
				Assembly pluginAssembly = Assembly.LoadFile(fullPath);

				foreach(Type tempType in pluginAssembly.GetTypes())
				{
					// The interface is matched by full name. The first implementing type wins and
					// needs a public parameterless constructor, or the cast yields null.
					pluginInterface = tempType.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.ICrashExport");

					// found it
					if(pluginInterface != null)
					{
						plugin = pluginAssembly.CreateInstance(tempType.FullName) as ICrashExport;
						break;
					}
				}
			}

			return plugin;
		}

        /// <summary>
        /// Determines if setup is enabled and your app is in the correct state for it.
        /// </summary>
		private bool SetupIsEnabled()
		{
			bool setupEnabled = false;

			// update the setup button if all that is needed has been entered
			if(this.RMSFolderTextBox.Text.Trim() != string.Empty &&
				this.PluginDataGridView.RowCount > 0)
			{
				setupEnabled = true;
			}

			return setupEnabled;
		}
	}
}
