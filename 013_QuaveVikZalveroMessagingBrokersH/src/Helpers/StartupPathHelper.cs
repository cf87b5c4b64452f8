/*
 * Reads and writes StartupPath.xml in the process's current directory. The file holds one folder
 * path in the value attribute of a StartupPath element under the root. StartUpPathFileExists loads
 * that value into MpsPath when the file is present, and CreateStartupPathFile replaces the file
 * and sets MpsPath to the path it wrote. Both methods return a bool and turn any exception into
 * false.
 */
using System;
using System.Xml.Linq;


namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.Helpers
{
	public class StartupPathHelper
	{
		/// <summary>
		/// Stays empty until a load or create succeeds or the setter is called.
		/// </summary>
		private string mpsPath = String.Empty;

		public StartupPathHelper()
		{
		}

		public String MpsPath 
		{
			get{return mpsPath;}
			set{mpsPath = value;}
		}
		
		 public bool StartUpPathFileExists()
		 {
			 bool exists_flag = false;

			 try
			{
				string curDir = System.Environment.CurrentDirectory;

                // CurrentDirectory is the working directory, so the file found depends on where
                // the process was started from.
                if (System.IO.File.Exists(curDir + "\\StartupPath.xml"))
				{
					XDocument doc = XDocument.Load(curDir + "\\StartupPath.xml");

                    if (doc != null)
					{
                        // If the StartupPath element or its value attribute is missing, the
                        // exception is caught, false is returned and mpsPath keeps its old value.
                        mpsPath = doc.Root.Element("StartupPath").Attribute("value").Value;
						exists_flag = true;
					}
					else
					{
						exists_flag = true;
					}
				}
			}
			catch
			{
				exists_flag = false;
			}
					  
			return exists_flag;
		}
   
		public bool CreateStartupPathFile(String folderPath)
		{
			bool create_flag = false;
					
			string curDir = System.Environment.CurrentDirectory;

			try
			{
                if (System.IO.File.Exists(curDir + "\\StartupPath.xml"))
				{
                    System.IO.File.Delete(curDir + "\\StartupPath.xml");
				}

				XDocument doc = new XDocument(
										new XDeclaration("1.0", "utf-8", "yes"),
										new XElement("StartupPaths",
                                               new XElement("StartupPath",
                                                    new XAttribute("value", folderPath))));

                doc.Save(curDir + "\\StartupPath.xml");

				// Set only after Save succeeds, so a failed write leaves MpsPath unchanged.
				mpsPath = folderPath;
				create_flag = true;
			}
			catch
			{
				create_flag = false;
			}
					  
			return create_flag;
		}		
	}
}
