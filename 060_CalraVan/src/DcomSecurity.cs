/*
 * Grants a Windows account DCOM access and launch rights by editing binary security descriptors
 * stored in the registry, both machine-wide under the Ole key and for one server's AppID entry.
 * The two public methods call the private helpers in a fixed order. Each step returns one of the
 * integer result codes, and the caller either stops on the first failure or carries "changed"
 * forward into its overall result. setDcomPermission does the core work: it parses a stored
 * descriptor, replaces or appends the account's ACE, and writes the value back only if the bytes
 * differ. When a descriptor value is missing, the create helpers build one from the
 * MachineAccessRestriction descriptor and the step is retried. Each public call sets the shared
 * debugMode flag, and every helper reads it to decide whether to write console traces.
 */
using System;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Xml.Serialization;
using Microsoft.Win32;
using NetFwTypeLib;


/// <summary>
/// Holds no state but the debugMode flag. Every operation is a read-modify-write on registry
/// values, reported through the integer result codes below.
/// </summary>
class DcomSecurity
{

  // Constants
  private const string cDcomSettingsKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Ole\";
  private const string cAccessRestrictionValue = "MachineAccessRestriction";
  private const string cLaunchRestrictionValue = "MachineLaunchRestriction";
  private const string cDefaultAccessPermission = "DefaultAccessPermission";
  private const string cDefaultLaunchPermission = "DefaultLaunchPermission";
  private const string cAccessPermissionKey = "AccessPermission";
  private const string cLaunchPermissionKey = "LaunchPermission";
  private const string cRunAsKey = "RunAs";
  private const string cDcomEnabledValue = "EnableDCOM";
  /// <summary>
  /// Root of the per-application AppID entries. It is suffixed with the executable name to look up
  /// the server's AppId, and with that AppId to reach the server's own permission and RunAs values.
  /// </summary>
  private const string cAppIdRegistryPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\AppID\";
  /// <summary>
  /// RunAs value written when SetServerPermissions receives an empty RunAs argument.
  /// </summary>
  private const string cRunAs = "Interactive User";
  /// <summary>
  /// Executable name whose AppID entry GetActiveXExeAppId reads to find the server's AppId.
  /// </summary>
  private const string cZalveroMdbServer = "IMCDMSV1.EXE";
  private const string cAppId = "AppId";

  //Constants for COM rights
  private const Int32 COM_RIGHTS_EXECUTE = 1;
  private const Int32 COM_RIGHTS_EXECUTE_LOCAL = 2;
  private const Int32 COM_RIGHTS_EXECUTE_REMOTE = 4;
  private const Int32 COM_RIGHTS_ACTIVATE_LOCAL = 8;
  private const Int32 COM_RIGHTS_ACTIVATE_REMOTE = 16;

  // Return values
  private const int NO_ERRORS_NO_CHANGES = 0;
  private const int NO_ERRORS_W_CHANGES = 1;
  private const int NO_EXISTING_SETTING_FOUND = 2;
  private const int FAILED_DUE_TO_PERMISSIONS = 4;
  private const int HAD_ERRORS = 5;

  // Class members
  private bool debugMode;


  /// <summary>
  /// Applies the account's rights to five machine-wide settings in order: MachineAccessRestriction,
  /// DefaultAccessPermission, MachineLaunchRestriction, DefaultLaunchPermission, then EnableDCOM.
  /// Any failure returns at once, so later settings stay untouched. Returns 0 if nothing changed, 1
  /// if anything was written, 4 on a SecurityException and 5 on any other failure.
  /// </summary>
  public int SetMachineDcomSettings(string dcomUser, string dcomDomain, bool debug)
  {
    // returnValue holds the latest helper result and workingReturnValue the overall one. No switch
    // has a case for NO_ERRORS_NO_CHANGES, so an unchanged step keeps the earlier overall value.
    // For example, if the first step returns 1 and the other four return 0, the method returns 1.
    int returnValue = 0;
    int workingReturnValue = 0;
    try
    {
      debugMode = debug;
      // If the account cannot be resolved, Translate throws and the general catch turns this into
      // HAD_ERRORS before any registry value is read.
      NTAccount nta = new NTAccount(dcomDomain, dcomUser);
      SecurityIdentifier sid = (SecurityIdentifier)nta.Translate(typeof(SecurityIdentifier));
      // Access mask 11 (local activate, local execute, execute). The same ACE object is applied to
      // both MachineAccessRestriction and DefaultAccessPermission.
      CommonAce localAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE_LOCAL | COM_RIGHTS_EXECUTE), sid, false, null);

      if (debugMode) { Console.WriteLine(); Console.WriteLine("Setting the Machine Access Restriction (MachineAccessRestriction) [SetMachineDcomSettings]"); Console.WriteLine(); }
      // The machine access restriction must already exist. A missing value is treated as a hard
      // error because no create helper exists for it, and the default-permission helpers depend on
      // it as their template.
      returnValue = setDcomPermission(cDcomSettingsKey, cAccessRestrictionValue, sid, localAce);
      switch (returnValue)
      {
        case HAD_ERRORS:
          workingReturnValue = returnValue;
          return returnValue;
        case FAILED_DUE_TO_PERMISSIONS:
          workingReturnValue = returnValue;
          return returnValue;
        // Reported as HAD_ERRORS rather than 2, so callers never see NO_EXISTING_SETTING_FOUND
        // from this method.
        case NO_EXISTING_SETTING_FOUND:
          workingReturnValue = HAD_ERRORS;
          if (debugMode) { Console.WriteLine(); Console.WriteLine("Critical Error: No existing Machine Access Restriction - not coded to create new settings  for this value! [SetMachineDcomSettings]"); Console.WriteLine(); }
          return workingReturnValue;
        case NO_ERRORS_W_CHANGES:
          workingReturnValue = NO_ERRORS_W_CHANGES;
          break;
      }

      if (debugMode) { Console.WriteLine(); Console.WriteLine("Setting the Default Access Permissions (DefaultAccessPermission) [SetMachineDcomSettings]"); Console.WriteLine(); }
      // A missing DefaultAccessPermission is recoverable: it is built from the
      // MachineAccessRestriction read above and then retried.
      returnValue = setDcomPermission(cDcomSettingsKey, cDefaultAccessPermission, sid, localAce);
      switch (returnValue)
      {
        case HAD_ERRORS:
          workingReturnValue = returnValue;
          return returnValue;
        case FAILED_DUE_TO_PERMISSIONS:
          workingReturnValue = returnValue;
          return returnValue;
        case NO_EXISTING_SETTING_FOUND:
          // Creating the value counts as a change, so the overall result is set to 1 before the
          // creation is attempted.
          workingReturnValue = NO_ERRORS_W_CHANGES;
          if (debugMode) { Console.WriteLine(); Console.WriteLine("Warning: Could not set Default Access Permission - attempting to create new settings [SetMachineDcomSettings]"); Console.WriteLine(); }
          // createDefaultAccessPermissions copies the MachineAccessRestriction descriptor and
          // replaces its ACL with SELF and SYSTEM entries. It fails if that restriction value has
          // since vanished.
          if (createDefaultAccessPermissions() != true)
          {
            workingReturnValue = HAD_ERRORS;
            return workingReturnValue;
          }
          if (debugMode) { Console.WriteLine("Re-attempting to set the Default Access Permission (DefaultAccessPermission) [SetMachineDcomSettings]"); }
          // The retry adds the account's ACE to the freshly created SELF/SYSTEM list. Results 0
          // and 1 both fall out of the inner switch with the overall result already 1.
          returnValue = setDcomPermission(cDcomSettingsKey, cDefaultAccessPermission, sid, localAce);
          switch (returnValue)
          {
            case NO_EXISTING_SETTING_FOUND:
            case HAD_ERRORS:
              if (debugMode) { Console.WriteLine(); Console.WriteLine("Critical Error: Could not set Default Access Permissions [SetMachineDcomSettings]"); Console.WriteLine(); }
              workingReturnValue = HAD_ERRORS;
              return workingReturnValue;
            case FAILED_DUE_TO_PERMISSIONS:
              if (debugMode) { Console.WriteLine(); Console.WriteLine("Critical Error: Could not set Default Access Permissions [SetMachineDcomSettings]"); Console.WriteLine(); }
              workingReturnValue = FAILED_DUE_TO_PERMISSIONS;
              return workingReturnValue;
          }
          break;
        case NO_ERRORS_W_CHANGES:
          workingReturnValue = NO_ERRORS_W_CHANGES;
          break;
      }

      // Launch mask 31 adds remote activate and remote execute. This ACE replaces the access ACE
      // for both launch settings that follow.
      localAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE_LOCAL | COM_RIGHTS_ACTIVATE_REMOTE | COM_RIGHTS_EXECUTE_REMOTE | COM_RIGHTS_EXECUTE), sid, false, null);
      if (debugMode) { Console.WriteLine(); Console.WriteLine("Setting the Machine Launch Restriction (MachineLaunchRestriction) [SetMachineDcomSettings]"); Console.WriteLine(); }
      // As with the access restriction, a missing MachineLaunchRestriction cannot be created here
      // and ends the run with HAD_ERRORS.
      returnValue = setDcomPermission(cDcomSettingsKey, cLaunchRestrictionValue, sid, localAce);
      switch (returnValue)
      {
        case HAD_ERRORS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case FAILED_DUE_TO_PERMISSIONS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case NO_EXISTING_SETTING_FOUND:
          workingReturnValue = HAD_ERRORS;
          if (debugMode) { Console.WriteLine(); Console.WriteLine("Critical Error: No existing Machine Launch Restriction - not coded to create new settings  for this value! [SetMachineDcomSettings]"); Console.WriteLine(); }
          return workingReturnValue;
        case NO_ERRORS_W_CHANGES:
          workingReturnValue = NO_ERRORS_W_CHANGES;
          break;
      }

      if (debugMode) { Console.WriteLine(); Console.WriteLine("Setting the Default Launch Permissions (DefaultLaunchPermission) [SetMachineDcomSettings]"); Console.WriteLine(); }
      // A missing DefaultLaunchPermission is built from the MachineLaunchRestriction descriptor
      // and then retried, mirroring the access path above.
      returnValue = setDcomPermission(cDcomSettingsKey, cDefaultLaunchPermission, sid, localAce);
      switch (returnValue)
      {
        case HAD_ERRORS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case FAILED_DUE_TO_PERMISSIONS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case NO_EXISTING_SETTING_FOUND:
          workingReturnValue = NO_ERRORS_W_CHANGES;
          if (debugMode) { Console.WriteLine(); Console.WriteLine("Warning: Could not set Default Launch Permission - attempting to create new settings [SetMachineDcomSettings]"); Console.WriteLine(); }
          // The created list holds Interactive, SYSTEM and Administrators; the retry below adds
          // the account's launch ACE to it.
          if (createDefaultLaunchPermissions() != true)
          {
            workingReturnValue = HAD_ERRORS;
            return workingReturnValue;
          }
          if (debugMode) { Console.WriteLine("Re-attempting to set the Default Launch Permission (DefaultLaunchPermission) [SetMachineDcomSettings]"); }
          returnValue = setDcomPermission(cDcomSettingsKey, cDefaultLaunchPermission, sid, localAce);
          switch (returnValue)
          {
            case NO_EXISTING_SETTING_FOUND:
            case HAD_ERRORS:
              if (debugMode) { Console.WriteLine(); Console.WriteLine("Critical Error: Could not set Default Launch Permissions [SetMachineDcomSettings]"); Console.WriteLine(); }
              workingReturnValue = HAD_ERRORS;
              return workingReturnValue;
            case FAILED_DUE_TO_PERMISSIONS:
              if (debugMode) { Console.WriteLine(); Console.WriteLine("Critical Error: Could not set Default Launch Permissions [SetMachineDcomSettings]"); Console.WriteLine(); }
              workingReturnValue = FAILED_DUE_TO_PERMISSIONS;
              return workingReturnValue;
          }
          break;
        case NO_ERRORS_W_CHANGES:
          workingReturnValue = NO_ERRORS_W_CHANGES;
          break;
      }

      if (debugMode) { Console.WriteLine(); Console.WriteLine("Enabling DCOM on the local machine. [SetMachineDcomSettings]"); Console.WriteLine(); }
      // Runs only after all four ACL steps succeeded. It returns 0 when EnableDCOM already reads
      // "Y", which leaves the overall result unchanged.
      returnValue = setDcomEnabled(cDcomSettingsKey, cDcomEnabledValue);
      switch (returnValue)
      {
        case HAD_ERRORS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case FAILED_DUE_TO_PERMISSIONS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case NO_ERRORS_W_CHANGES:
          workingReturnValue = NO_ERRORS_W_CHANGES;
          break;
      }

      return workingReturnValue;
    }
    catch (System.Security.SecurityException)
    {
      // A SecurityException that escapes the steps (helpers normally catch their own) maps to
      // FAILED_DUE_TO_PERMISSIONS.
      workingReturnValue = FAILED_DUE_TO_PERMISSIONS;
      return workingReturnValue;
    }
    catch
    {
      // Any other exception, including account translation failure, maps to HAD_ERRORS.
      workingReturnValue = HAD_ERRORS;
      return workingReturnValue;
    }
    finally
    {
      // Runs after every return path. Each early return assigns workingReturnValue first, so the
      // trace message matches the code returned.
      if (debugMode)
      {
        switch (workingReturnValue)
        {
          case NO_ERRORS_NO_CHANGES:
            Console.WriteLine(); Console.WriteLine("Machine dcom settings already set! No changes made! [SetMachineDcomSettings]"); Console.WriteLine();
            break;
          case NO_ERRORS_W_CHANGES:
            Console.WriteLine(); Console.WriteLine("Machine dcom settings successfully set, may require a reboot [SetMachineDcomSettings]"); Console.WriteLine();
            break;
          case FAILED_DUE_TO_PERMISSIONS:
            Console.WriteLine(); Console.WriteLine("Machine dcom settings were not set, insufficient user permissions [SetMachineDcomSettings]"); Console.WriteLine();
            break;
          default:
            Console.WriteLine(); Console.WriteLine("Machine dcom settings were not set, unexpected error encounterd [SetMachineDcomSettings]"); Console.WriteLine();
            break;
        }
      }
    }
  }



  /// <summary>
  /// Configures the server's own AppID entry. It reads the server's AppId, sets the entry's name
  /// and RunAs, then adds the account's ACE to the AccessPermission and LaunchPermission values,
  /// creating either value if it is missing. Result codes follow the same 0/1/4/5 scheme as
  /// SetMachineDcomSettings.
  /// </summary>
  public int SetServerPermissions(string dcomUser, string dcomDomain, string appName, string RunAs, bool debug)
  {
    int returnValue = 0;
    int workingReturnValue = 0;

    try
    {
      debugMode = debug;
      string serverAppIdKeyPath = "";
     
      if (debugMode) { Console.WriteLine(); Console.WriteLine("Reading the ActiveX EXE Server AppId from the registry. [SetServerPermissions]"); Console.WriteLine(); }
      // GetActiveXExeAppId reports every failure as an empty string instead of throwing, so the
      // check below is the only failure signal.
      string serverAppIdValue = GetActiveXExeAppId(cZalveroMdbServer);
      if (serverAppIdValue == "")
      {
        if (debugMode) { Console.WriteLine(); Console.WriteLine("Could not read the ActiveX EXE Server AppId from the registry! [SetServerPermissions]"); Console.WriteLine(); }
        Exception ex = new Exception("Could not retrieve the AppId for IMCDMSV1.EXE");
        // Thrown inside the try, so the general catch returns HAD_ERRORS and the finally block
        // traces it.
        throw ex;
      }

      if ((appName != "") && (debugMode)) { Console.WriteLine(); Console.WriteLine("Setting the ActiveX EXE Server AppId Name to " + appName + ". [SetServerPermissions]"); Console.WriteLine(); }
      // Called even when appName is empty. An existing non-empty name is then overwritten with "",
      // while an empty or unreadable one is left alone. Failures inside it are swallowed and do
      // not affect the result.
      SetActiveXExeAppName(serverAppIdValue, appName);

      // The RunAs argument is only replaced when it is exactly empty; any other string, including
      // whitespace, is written as given.
      if (RunAs == "")
        RunAs = cRunAs;

      if (debugMode) { Console.WriteLine(); Console.WriteLine("Setting the ActiveX EXE Server RunAs to " + RunAs + ". [SetServerPermissions]"); Console.WriteLine(); }
      // setServerRunAs returns 0 or 1 on success. A 1 is carried forward, and a 0 leaves the
      // overall result at 0.
      returnValue = setServerRunAs(serverAppIdValue, RunAs);
      switch (returnValue)
      {
        case HAD_ERRORS:
        case NO_EXISTING_SETTING_FOUND:
          workingReturnValue = HAD_ERRORS;
          return workingReturnValue;
        case FAILED_DUE_TO_PERMISSIONS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case NO_ERRORS_W_CHANGES:
          workingReturnValue = returnValue;
          break;
      }

      
      // No separator is added here because the AppId is appended straight to the AppID root, which
      // already ends in a backslash.
      serverAppIdKeyPath = cAppIdRegistryPath + serverAppIdValue;

      NTAccount nta = new NTAccount(dcomDomain, dcomUser);
      SecurityIdentifier sid = (SecurityIdentifier)nta.Translate(typeof(SecurityIdentifier));
      // Access mask 11 for AccessPermission, matching the machine-wide access ACE.
      CommonAce localAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE_LOCAL | COM_RIGHTS_EXECUTE), sid, false, null);

      if (debugMode) { Console.WriteLine(); Console.WriteLine("Setting the Server Access Restrictions for " + dcomUser + " (" + serverAppIdKeyPath + "AccessPermission). [SetServerPermissions]"); Console.WriteLine(); }

      // AccessPermission is created when missing, unlike the machine restrictions. Creation counts
      // as a change, and the value is then retried with the account's ACE.
      returnValue = setDcomPermission(serverAppIdKeyPath, cAccessPermissionKey, sid, localAce);
      switch (returnValue)
      {
        case NO_EXISTING_SETTING_FOUND:
          workingReturnValue = NO_ERRORS_W_CHANGES;
          if (debugMode) { Console.WriteLine(); Console.WriteLine("Creating Server Access Restriction key (AccessPermission). [SetServerPermissions]"); Console.WriteLine(); }
          // A third argument of 0 selects the access mask (11) for the single SYSTEM entry of the
          // new list.
          if (createServerAppIdRestriction(serverAppIdKeyPath, cAccessPermissionKey, 0) != true)
          {
            workingReturnValue = HAD_ERRORS;
            return workingReturnValue;
          }
          returnValue = setDcomPermission(serverAppIdKeyPath, cAccessPermissionKey, sid, localAce);
          switch (returnValue)
          {
            case NO_EXISTING_SETTING_FOUND:
            case HAD_ERRORS:
              if (debugMode) { Console.WriteLine(); Console.WriteLine("Could not set the Server Access Restrictions for " + dcomUser + " (AccessPermission). [SetServerPermissions]"); Console.WriteLine(); }
              workingReturnValue = HAD_ERRORS;
              return workingReturnValue;
            case FAILED_DUE_TO_PERMISSIONS:
              if (debugMode) { Console.WriteLine(); Console.WriteLine("Could not set the Server Access Restrictions for " + dcomUser + " (AccessPermission). [SetServerPermissions]"); Console.WriteLine(); }
              workingReturnValue = FAILED_DUE_TO_PERMISSIONS;
              return workingReturnValue;
          }
          break;
        case HAD_ERRORS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case FAILED_DUE_TO_PERMISSIONS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case NO_ERRORS_W_CHANGES:
          workingReturnValue = returnValue;
          break;
      }

      
      // Launch mask 31 for LaunchPermission, adding remote activate and execute.
      localAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE_LOCAL | COM_RIGHTS_ACTIVATE_REMOTE | COM_RIGHTS_EXECUTE_REMOTE | COM_RIGHTS_EXECUTE), sid, false, null);
      
      if (debugMode) { Console.WriteLine(); Console.WriteLine("Setting the Server Launch Restrictions for " + dcomUser + " (" + serverAppIdKeyPath + "LaunchPermission). [SetServerPermissions]"); Console.WriteLine(); }
      returnValue = setDcomPermission(serverAppIdKeyPath, cLaunchPermissionKey, sid, localAce);
      switch (returnValue)
      {
        case NO_EXISTING_SETTING_FOUND:
          workingReturnValue = NO_ERRORS_W_CHANGES;
          if (debugMode) { Console.WriteLine(); Console.WriteLine("Creating Server Launch Restriction key (LaunchPermission). [SetServerPermissions]"); Console.WriteLine(); }
          // A third argument of 1 selects the launch mask (31) for the single SYSTEM entry of the
          // new list.
          if (createServerAppIdRestriction(serverAppIdKeyPath, cLaunchPermissionKey, 1) != true)
          {
            workingReturnValue = HAD_ERRORS;
            return workingReturnValue;
          }
          returnValue = setDcomPermission(serverAppIdKeyPath, cLaunchPermissionKey, sid, localAce);
          switch (returnValue)
          {
            case NO_EXISTING_SETTING_FOUND:
            case HAD_ERRORS:
              if (debugMode) { Console.WriteLine(); Console.WriteLine("**** Could not set the Server Launch Restrictions for " + dcomUser + " (AccessPermission). [SetServerPermissions] ****"); Console.WriteLine(); }
              workingReturnValue = HAD_ERRORS;
              return workingReturnValue;
            case FAILED_DUE_TO_PERMISSIONS:
              if (debugMode) { Console.WriteLine(); Console.WriteLine("**** Could not set the Server Launch Restrictions for " + dcomUser + " (AccessPermission). [SetServerPermissions] ****"); Console.WriteLine(); }
              workingReturnValue = FAILED_DUE_TO_PERMISSIONS;
              return workingReturnValue;
          }
          break;

        case HAD_ERRORS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case FAILED_DUE_TO_PERMISSIONS:
          workingReturnValue = returnValue;
          return workingReturnValue;
        case NO_ERRORS_W_CHANGES:
          workingReturnValue = returnValue;
          break;
      }

      // Reached only when both permission values ended in 0 or 1. It returns 1 if RunAs, either
      // permission or a created value changed anything.
      return workingReturnValue;
    }
    catch (System.Security.SecurityException)
    {
      // A SecurityException that escapes the helpers maps to FAILED_DUE_TO_PERMISSIONS.
      workingReturnValue = FAILED_DUE_TO_PERMISSIONS;
      return workingReturnValue;
    }
    catch
    {
      // Any other exception, including the missing-AppId exception above and account translation
      // failure, maps to HAD_ERRORS.
      workingReturnValue = HAD_ERRORS;
      return workingReturnValue;
    }
    finally
    {
      // The trace reflects workingReturnValue, which every return path assigns before leaving.
      if (debugMode)
      {

        switch (workingReturnValue)
        {
          case NO_ERRORS_NO_CHANGES:
            Console.WriteLine(); Console.WriteLine("Server dcom settings already set! No changes made! [SetServerPermissions]"); Console.WriteLine();
            break;
          case NO_ERRORS_W_CHANGES:
            Console.WriteLine(); Console.WriteLine("Server dcom settings successfully set, may require a reboot [SetServerPermissions]"); Console.WriteLine();
            break;
          case FAILED_DUE_TO_PERMISSIONS:
            Console.WriteLine(); Console.WriteLine("Server dcom settings were not set, adminstrator login required [SetServerPermissions]"); Console.WriteLine();
            break;
          default:
            Console.WriteLine(); Console.WriteLine("Server dcom settings were not set, unexpected error encounterd [SetServerPermissions]"); Console.WriteLine();
            break;
        }
      }
    }
  }





  /// <summary>
  /// Writes RunAs under the server's AppID key only when the stored text differs. It returns 1
  /// after a write, 0 when the value already matches, 4 on a SecurityException and 5 on other
  /// failures.
  /// </summary>
  private int setServerRunAs(string appIdZalveroMdb, string runAs)
  {
    int returnValue = 0; //No change, 0 ; Change, 1; Error, 5
    try
    {
      string regValue = "";
      string registryPath = cAppIdRegistryPath + appIdZalveroMdb;
      
      try
      { 
        // A missing value or key makes GetValue return null and ToString throw. The inner catch
        // then leaves regValue as "", so the value counts as unset.
        regValue = Registry.GetValue(registryPath, cRunAsKey, null).ToString();
      }
      catch
      {
        if (debugMode)
        { 
          Console.WriteLine("No RunAs currently set on the server (read failed)");
        }
      }

      // This is an ordinal, case-sensitive comparison, so "interactive user" against "Interactive
      // User" triggers a write.
      if (regValue != runAs)
      {
        // The string overload stores a REG_SZ value, creating the key if needed.
        Registry.SetValue(registryPath, cRunAsKey, runAs);
        returnValue = NO_ERRORS_W_CHANGES;
        if (debugMode)
        {
          Console.WriteLine("Successfully set the server RunAs value to " + runAs + ". [setServerRunAs]");
        }
      }
      else
      {
        if (debugMode)
        {
          Console.WriteLine("Server RunAs already set to " + runAs + "! [setServerRunAs]");
        }
      }
      return returnValue;
    }

    catch (System.Security.SecurityException)
    {
      if (debugMode)
      {
        Console.WriteLine("**** Unexpected Error: User does not have the permissions required to read from the registry key. [setServerRunAs] **** ");
      }
      // Reached when the read or write is refused with a SecurityException. A refused read inside
      // the inner try is swallowed there and only fails here if the write is also refused.
      returnValue = FAILED_DUE_TO_PERMISSIONS;
      return returnValue;
    }
    catch
    {
      if (debugMode)
      {
        Console.WriteLine("**** Unexpected Error: Could not set server Run As! [setServerRunAs] **** ");
      }
      return HAD_ERRORS;
    }
  }




  /// <summary>
  /// Builds DefaultAccessPermission from scratch. It takes the MachineAccessRestriction descriptor
  /// as a template, keeps its header, and replaces its whole ACL with SELF then SYSTEM, each with
  /// mask 11. Returns true only after the registry write succeeds.
  /// </summary>
  private bool createDefaultAccessPermissions()
  {
    bool returnValue = false;

    try
    {
      RawAcl newDcl;

      if (debugMode) { Console.WriteLine("Reading the Machine Access Restriction Key [createDefaultAccessPermissions]"); }

      // A value stored as anything other than REG_BINARY makes this cast throw, which the general
      // catch turns into false.
      byte[] obj =
           (byte[])Registry.GetValue(cDcomSettingsKey, cAccessRestrictionValue, null);
      if (obj == null)
      {
        if (debugMode) { Console.WriteLine("**** Unexpected Error: Could not find a Machine Access Permission key to use. [createDefaultAccessPermissions] ****"); }
        return false;
      }

      // Use an object constructor to get a raw security descriptor
      RawSecurityDescriptor descriptor = new RawSecurityDescriptor(obj, 0);

      // Get the raw DACL from the descriptor
      newDcl = descriptor.DiscretionaryAcl;

      // Always removes index 0 until the list is empty, so the template keeps none of its original
      // ACEs.
      while (newDcl.Count > 0)
      {
        newDcl.RemoveAce(0);
      }

      NTAccount ntSelf = new NTAccount("SELF");
      NTAccount ntSystem = new NTAccount("SYSTEM");

      SecurityIdentifier sidSelf = (SecurityIdentifier)ntSelf.Translate(typeof(SecurityIdentifier));
      SecurityIdentifier sidSystem = (SecurityIdentifier)ntSystem.Translate(typeof(SecurityIdentifier));

      CommonAce actAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE_LOCAL | COM_RIGHTS_EXECUTE), sidSystem, false, null);
      CommonAce selfAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE_LOCAL | COM_RIGHTS_EXECUTE), sidSelf, false, null);

      if (debugMode) { Console.WriteLine("Setup required ACEs for Default Access Permission [createDefaultAccessPermissions]"); }

      // Insert positions fix the order: SELF at index 0, SYSTEM at index 1. setDcomPermission
      // later appends the account's ACE after them.
      newDcl.InsertAce(0, selfAce);
      newDcl.InsertAce(1, actAce);

      if (debugMode) { Console.WriteLine("Added ACE entries to the new ACL [createDefaultAccessPermissions]"); }
      
      // The edited ACL is assigned back before BinaryLength is read, so the buffer is sized for
      // the descriptor being written.
      descriptor.DiscretionaryAcl = newDcl;

      byte[] newObj = new byte[descriptor.BinaryLength];
      descriptor.GetBinaryForm(newObj, 0);

      if (debugMode) { Console.WriteLine("Creating registry key value for Default Access Permission (DefaultAccessPermission) [createDefaultAccessPermissions]"); }

      // The byte[] overload stores REG_BINARY. The value name is new, and the template value is
      // not modified.
      Registry.SetValue(cDcomSettingsKey, cDefaultAccessPermission, newObj);
      returnValue = true;
    }
    catch (System.Security.SecurityException)
    {
      // Returns false directly; the finally block still runs but prints nothing because
      // returnValue is false.
      if (debugMode) { Console.WriteLine("**** Unexpected Error: User does not have the permissions required to read from the registry key HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Ole\\. [createDefaultAccessPermissions] **** "); }
      returnValue = false;
      return returnValue;
    }
    catch
    {
      if (debugMode) { Console.WriteLine("**** Unexpected Error: Failed to set the Dcom permission for [createDefaultAccessPermissions] ****"); }
      returnValue = false;
    }

    finally
    {      
      // The non-short-circuit & on two bools gives the same result as && here; the success trace
      // prints only when debugging and the write succeeded.
      if (debugMode & returnValue)
      {
        Console.WriteLine("Successfully set the Dcom permission for [createDefaultAccessPermissions]");
      }
    }
    return returnValue;
  }




  /// <summary>
  /// Builds DefaultLaunchPermission from the MachineLaunchRestriction descriptor. It clears that
  /// descriptor's ACL and inserts Interactive and SYSTEM with mask 11, then Administrators with
  /// mask 31, before writing the result as REG_BINARY.
  /// </summary>
  private bool createDefaultLaunchPermissions()
  {
    bool returnValue = false;

    try
    {
      RawAcl newDcl;

      if (debugMode) { Console.WriteLine("Reading the Machine Launch Restriction Key [createDefaultLaunchPermissions]"); }

      // Missing, the template yields null and the method returns false, so SetMachineDcomSettings
      // reports HAD_ERRORS.
      byte[] obj = (byte[])Registry.GetValue(cDcomSettingsKey, cLaunchRestrictionValue, null);
      if (obj == null)
      {
        if (debugMode) { Console.WriteLine("**** Unexpected Error: Could not find a Machine Launch Permission key to use. [createDefaultLaunchPermissions] ****"); }
        return false;
      }

      // Use an object constructor to get a raw security descriptor
      RawSecurityDescriptor descriptor = new RawSecurityDescriptor(obj, 0);

      // Get the raw DACL from the descriptor
      newDcl = descriptor.DiscretionaryAcl;

      if (debugMode) { Console.WriteLine("Found Machine Launch Permission key ACL - Setting up for Default Launch Permission [createDefaultLaunchPermissions]"); }

      // The ACL is emptied from the front until Count is 0, so only the three ACEs below remain.
      while (newDcl.Count > 0)
      {
        newDcl.RemoveAce(0);
      }

      // Each name is resolved to a SID; a name that cannot be mapped throws and the general catch
      // returns false.
      NTAccount ntInteractive = new NTAccount("Interactive");
      NTAccount ntSystem = new NTAccount("SYSTEM");
      NTAccount ntAdministrators = new NTAccount("Administrators");

      SecurityIdentifier sidInteractive = (SecurityIdentifier)ntInteractive.Translate(typeof(SecurityIdentifier));
      SecurityIdentifier sidSystem = (SecurityIdentifier)ntSystem.Translate(typeof(SecurityIdentifier));
      SecurityIdentifier sidAdmins = (SecurityIdentifier)ntAdministrators.Translate(typeof(SecurityIdentifier));

      // Interactive and SYSTEM get local-only rights (11); Administrators also get remote activate
      // and execute (31).
      CommonAce interactAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE | COM_RIGHTS_EXECUTE_LOCAL), sidInteractive, false, null);
      CommonAce systemAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE | COM_RIGHTS_EXECUTE_LOCAL), sidSystem, false, null);
      CommonAce adminAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE | COM_RIGHTS_ACTIVATE_REMOTE | COM_RIGHTS_EXECUTE_REMOTE | COM_RIGHTS_EXECUTE_LOCAL), sidAdmins, false, null);

      if (debugMode) { Console.WriteLine("Setup required ACEs for Default Launch Permission [createDefaultLaunchPermissions]"); }
      
      // Fixed order at indexes 0, 1, 2; the account's ACE is later appended at index 3 by
      // setDcomPermission.
      newDcl.InsertAce(0, interactAce);
      newDcl.InsertAce(1, systemAce);
      newDcl.InsertAce(2, adminAce);

      if (debugMode) { Console.WriteLine("Added ACE entries to the new ACL [createDefaultLaunchPermissions]"); }

      descriptor.DiscretionaryAcl = newDcl;

      byte[] newObj = new byte[descriptor.BinaryLength];
      descriptor.GetBinaryForm(newObj, 0);

      if (debugMode) { Console.WriteLine("Creating registry key value for Default Launch Permission (DefaultLaunchPermission) [createDefaultLaunchPermissions]"); }
      
      // Written under the machine-wide key, with the launch restriction template left unchanged.
      Registry.SetValue(cDcomSettingsKey, cDefaultLaunchPermission, newObj);
      returnValue = true;
    }
    catch (System.Security.SecurityException)
    {
      if (debugMode) { Console.WriteLine("**** Unexpected Error: User does not have the permissions required to read from the registry key HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Ole\\. [createDefaultLaunchPermissions] **** "); }
      returnValue = false;
      return returnValue;
    }
    catch
    {
      if (debugMode) { Console.WriteLine("**** Unexpected Error: Failed to create the Default Launch Permissions registry key. [createDefaultLaunchPermissions] **** "); }
      returnValue = false;
    }
    finally
    { 
      if (debugMode & returnValue)
      {
        Console.WriteLine("Successfully created the Default Launch Permissions registry key. [createDefaultLaunchPermissions]");
      }
    }
    return returnValue;
  }



  /// <summary>
  /// Creates a permission value under a server AppID key, holding a single SYSTEM ACE. A
  /// LaunchorAccess of exactly 1 gives the launch mask 31; any other value gives the access mask
  /// 11. The descriptor header always comes from MachineAccessRestriction, even for launch
  /// permissions.
  /// </summary>
  private bool createServerAppIdRestriction(string ServerAppIdKey, string RestrictionKey, int LaunchorAccess)
  {
    bool returnValue = false;

    // Stays "" if an exception occurs before the branch. The finally block only uses it when
    // returnValue is true, which requires the branch to have run.
    string rights = "";

    try
    {
      RawAcl newDcl;

      if (debugMode) { Console.WriteLine("Reading the Machine Access Restriction Key [createServerAppIdRestriction]"); }
      // The access restriction is the template for both access and launch values, so a missing
      // MachineAccessRestriction blocks creating either.
      byte[] obj = (byte[])Registry.GetValue(cDcomSettingsKey, cAccessRestrictionValue, null);
      if (obj == null)
      {
        if (debugMode) { Console.WriteLine("**** Unexpected Error: Could not find a Machine Access Permission key to use. [createServerAppIdRestriction] **** "); }
        return returnValue;
      }

      // Use an object constructor to get a raw security descriptor
      RawSecurityDescriptor descriptor = new RawSecurityDescriptor(obj, 0);

      // Get the raw DACL from the descriptor
      newDcl = descriptor.DiscretionaryAcl;

      // The template ACL is emptied so the new value starts with no ACEs but SYSTEM's.
      while (newDcl.Count > 0)
      {
        newDcl.RemoveAce(0);
      }

      NTAccount ntSystem = new NTAccount("SYSTEM");
      SecurityIdentifier sidSystem = (SecurityIdentifier)ntSystem.Translate(typeof(SecurityIdentifier));

      CommonAce systemAce;
      

      // Example: SetServerPermissions passes 1 for LaunchPermission, giving mask 31, and 0 for
      // AccessPermission, giving mask 11.
      if (LaunchorAccess == 1)
      {
        rights = "Launch";
        systemAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_REMOTE | COM_RIGHTS_EXECUTE_REMOTE | COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE_LOCAL | COM_RIGHTS_EXECUTE), sidSystem, false, null);
      }
      else
      {
        rights = "Access";
        systemAce = new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, (COM_RIGHTS_ACTIVATE_LOCAL | COM_RIGHTS_EXECUTE_LOCAL | COM_RIGHTS_EXECUTE), sidSystem, false, null);
      }

      if (debugMode) { Console.WriteLine("Setup required ACEs for Server " + rights + " Restriction [createServerAppIdRestriction]"); }
      
      newDcl.InsertAce(0, systemAce);

      if (debugMode) { Console.WriteLine("Added ACE entries to the new ACL [createServerAppIdRestriction]"); }

      descriptor.DiscretionaryAcl = newDcl;

      byte[] newObj = new byte[descriptor.BinaryLength];
      descriptor.GetBinaryForm(newObj, 0);

      if (debugMode) { Console.WriteLine("Creating registry key value for Server " + rights + " Restriction (" + RestrictionKey + ") [createServerAppIdRestriction]"); }

      // Written to the key and value name given by the caller, which are the server's AppID key
      // and AccessPermission or LaunchPermission.
      Registry.SetValue(ServerAppIdKey, RestrictionKey, newObj);
      
      returnValue = true;
    }
    catch (System.Security.SecurityException)
    {
      if (debugMode) { Console.WriteLine("**** Unexpected Error: User does not have the permissions required to read from the registry key HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Ole\\. [createServerAppIdRestriction] **** "); }
      returnValue = false;
      return returnValue;
    }
    catch
    {
      // returnValue stays false because the only assignment to true is the last statement in the
      // try.
      if (debugMode) { Console.WriteLine("**** Unexpected Error: Failed to set the Dcom permission for [createServerAppIdRestriction] **** "); }
    }
    finally
    {
      if (debugMode & returnValue)
      {
        Console.WriteLine("Successfully created Server " + rights + " Restriction key: " + ServerAppIdKey + RestrictionKey + " [createServerAppIdRestriction]");
      }
    }
    return returnValue;
  }



  /// <summary>
  /// Adds or replaces one account's ACE in a binary security descriptor stored at
  /// registryKey/registryValue. Returns 2 if the value is missing, 0 if the rebuilt bytes equal the
  /// stored ones, 1 after writing changed bytes, 4 on a SecurityException and 5 on any other
  /// failure. sidUser must match the SID inside newACE for the replace to work.
  /// </summary>
  private int setDcomPermission(string registryKey, string registryValue, SecurityIdentifier sidUser, CommonAce newACE)
  {
    // Starts at NO_ERRORS_NO_CHANGES, so an unchanged descriptor falls through to return 0 without
    // a write.
    Int32 returnValue = 0; //no changes 0 change 1 
    try
    {
      // A missing value returns 2 so callers can create it. A value of another registry type makes
      // the cast throw, which returns 5.
      byte[] obj = (byte[])Registry.GetValue(registryKey, registryValue, null);
      if (obj == null)
      {
        if (debugMode) { Console.WriteLine("No existing registry setting found for " + registryKey + registryValue + "... attempt to create [setDcomPermission]"); }
        returnValue = NO_EXISTING_SETTING_FOUND;
        return returnValue;
      }
      
      if (debugMode) { Console.WriteLine("Found existing registry value for " + registryKey + registryValue + " [setDcomPermission]"); }

      // Use an object constructor to get a raw security descriptor
      RawSecurityDescriptor descriptor = new RawSecurityDescriptor(obj, 0);
      
      // Get the raw DACL from the descriptor
      RawAcl Dcl = descriptor.DiscretionaryAcl;

      if (debugMode) { if (Dcl.Count > 0) { Console.WriteLine("There are " + Dcl.Count.ToString() + " ACE entries in the " + registryValue + " ACL. [setDcomPermission]"); } }

      // Look through the set of ACEs in the dcl, and remove the sid for the desired DCOM user, if found
      int aceIndex = 0;
      // Finds the first ACE for sidUser and removes it, leaving aceIndex at that position;
      // otherwise aceIndex ends at Count. The new ACE is then inserted at aceIndex. For example,
      // with three ACEs and the account at index 1, the ACE is replaced in place at 1; if the
      // account is absent, it is appended at index 3. Only the first match is replaced, so later
      // duplicates stay.
      for (; aceIndex < Dcl.Count; ++aceIndex)
      {
        
        // An ACE that is not a CommonAce makes this cast throw, and the whole call returns
        // HAD_ERRORS without writing.
        CommonAce cAce = (CommonAce)Dcl[aceIndex];
        // SecurityIdentifier's == operator compares SID values, not references.
        if (cAce.SecurityIdentifier == sidUser)
        {
          Dcl.RemoveAce(aceIndex);

          if (debugMode) { Console.WriteLine("Removed an existing ACE for the DCOM user from the ACL [setDcomPermission]"); }

          break;
        } 
      }
      
      // Insert the new user ACE into the ACE list
      Dcl.InsertAce(aceIndex, newACE);
      
      if (debugMode) { Console.WriteLine("Inserted the new ACE for the DCOM user into the ACL [setDcomPermission]"); }

      // Reset the New DCL back into the descriptor and write the descriptor to the registry
      descriptor.DiscretionaryAcl = Dcl;
      // The buffer is sized after the edited ACL is assigned back, so it fits the new descriptor
      // exactly.
      byte[] result = new byte[descriptor.BinaryLength];
      descriptor.GetBinaryForm(result, 0);

      if (debugMode) { Console.WriteLine("Comparing the the new registry setting to the existing one. [setDcomPermission]"); }
      
      // Byte-for-byte comparison. Re-applying the same mask for an account already in place yields
      // identical bytes and returns 0 with no write, while a different length (an added ACE) or
      // any differing byte returns 1.
      if (obj.Length == result.Length)
      {
        for (int i = 0; i < obj.Length; ++i)
        {
          if (obj[i] != result[i])
          {
            returnValue = NO_ERRORS_W_CHANGES;
            break;
          }
        }
      }
      else
      {
        returnValue = NO_ERRORS_W_CHANGES;
      } 

      if (returnValue == NO_ERRORS_W_CHANGES)
      {
        if (debugMode) { Console.WriteLine("Setting the new registry value for " + registryValue + " [setDcomPermission]"); }
        // Written only when the bytes changed, so a repeat run leaves the registry value
        // untouched.
        Registry.SetValue(registryKey, registryValue, result);
      }

      return returnValue;
    }

    catch (System.Security.SecurityException)
    {
      if (debugMode) { Console.WriteLine("**** Unexpected Error: User does not have the permissions required to read from the registry key " + registryKey + ". [setDcomPermission] **** "); }
      returnValue = FAILED_DUE_TO_PERMISSIONS;
      return returnValue;
    }
    catch
    {
      if (debugMode) { Console.WriteLine("**** Unexpected Error: Failed to set the Dcom permission for " + registryValue + " [setDcomPermission] **** "); }
      returnValue = HAD_ERRORS;
      
      return returnValue;
    }

    finally
    {
      // The trace reflects returnValue, which every path assigns before leaving, including the
      // missing-value return of 2.
      if (debugMode)
      {
        switch (returnValue)
        {
          case NO_ERRORS_NO_CHANGES:
            Console.WriteLine(); Console.WriteLine("Dcom permissions for " + registryValue + " already set! [setDcomPermission]");
            break;
          case NO_EXISTING_SETTING_FOUND:
            Console.WriteLine("No existing Dcom permission for " + registryValue + "... [setDcomPermission]");
            break;
          case NO_ERRORS_W_CHANGES:
            Console.WriteLine(); Console.WriteLine("Successfully set the Dcom permission for " + registryValue + " [setDcomPermission]");
            break;
          default:
            Console.WriteLine(); Console.WriteLine("FAILED to set the Dcom permission for " + registryValue + "! [setDcomPermission]"); Console.WriteLine();
            break;
        }
      }
    }
  }



  /// <summary>
  /// Ensures the given string value reads "Y". It writes "Y" and returns 1 for any other content,
  /// returns 0 when already "Y", 4 on a SecurityException and 5 on other failures.
  /// </summary>
  private int setDcomEnabled(string registryKey, string registryValue)
  {
    try
    {
      // A missing value yields the default "N" and is then written. A missing key makes GetValue
      // return null and ToString throw, which returns HAD_ERRORS.
      string regValue = Registry.GetValue(registryKey, registryValue, "N").ToString();
      
      // The comparison is exact, so "y" or "N" both lead to a write of "Y".
      if (regValue != "Y")
      {
        Registry.SetValue(registryKey, registryValue, "Y");
        if (debugMode)
        {
          Console.WriteLine("Successfully set DCOM enabled [setDcomEnabled]");
        }
        return NO_ERRORS_W_CHANGES;
      }
      else
      {
        if (debugMode)
        {
          Console.WriteLine("DCOM already enabled! [setDcomEnabled]");
        }
        return NO_ERRORS_NO_CHANGES;
      }
    }

    catch (System.Security.SecurityException)
    {
      if (debugMode)
      {
        Console.WriteLine("**** Unexpected Error: User does not have the permissions required to read from the registry key " + registryKey + ". [setDcomEnabled] **** ");
      }
      return FAILED_DUE_TO_PERMISSIONS; 
    }
    catch
    {
      if (debugMode)
      {
        Console.WriteLine("**** Unexpected Error: Could not set DCOM enabled ! [setDcomEnabled] **** ");
      }
      return HAD_ERRORS;
    }
  }



  /// <summary>
  /// Reads the AppId string value from the executable's AppID entry. It returns "" on any failure,
  /// including a missing key or value, where GetValue returns null and ToString throws.
  /// </summary>
  private string GetActiveXExeAppId(string ExeName)
  {
    try
    {
      // The trailing backslash is part of the key path passed to GetValue; the AppId value name is
      // passed separately.
      string appID = Registry.GetValue(cAppIdRegistryPath + ExeName + "\\", cAppId, null).ToString();
      if (debugMode)
      {
        Console.WriteLine("Successfully read the ActiveXExe App Id from the registry [GetActiveXExeAppId]");
      }
      return appID;
    }
    catch (System.Security.SecurityException)
    {
      if (debugMode)
      {
        Console.WriteLine("**** Unexpected Error: User does not have the permissions required to read from the registry key AppId. [GetActiveXExeAppId] **** ");
      }
      return "";
    }
    catch
    {
      if (debugMode)
      {
        Console.WriteLine("**** Unexpected Error: Could not read the ActiveXExe App Id from the registry! [GetActiveXExeAppId] **** ");
      }
      return "";
    }
  }


  /// <summary>
  /// Sets the unnamed default value of the server's AppID key to AppName, skipping the write if the
  /// text already matches. It never reports failure: permission and other errors are only traced,
  /// so the caller continues either way.
  /// </summary>
  private void SetActiveXExeAppName(string appId, string AppName)
  {
    try
    {
      string RegistryPath = cAppIdRegistryPath + appId;
      string regValue = "";

      try
      {
        // An empty value name addresses the key's default value. If it is missing or unreadable,
        // the inner catch leaves regValue as "".
        regValue = Registry.GetValue(RegistryPath, "", null).ToString();
      }
      catch 
      {
        if (debugMode)
        {
          Console.WriteLine("No App Name currently set on the server (read failed) [SetActiveXExeAppName]");
        }    
      }

      // With an empty AppName and an unreadable current value, both sides are "", so nothing is
      // written.
      if (regValue != AppName)
      {
        Registry.SetValue(RegistryPath, "", AppName);
        if (debugMode)
        {
          Console.WriteLine("Successfully set the ActiveXExe App Name in the registry [SetActiveXExeAppName]");
        }
      }
      else
      {
        if (debugMode)
        {
          Console.WriteLine("ActiveXExe App Name already set! [SetActiveXExeAppName]");
        }
      }
    }
    catch (System.Security.SecurityException)
    {
      // A refused write ends here silently apart from the trace; SetServerPermissions goes on to
      // set RunAs regardless.
      if (debugMode)
      {
        Console.WriteLine("**** Unexpected Error: User does not have the permissions required to set the registry key. [SetActiveXExeAppName] **** ");
      }
    }
    catch
    {
      if (debugMode)
      {
        Console.WriteLine("**** Unexpected Error: Could not set the ActiveXExe App Name in the registry! [SetActiveXExeAppName] **** ");
      }
    }
  }


}
