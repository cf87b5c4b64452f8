using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Microsoft.Win32;

namespace QuaveVik.Zalvero.Deployment.GeneralService
{
    public partial class GeneralService : ServiceBase
    {
        private const int _defaultPortConstant = 12077;
        private const String _portFileConstant = "ZalveroGeneralService.port";
        private const String _zalveroProgramFilesFolderConstant = "ZALVERO";
        private const String _ccwAssembliesSubFolderConstant = "CcwAssemblies";
        private const String _generalServiceSubFolderConstant = "GeneralService";
        private const String _serviceUpgraderConstant = "QuaveVik.Zalvero.Deployment.ServiceUpgrader.exe";
        private const String _autoRegAsmConstant = "QuaveVik.Zalvero.Deployment.AutoRegAsm.exe";
        private const String _winFrameworkRegAsmConstant = @"\Microsoft.NET\Framework\v4.0.30319\regasm.exe";
        private const String _startOfMessageConstant = "<Start of Message>";
        private const String _endOfMessageConstant = "<End of Message>";
        private const String _responseProtocolVersionConstant = "5";
        private const String _responseSucceededConstant = "Succeeded";
        private const String _responseFailedConstant = "Failed";
        private const String _responseInvalidMessageConstant = "Invalid message";
        private const String _messageVersion = "?|?";
        private const String _messageHeaderActiveX = "ActiveX Library";
        private const String _messageHeaderRemoveActiveX = "Remove ActiveX Library";
        private const String _messageHeaderCcwAssembly = "CCW Assembly";
        private const String _messageHeaderRemoveCcwAssembly = "Remove CCW Assembly";
        private const String _messageHeaderUpgradeService = "Upgrade Service";
        private TcpListener listener = null;
        private ServiceLogger logger = null;


        public GeneralService()
        {
            try
            {
                InitializeComponent();

                String logFile = System.Reflection.Assembly.GetExecutingAssembly().Location + ".log";
                logger = new ServiceLogger(EventLog, new TextLog(logFile));
            }
            catch (Exception ex)
            {
                try
                {
                    EventLog.WriteEntry(ex.ToString(), EventLogEntryType.Error);
                }
                catch
                {
                }
            }

            try
            {
                listener = new TcpListener(IPAddress.Any, getPort());
            }
            catch (Exception ex)
            {
                logger.WriteEntry(ex.ToString(), EventLogEntryType.Error);
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                listener.Start();
                listener.BeginAcceptTcpClient(onAcceptTcpClient, null);
            }
            catch (Exception ex)
            {
                logger.WriteEntry(ex.ToString(), EventLogEntryType.Error);
            }
        }

        protected override void OnStop()
        {
            try
            {
                listener.Stop();
            }
            catch (Exception ex)
            {
                logger.WriteEntry(ex.ToString(), EventLogEntryType.Error);
            }
        }

        private int getPort()
        {
            int port = _defaultPortConstant;

            try
            {
                String[] lines = File.ReadAllLines(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), _portFileConstant));

                if (lines.Length > 0)
                {
                    port = Int32.Parse(lines[0]);
                }
            }
            catch
            {
            }

            return port;
        }

        private void onAcceptTcpClient(IAsyncResult result)
        {
            TcpClient client = null;
            NetworkStream stream = null;

            try
            {
                client = listener.EndAcceptTcpClient(result);
                stream = client.GetStream();

                stream.WriteByte((byte)'.'); // Send a byte so the client knows the connection has been accepted

                Byte[] buffer = new Byte[1024];
                StringBuilder message = new StringBuilder();
                Int32 bytesRead = 0;

                do
                {
                    bytesRead = stream.Read(buffer, 0, buffer.Length);
                    message.Append(Encoding.ASCII.GetString(buffer, 0, bytesRead));

                    if (message.ToString().Contains(_endOfMessageConstant))
                    {
                        Int32 endOfMessageIndex = message.ToString().IndexOf(_endOfMessageConstant);
                        String realMessage = message.ToString().Substring(0, endOfMessageIndex);
                        message.Remove(0, endOfMessageIndex + _endOfMessageConstant.Length);

                        if (realMessage.Contains(_startOfMessageConstant))
                        {
                            Int32 startOfMessageIndex = realMessage.IndexOf(_startOfMessageConstant);
                            realMessage = realMessage.Substring(startOfMessageIndex + _startOfMessageConstant.Length);

                            try
                            {
                                if (processMessage(realMessage, stream) == false)
                                {
                                    sendMessage(_responseFailedConstant, stream);
                                    logger.WriteEntry("Invalid message received: " + realMessage, EventLogEntryType.Warning);
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.WriteEntry("Exception error while processing message: " + realMessage + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                            }
                        }
                        else
                        {
                            logger.WriteEntry("Invalid message received (no start of message found): " + realMessage, EventLogEntryType.Warning);
                        }
                    }
                } while (bytesRead != 0);

                if (message.Length != 0)
                {
                    logger.WriteEntry("Invalid message received (no end of message found): " + message.ToString(), EventLogEntryType.Warning);
                }
            }
            catch (Exception ex)
            {
                logger.WriteEntry(ex.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                try
                {
                    stream.Close();
                }
                catch (Exception ex)
                {
                    logger.WriteEntry("Exception error while closing network stream: " + ex.ToString(), EventLogEntryType.Error);
                }

                try
                {
                    client.Close();
                }
                catch (Exception ex)
                {
                    SocketException realEx = ex.InnerException as SocketException;

                    if (realEx != null)
                    {
                        logger.WriteEntry("Socket Exception while closing TCP client: " + ex.ToString() + "\n\nInner Socket Exception: " + realEx.ToString() + "\n\nSocket Error Code: " + realEx.ErrorCode, EventLogEntryType.Error);
                    }
                    else
                    {
                        logger.WriteEntry("General Exception while closing TCP client: " + ex.ToString(), EventLogEntryType.Error);
                    }
                }

                listener.BeginAcceptTcpClient(onAcceptTcpClient, null);
            }
        }

        private void sendMessage(String message, NetworkStream stream)
        {
            try
            {
                Byte[] buffer = Encoding.ASCII.GetBytes(_startOfMessageConstant + message + _endOfMessageConstant);

                stream.Write(buffer, 0, buffer.Length);
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to send response message (" + message + ")\n\n" + ex.ToString(), EventLogEntryType.Error);
            }
        }

        private bool processMessage(String message, NetworkStream stream)
        {
            Boolean wasProcessed = false;

            if (message == _messageVersion)
            {
                sendMessage(_responseProtocolVersionConstant, stream);
                wasProcessed = true;
            }
            else if (message.Contains('|'))
            {
                String messageHeader = "";
                String path = "";
                String fileName = "";
                String versionFolder = "";
                String[] messageParts = message.Split('|');

                switch(messageParts.Length)
                {
                    case 2:
                        messageHeader = _messageHeaderActiveX;
                        path = messageParts[0];
                        fileName = messageParts[1];
                        versionFolder = "";
                        break;                    
                    
                    case 4:
                        messageHeader = messageParts[0];
                        path = messageParts[1];
                        fileName = messageParts[2];
                        versionFolder = messageParts[3];
                        break;
                }

                switch (messageHeader)
                {
                    case _messageHeaderActiveX:
                        if (updateActiveXLibrary(fileName, path) == true)
                        {
                            sendMessage(_responseSucceededConstant, stream);
                        }
                        else
                        {
                            sendMessage(_responseFailedConstant, stream);
                        }
                        wasProcessed = true;
                        break;

                    case _messageHeaderRemoveActiveX:
                        if (removeActiveXLibrary(fileName) == true)
                        {
                            sendMessage(_responseSucceededConstant, stream);
                        }
                        else
                        {
                            sendMessage(_responseFailedConstant, stream);
                        }
                        wasProcessed = true;
                        break;

                    case _messageHeaderCcwAssembly:
                        if (updateCcwAssembly(fileName, path, versionFolder) == true)
                        {
                            sendMessage(_responseSucceededConstant, stream);
                        }
                        else
                        {
                            sendMessage(_responseFailedConstant, stream);
                        }
                        wasProcessed = true;
                        break;

                    case _messageHeaderRemoveCcwAssembly:
                        if (removeCcwAssembly(fileName, versionFolder) == true)
                        {
                            sendMessage(_responseSucceededConstant, stream);
                        }
                        else
                        {
                            sendMessage(_responseFailedConstant, stream);
                        }
                        wasProcessed = true;
                        break;

                    case _messageHeaderUpgradeService:
                        if (upgradeService(fileName, path, stream) == false)
                        {
                            sendMessage(_responseFailedConstant, stream);
                        }
                        wasProcessed = true;
                        break;
                }
            }

            return wasProcessed;
        }

        private bool updateActiveXLibrary(String fileName, String path)
        {
            Boolean wasUpgraded = true;
            String systemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);

            if (fileName.ToLower().EndsWith(".exe"))
            {
                if (copyFile(fileName, path, systemFolder) == true)
                {
                    if (shell(Path.Combine(systemFolder, fileName), "/regserver") == true)
                    {
                        copyFile(getVersionFile(fileName), path, systemFolder);
                    }
                    else
                    {
                        wasUpgraded = false;
                    }
                }
                else
                {
                    wasUpgraded = false;
                }
            }
            else
            {
                String existingFile = Path.Combine(systemFolder, fileName);

                if ((File.Exists(existingFile) == true) && (unregisterActiveXLibrary(existingFile) == false))
                {
                    wasUpgraded = false;
                }

                if (wasUpgraded == true)
                {
                    if (copyFile(fileName, path, systemFolder) == true)
                    {
                        if (registerActiveXLibrary(existingFile) == true)
                        {
                            copyFile(getVersionFile(fileName), path, systemFolder);
                        }
                        else
                        {
                            wasUpgraded = false;
                        }
                    }
                    else
                    {
                        wasUpgraded = false;
                    }
                }
            }

            return wasUpgraded;
        }

        private bool removeActiveXLibrary(String fileName)
        {
            Boolean wasRemoved = true;

            if (Path.GetFileName(fileName) != fileName)
            {
                logger.WriteEntry("Invalid ActiveX Library file name: " + fileName, EventLogEntryType.Warning);
                return false;
            }

            String existingFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), fileName);

            if (File.Exists(existingFile) == true)
            {
                if (fileName.ToLower().EndsWith(".exe"))
                {
                    if (shell(existingFile, "/unregserver") == false)
                    {
                        wasRemoved = false;
                    }
                }
                else
                {
                    if (unregisterActiveXLibrary(existingFile) == false)
                    {
                        wasRemoved = false;
                    }
                }

                try
                {
                    File.Delete(getVersionFile(existingFile));
                    File.Delete(existingFile);
                }
                catch (Exception ex)
                {
                    logger.WriteEntry("Unable to delete " + existingFile + " or " + getVersionFile(existingFile) + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                    wasRemoved = false;
                }
            }

            if (deleteTypeLibEntries(fileName) == false)
            {
                wasRemoved = false;
            }

            return wasRemoved;
        }

        public bool deleteTypeLibEntries(String fileName)
        {
            Boolean wasSuccessful = true;
            RegistryKey typeLibKey = Registry.ClassesRoot.OpenSubKey("TypeLib", true);

            if (typeLibKey != null)
            {
                foreach (String subKeyName in typeLibKey.GetSubKeyNames())
                {
                    RegistryKey subKey = typeLibKey.OpenSubKey(subKeyName);

                    if (subKey != null)
                    {
                        String[] versionNames = subKey.GetSubKeyNames();

                        if (versionNames.Length > 0)
                        {
                            RegistryKey versionKey = subKey.OpenSubKey(versionNames[versionNames.Length - 1]);

                            if (versionKey != null)
                            {
                                RegistryKey lcidKey = versionKey.OpenSubKey("0");

                                if (lcidKey != null)
                                {
                                    RegistryKey win32Key = lcidKey.OpenSubKey("Win32");

                                    if (win32Key != null)
                                    {
                                        Object typeLibValueObject = win32Key.GetValue(null);

                                        if (typeLibValueObject != null)
                                        {
                                            String typeLibValue = typeLibValueObject.ToString();

                                            try
                                            {
                                                if (Path.GetFileName(typeLibValue).ToLower().Equals(fileName.ToLower()) == true)
                                                {
                                                    try
                                                    {
                                                        typeLibKey.DeleteSubKeyTree(subKeyName);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        logger.WriteEntry("Unable to remove " + subKey.Name + " for " + fileName + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                                                        wasSuccessful = false;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                logger.WriteEntry("Failed comparing file name " + typeLibValue + " to " + fileName + "\n\n" + ex.ToString(), EventLogEntryType.Warning);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return wasSuccessful;
        }

        private bool updateCcwAssembly(String folderName, String path, String versionFolder)
        {
            Boolean wasUpdated = true;
            String assemblyFolder = Path.Combine(path, folderName);
            String programFilesFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), _zalveroProgramFilesFolderConstant);
            String ccwFolder = Path.Combine(programFilesFolder, _ccwAssembliesSubFolderConstant);
            String versionFolderPath = Path.Combine(ccwFolder, versionFolder);
            String existingFolder = Path.Combine(versionFolderPath, folderName);
            String existingAssembly = Path.Combine(existingFolder, folderName);

            if ((File.Exists(existingAssembly) == true) && (unregisterCcwAssembly(existingAssembly) == false))
            {
                wasUpdated = false;
            }

            if ((wasUpdated == true) && (Directory.Exists(programFilesFolder) == false))
            {
                try
                {
                    Directory.CreateDirectory(programFilesFolder);
                }
                catch (Exception ex)
                {
                    logger.WriteEntry("Unable to create folder " + programFilesFolder + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                    wasUpdated = false;
                }
            }

            if ((wasUpdated == true) && (Directory.Exists(ccwFolder) == false))
            {
                try
                {
                    Directory.CreateDirectory(ccwFolder);
                }
                catch (Exception ex)
                {
                    logger.WriteEntry("Unable to create folder " + ccwFolder + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                    wasUpdated = false;
                }
            }

            if ((wasUpdated == true) && (Directory.Exists(versionFolderPath) == false))
            {
                try
                {
                    Directory.CreateDirectory(versionFolderPath);
                }
                catch (Exception ex)
                {
                    logger.WriteEntry("Unable to create folder " + versionFolderPath + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                    wasUpdated = false;
                }
            }

            if ((wasUpdated == true) && (Directory.Exists(existingFolder) == true))
            {
                try
                {
                    Directory.Delete(existingFolder, true);
                }
                catch (Exception ex)
                {
                    logger.WriteEntry("Unable to delete folder " + existingFolder + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                    wasUpdated = false;
                }
            }

            if (wasUpdated == true)
            {
                try
                {
                    Directory.CreateDirectory(existingFolder);
                }
                catch (Exception ex)
                {
                    logger.WriteEntry("Unable to create folder " + existingFolder + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                    wasUpdated = false;
                }
            }

            String[] fileList = null;

            if (wasUpdated == true)
            {
                try
                {
                    fileList = Directory.GetFiles(assemblyFolder);
                }
                catch (Exception ex)
                {
                    logger.WriteEntry("Unable to get list of files in folder " + assemblyFolder + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                    wasUpdated = false;
                }
            }

            if (wasUpdated == true)
            {
                foreach (String fileToCopy in fileList)
                {
                    String newFileName = "";

                    try
                    {
                        newFileName = Path.Combine(existingFolder, Path.GetFileName(fileToCopy));
                        File.Copy(fileToCopy, newFileName);
                    }
                    catch (Exception ex)
                    {
                        logger.WriteEntry("Unable to copy file " + fileToCopy + " to " + newFileName + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                        wasUpdated = false;
                    }
                }
            }

            if ((wasUpdated == true) && (registerCcwAssembly(existingAssembly) == false))
            {
                logger.WriteEntry("Removing " + folderName + " in " + versionFolderPath + " because if failed to register.", EventLogEntryType.Warning);
                removeCcwAssembly(folderName, versionFolder);
                wasUpdated = false;
            }

            return wasUpdated;
        }

        private bool removeCcwAssembly(String folderName, String versionFolder)
        {
            Boolean wasUpdated = true;

            if ((Path.GetFileName(folderName) != folderName) || Path.IsPathRooted(versionFolder) || versionFolder.Split('\\', '/').Contains(".."))
            {
                logger.WriteEntry("Invalid CCW Assembly name: " + versionFolder + @"\" + folderName, EventLogEntryType.Warning);
                return false;
            }

            String assemblyFolder = Path.Combine(Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), _zalveroProgramFilesFolderConstant), _ccwAssembliesSubFolderConstant), versionFolder), folderName);
            String assemblyFile = Path.Combine(assemblyFolder, folderName);

            if (File.Exists(assemblyFile) == true)
            {
                if (unregisterCcwAssembly(assemblyFile) == false)
                {
                    wasUpdated = false;
                }

                try
                {
                    for (Int32 retry = 0; (Directory.Exists(assemblyFolder) == true) && (retry < 30); retry++)
                    {
                        try
                        {
                            Directory.Delete(assemblyFolder, true);
                        }
                        catch
                        {
                            Thread.Sleep(1000);
                        }
                    }

                    if (Directory.Exists(assemblyFolder) == true)
                    {
                        Directory.Delete(assemblyFolder, true);
                    }
                }
                catch (Exception ex)
                {
                    logger.WriteEntry("Unable to delete folder " + assemblyFolder + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                    wasUpdated = false;
                }
            }

            return wasUpdated;
        }

        private bool upgradeService(String fileName, String path, NetworkStream stream)
        {
            Boolean wasStarted = true;
            String programFilesFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), _zalveroProgramFilesFolderConstant), _generalServiceSubFolderConstant);
            String msiFile = Path.Combine(path, fileName);
            String generalServiceFile = System.Reflection.Assembly.GetExecutingAssembly().Location;
            String serviceUpgraderFile = Path.Combine(programFilesFolder, _serviceUpgraderConstant);
            String argument = "\"" + msiFile + "\" \"" + generalServiceFile + "\"";

            try
            {
                sendMessage(_responseSucceededConstant, stream);

                Process p = new Process();

                p.StartInfo = new ProcessStartInfo(serviceUpgraderFile, argument);
                p.Start();
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to upgrade general service with " + msiFile + " because the following command line failed to execute: " + serviceUpgraderFile + " " + argument + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                wasStarted = false;
            }

            return wasStarted;
        }

        private bool copyFile(String fileName, String sourcePath, String destinationPath)
        {
            return (copyFile(Path.Combine(sourcePath, fileName), Path.Combine(destinationPath, fileName)));
        }

        private bool copyFile(String sourceFile, String destinationFile)
        {
            try
            {
                if (File.Exists(destinationFile) == true)
                {
                    File.SetAttributes(destinationFile, FileAttributes.Normal);
                }
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to copy " + sourceFile + " to " + destinationFile + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                return false;
            }

            try
            {
                File.Copy(sourceFile, destinationFile, true);
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to copy " + sourceFile + " to " + destinationFile + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                return false;
            }

            return true;
        }

        private bool moveFolder(String sourcePath, String destinationPath)
        {
            try
            {
                for (Int32 retry = 0; (Directory.Exists(destinationPath) == true) && (retry < 5); retry++)
                {
                    try
                    {
                        Directory.Delete(destinationPath, true);
                    }
                    catch
                    {
                        Thread.Sleep(1000);
                    }
                }

                if (Directory.Exists(destinationPath) == true)
                {
                    Directory.Delete(destinationPath, true);
                }
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to delete folder " + destinationPath + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                return false;
            }

            try
            {
                Directory.Move(sourcePath, destinationPath);
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to move folder " + sourcePath + " to " + destinationPath + "\n\n" + ex.ToString(), EventLogEntryType.Error);
                return false;
            }

            return true;
        }

        private bool shell(String fileName, String arguments)
        {
            try
            {
                Process p = new Process();

                p.StartInfo.FileName = fileName;
                p.StartInfo.Arguments = arguments;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.WaitForExit();
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to shell command \"" + fileName + " " + arguments + "\"\n\n" + ex.ToString(), EventLogEntryType.Error);
                return false;
            }

            return true;
        }

        private String getVersionFile(String fileName)
        {
            return Path.ChangeExtension(fileName, "ver");
        }

        private bool unregisterActiveXLibrary(String path)
        {
            Boolean wasSuccessful = false;

            try
            {
                if (CallDll.CallDllFunction(path, "DllUnregisterServer") == 0)
                {
                    wasSuccessful = true;
                }
                else
                {
                    Int32 errorNumber = Marshal.GetLastWin32Error();

                    logger.WriteEntry("Unable to unregister ActiveX Library " + path + "\n\nError code: " + errorNumber + " - " + (new Win32Exception(errorNumber).Message), EventLogEntryType.Error);
                }
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to unregister ActiveX Library " + path + "\n\n" + ex.ToString(), EventLogEntryType.Error);
            }

            return wasSuccessful;
        }

        private bool registerActiveXLibrary(String path)
        {
            Boolean wasSuccessful = false;

            try
            {
                if (CallDll.CallDllFunction(path, "DllRegisterServer") == 0)
                {
                    wasSuccessful = true;
                }
                else
                {
                    Int32 errorNumber = Marshal.GetLastWin32Error();

                    logger.WriteEntry("Unable to register ActiveX Library " + path + "\n\nError code: " + errorNumber + " - " + (new Win32Exception(errorNumber).Message), EventLogEntryType.Error);
                }
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to register ActiveX Library " + path + "\n\n" + ex.ToString(), EventLogEntryType.Error);
            }

            return wasSuccessful;
        }

        private bool unregisterCcwAssembly(String path)
        {
            Boolean wasSuccessful = false;
            String fileName = "";

            try
            {
                fileName = Environment.ExpandEnvironmentVariables("%WinDir%") + _winFrameworkRegAsmConstant;
                Process p = new Process();

                p.StartInfo = new ProcessStartInfo(fileName, "/u \"" + path + "\" /silent");
                p.StartInfo.CreateNoWindow = false;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                p.WaitForExit();

                if (p.ExitCode == 0)
                {
                    wasSuccessful = true;
                }
                else
                {
                    logger.WriteEntry("Unable to unregister CCW Assembly " + path + ".  RegAsm returned error code " + p.ExitCode + ".", EventLogEntryType.Error);
                }
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to unregister CCW Assembly " + path + ".  Failed launching RegAsm.  Command line: " + fileName + " /u \"" + path + "\" /silent" + "\n\n" + ex.ToString(), EventLogEntryType.Error);
            }

            return wasSuccessful;
        }

        private bool registerCcwAssembly(String path)
        {
            Boolean wasSuccessful = false;
            String fileName = "";

            try
            {
                fileName = Environment.ExpandEnvironmentVariables("%WinDir%") + _winFrameworkRegAsmConstant;
                Process p = new Process();

                p.StartInfo = new ProcessStartInfo(fileName, "\"" + path + "\" /codebase /tlb /silent");
                p.StartInfo.CreateNoWindow = false;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                p.WaitForExit();

                if (p.ExitCode == 0)
                {
                    wasSuccessful = true;
                }
                else
                {
                    logger.WriteEntry("Unable to register CCW Assembly " + path + ".  RegAsm returned error code " + p.ExitCode + ".", EventLogEntryType.Error);
                }
            }
            catch (Exception ex)
            {
                logger.WriteEntry("Unable to register CCW Assembly " + path + ".  Failed launching RegAsm.  Command line: " + fileName + " \"" + path + "\" /codebase /tlb /silent" + "\n\n" + ex.ToString(), EventLogEntryType.Error);
            }

            return wasSuccessful;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ServiceName = "Zalvero Solutions General Service";
        }
    }
}
