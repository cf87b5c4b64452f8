using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// Reads Certs\CertConfig.xml under the working directory. Each CertificateConfiguration entry
    /// names a certificate and a Location of "Root" or "CertificateAuthority" in the local machine
    /// store.
    /// </summary>
    public class CertificateHelper
    {
        /// <summary>
        /// Checks if the certificate exists in the location specified in the config file. Currently the default is set to Root Authority (ROOT) and Certificate Authority (CA)
        /// </summary>
        public (bool result, string message) CertificatesExistInStore()
        {
            var retVal = false;
            var message = string.Empty;
            var certMap = new Dictionary<string, string>();
            var missing = false;


            try
            {
                // Environment.CurrentDirectory is the process working directory, which can differ
                // from the executable folder, so the Certs path depends on how the process was
                // started.
                string executablePath = Environment.CurrentDirectory;

                //First check if the cert.Config exists
                var configFile = executablePath + "\\" + "Certs" + "\\" + "CertConfig.xml";
                if (File.Exists(configFile))
                {

                    //Read the config file
                    XDocument certConfig = XDocument.Load(configFile);

                    XElement root = certConfig.Element("CertificateConfigurations");

                    //Now read the certificate configurations and the corresponding certs
                    if (certConfig != null)
                    {
                        IEnumerable<XElement> certs = certConfig.Root.Descendants("CertificateConfiguration");

                        foreach (var cert in certs)
                        {
                            // Entries are keyed by thumbprint, so a duplicate Thumbprint makes Add
                            // throw. A missing attribute throws too. Both end in the catch, which
                            // returns false with the exception text.
                            certMap.Add(cert.Attribute("Thumbprint").Value, cert.Attribute("Location").Value);
                        }
                    }
                    else
                    {
                        message = message + " Unable to create document  from CertConfig.xml.";
                    }

                    if (certMap.Count > 0)
                    {
                        foreach (var cert in certMap)
                        {
                            X509Store store = null;

                            // Location matching is exact and case-sensitive. Any other value is
                            // skipped without adding to the message.
                            if (cert.Value == "Root")
                            {
                                store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                            }
                            else if (cert.Value == "CertificateAuthority")
                            {
                                store = new X509Store(StoreName.CertificateAuthority, StoreLocation.LocalMachine);
                            }

                            if (store != null)
                            {
                                store.Open(OpenFlags.OpenExistingOnly);
                                // With validOnly set to true, only certificates that pass chain
                                // validation are counted, so a certificate that is present but
                                // untrusted counts as not found.
                                if (store.Certificates.Find(X509FindType.FindByThumbprint, cert.Key, true).Count > 0)
                                {
                                    // The result is true only while no certificate has been
                                    // missed so far.
                                    retVal = !missing;
                                }
                                else
                                {
                                    missing = true;
                                    retVal = false;
                                    message = message + " Unable to find certificate in " + cert.Value;
                                }
                                store.Close();
                            }
                        }
                    }
                }
                else
                {
                    // With no config file there is nothing to check, and the result is true.
                    retVal = true;
                }
            }
            catch (Exception e)
            {
                retVal = false;
                message = e.ToString();
            }

            return (retVal, message);
        }

        /// <summary>
        /// Loads the certificate from the certificates folder in the module directory.
        /// </summary>
        /// <returns>True or False</returns>
        public (bool result, string message) LoadCertificates()
        {
            var retVal = false;
            var message = string.Empty;
            var fileName = string.Empty;
            //Dictionary to store the certificate and location where the certificates must exists. Currently the valid ones are Root or CertificateAuthority for Machine Store.
            var certMap = new Dictionary<string, string>();

            try
            {
                string executablePath = Environment.CurrentDirectory;

                //First check if the cert.Config exists
                var configFile = executablePath + "\\" + "Certs" + "\\" + "CertConfig.xml";
                // Unlike CertificatesExistInStore, a missing config file returns false here with
                // an empty message.
                if (File.Exists(configFile))
                {

                    //Read the config file
                    XDocument certConfig = XDocument.Load(configFile);

                    XElement root = certConfig.Element("CertificateConfigurations");

                    //Now read the certificate configurations and the corresponding certs
                    if (certConfig != null)
                    {
                        IEnumerable<XElement> certs = certConfig.Root.Descendants("CertificateConfiguration");

                        foreach (var cert in certs)
                        {
                            // Keyed by Name, which is also the file name under Certs. A duplicate
                            // Name makes Add throw.
                            certMap.Add(cert.Attribute("Name").Value, cert.Attribute("Location").Value);
                        }
                    }
                    else
                    {
                        message = "Unable to create document  from CertConfig.xml";
                    }

                    if (certMap.Count > 0)
                    {
                        foreach (var cert in certMap)
                        {
                            X509Store store = null;

                            if (cert.Value == "Root")
                            {
                                //Install in the trusted root store for local computer.
                                store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                            }
                            else if (cert.Value == "CertificateAuthority")
                            {
                                //Install in the trusted CA store for the local computer.
                                store = new X509Store(StoreName.CertificateAuthority, StoreLocation.LocalMachine);
                            }

                            if (store != null)
                            {
                                // fileName is declared outside the try so that the catch message
                                // names the file that was being installed.
                                fileName = executablePath + "\\" + "Certs" + "\\" + cert.Key;
                                // Opening a LocalMachine store for writing needs administrative
                                // rights. A failure here reaches the catch along with the file
                                // name.
                                store.Open(OpenFlags.ReadWrite);
                                store.Add(new X509Certificate2(X509Certificate.CreateFromCertFile(fileName)));
                                store.Close();
                                // True once any certificate is added. An exception on a later
                                // entry resets the result to false.
                                retVal = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                retVal = false;
                message = "FileName-" + fileName + " Ex- " + e.ToString();
            }

            return (retVal, message);
        }
    }
}
