/*
 * Finds the folders of one requested module by reading numbered slots from an environment object,
 * whose slot layout depends on which module is running now. The constructor stores the requested
 * module, then switches on the running module to pick one of ten loader methods. Each loader
 * switches on the requested module and fills the four path properties with slot values or empty
 * strings. The constructor then marks the module installed only when both the data path and the
 * executable path came back non-empty. Acronym and Description are fixed lookups on the requested
 * module and never read the environment.
 */
using System;

using QuaveVik.Zalvero.Mail.IMsgMail.Enums;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility {
   /// <summary>
   /// Each instance describes one requested module as seen from one running module. Its paths are
   /// filled only by the constructor, so Acronym, Description and the path properties stay
   /// consistent with each other unless a caller uses the public setters later.
   /// </summary>
   public class ZalveroSystemInfo {
      #region Private Members

     
      /// <summary>
      /// Short codes returned by Acronym, one for each enum value that Acronym handles. An enum
      /// value not matched there gets an empty string instead.
      /// </summary>
      private const string CmnAcronym = "CMN";
      private const string RmsAcronym = "RMS";
      private const string MpsAcronym = "MPS";
      private const string QstAcronym = "QST";
      private const string FmsAcronym = "FMS";
      private const string InvAcronym = "INV";
      private const string EmsAcronym = "EMS";
      private const string AmsAcronym = "AMS";
      private const string JmsAcronym = "JMS";
      private const string CivAcronym = "CIV";
      private const string RepAcronym = "REP";

      /// <summary>
      /// Display names returned by Description. They are paired with the acronyms above through the
      /// same enum cases, so adding a module means adding a constant to both groups and a case to
      /// both switches.
      /// </summary>
      private const string CmnDescription = "Common";
      private const string RmsDescription = "Police Records";
      private const string MpsDescription = "Dispatch";
      private const string QstDescription = "Quest";
      private const string FmsDescription = "Fire Records";
      private const string InvDescription = "Investigative";
      private const string EmsDescription = "EMS Transport";
      private const string AmsDescription = "Administrative";
      private const string JmsDescription = "Jail Records";
      private const string CivDescription = "Civil Process";
      private const string RepDescription = "IBR Repository";

      /// <summary>
      /// The requested module, set once in the constructor. Acronym, Description and every loader's
      /// switch read it, so it must be assigned before the loader call.
      /// </summary>
      private ZalveroSystems m_system;
      /// <summary>
      /// Backing value for Installed. The constructor derives it from DataPath and ExecutablePath
      /// after loading, but the public setter can overwrite it afterwards with no check against the
      /// paths.
      /// </summary>
      private bool m_installedValue;
      /// <summary>
      /// The four path fields stay null until a loader assigns them. If the running module has no
      /// loader case, they stay null for the life of the instance unless a setter is used.
      /// </summary>
      private string m_dataPathValue;
      private string m_agencyPathValue;
      private string m_executablePathValue;
      private string m_imagesPathValue;

      #endregion
      #region Public Properties

      /// <summary>
      /// Maps the requested module to its short code through a switch, with no lookup table or
      /// reflection. For example, an instance built for ZalveroSystems.Jms returns "JMS" whichever
      /// module is running.
      /// </summary>
      public string Acronym {
         get {
            switch ( m_system ) {
               case ZalveroSystems.Cmn:
                  return CmnAcronym;
               case ZalveroSystems.Rms:
                  return RmsAcronym;
               case ZalveroSystems.Mps:
                  return MpsAcronym;
               case ZalveroSystems.Qst:
                  return QstAcronym;
               case ZalveroSystems.Fms:
                  return FmsAcronym;
               case ZalveroSystems.Inv:
                  return InvAcronym;
               case ZalveroSystems.Ems:
                  return EmsAcronym;
               case ZalveroSystems.Ams:
                  return AmsAcronym;
               case ZalveroSystems.Jms:
                  return JmsAcronym;
               case ZalveroSystems.Civ:
                  return CivAcronym;
               case ZalveroSystems.Rep:
                  return RepAcronym;
               default:
                  // Any enum value without a case, including one added to the enum later, yields
                  // an empty string rather than an exception. Callers comparing acronyms should
                  // therefore expect "" as a possible value.
                  return "";
            }
         }
      }
      /// <summary>
      /// Same switch shape as Acronym, returning the display name. Keep the two switches in step: a
      /// module with a case in one but not the other gets an acronym with an empty description, or
      /// the reverse.
      /// </summary>
      public string Description {
         get {
            switch (m_system) {
               case ZalveroSystems.Cmn:
                  return CmnDescription;
               case ZalveroSystems.Rms:
                  return RmsDescription;
               case ZalveroSystems.Mps:
                  return MpsDescription;
               case ZalveroSystems.Qst:
                  return QstDescription;
               case ZalveroSystems.Fms:
                  return FmsDescription;
               case ZalveroSystems.Inv:
                  return InvDescription;
               case ZalveroSystems.Ems:
                  return EmsDescription;
               case ZalveroSystems.Ams:
                  return AmsDescription;
               case ZalveroSystems.Jms:
                  return JmsDescription;
               case ZalveroSystems.Civ:
                  return CivDescription;
               case ZalveroSystems.Rep:
                  return RepDescription;
               default:
                  return "";
            }
         }
      } 

      /// <summary>
      /// Reports whether the requested module has usable data and executable paths as loaded from
      /// the running module's configuration. It is writable, so a caller may force the flag; the
      /// paths are not reloaded when it changes.
      /// </summary>
      public bool Installed {
         get {
            return m_installedValue;
         }
         set {
            m_installedValue = value;
         }
      }
      /// <summary>
      /// Folder holding the requested module's data as read from the environment slot. The value is
      /// stored exactly as returned; FixPath is not applied to it on load, so a trailing backslash
      /// is present only if the slot already had one.
      /// </summary>
      public string DataPath {
         get {
            return m_dataPathValue;
         }
         set {
            m_dataPathValue = value;
         }
      }
      /// <summary>
      /// In several loader cases this is copied from DataPath right after DataPath is set. When
      /// DataPath is empty in those cases, AgencyPath is empty too.
      /// </summary>
      public string AgencyPath {
         get {
            return m_agencyPathValue;
         }
         set {
            m_agencyPathValue = value;
         }
      }
      /// <summary>
      /// Together with DataPath, this decides Installed. An empty value here makes the module count
      /// as not installed even when its data folder is known.
      /// </summary>
      public string ExecutablePath {
         get {
            return m_executablePathValue;
         }
         set {
            m_executablePathValue = value;
         }
      }
      /// <summary>
      /// Only a few loader cases fill this, mostly for the running module itself or for Rms and
      /// Fms. Every other case sets it to an empty string.
      /// </summary>
      public string ImagesPath {
         get {
            return m_imagesPathValue;
         }
         set {
            m_imagesPathValue = value;
         }
      }
      #endregion
      #region Constructor

      /// <summary>
      /// Resolves one module's folders as seen from the module currently running. zalveroSystem
      /// picks which module to report; theEnvironment.CurrentSystem picks the loader, because each
      /// module's configuration numbers its slots differently. Paths are read only here, so a
      /// changed configuration needs a new instance.
      /// </summary>
      public ZalveroSystemInfo( ZalveroSystems zalveroSystem, QuasaLin theEnvironment ) {
         // Must be stored before the loader runs, because each loader chooses its branch from
         // m_system, not from a parameter.
         m_system = zalveroSystem;

         // The running module picks the loader, because slot numbers mean different things in each
         // module's configuration. For example, the Rms data path is slot 1 when Rms is running
         // but slot 4 when Mps is running. ZalveroSystems.Cmn and any unlisted value have no case
         // here, so no path is assigned and Installed ends up false.
         switch ( theEnvironment.CurrentSystem ) {
            case ZalveroSystems.Rms:
               LoadPathsFromRmsDiskDat( theEnvironment );
               break;
            case ZalveroSystems.Mps:
               LoadPathsFromMpsDiskDat( theEnvironment );
               break;
            case ZalveroSystems.Qst:
               LoadPathsFromQstDiskDat( theEnvironment );
               break;
            case ZalveroSystems.Fms:
               LoadPathsFromFmsDiskDat( theEnvironment );
               break;
            case ZalveroSystems.Inv:
               LoadPathsFromInvDiskDat( theEnvironment );
               break;
            case ZalveroSystems.Ems:
               LoadPathsFromEmsDiskDat( theEnvironment );
               break;
            case ZalveroSystems.Ams:
               LoadPathsFromAmsDiskDat( theEnvironment );
               break;
            case ZalveroSystems.Jms:
               LoadPathsFromJmsDiskDat( theEnvironment );
               break;
            case ZalveroSystems.Civ:
               LoadPathsFromCivDiskDat( theEnvironment );
               break;
            case ZalveroSystems.Rep:
               LoadPathsFromRepDiskDat( theEnvironment );
               break;
         }
         
         // String.IsNullOrEmpty covers both the null left when no loader ran and the empty strings
         // the loaders assign. Worked case: running Mps and asking for Fms gives DataPath =
         // Disk(7) and ExecutablePath = Disk(8), so Installed is true if both slots hold text.
         // Running Rms and asking for Fms sets ExecutablePath to "", so Installed is false
         // whatever slot 7 holds.
         if ( String.IsNullOrEmpty( DataPath ) || String.IsNullOrEmpty( ExecutablePath ) ) {
            m_installedValue = false;
         } else {
            m_installedValue = true;
         }
      }

      /// <summary>
      /// Adds a trailing backslash to a non-empty path and returns an empty string unchanged.
      /// Example: "D:\Data" becomes "D:\Data\", while "D:\Data\" is returned as is. The caller must
      /// pass a non-null string, because null passes the "" test and then reaches EndsWith.
      /// </summary>
      private string FixPath( string pathValue ) {
         // Skipping empty input keeps the "not configured" value empty instead of turning it into
         // a lone "\", which would look like a real root path to a caller.
         if ( pathValue != "" ) {
            if ( !pathValue.EndsWith( @"\" ) ) {
               pathValue += @"\";
            }
         }

         return pathValue;
      }
      #endregion
      #region LoadPathsFromDiskDat

      /// <summary>
      /// Slot layout used while Rms is running. As in every loader, the requested module's own case
      /// reads slots 1 and 2, and Cmn reads slots 15 and 16.
      /// </summary>
      private void LoadPathsFromRmsDiskDat( QuasaLin theEnvironment ) {
         switch ( m_system ) {
            // Every loader gives Cmn the same slots, 15 for data and 16 for the executable, with
            // no agency or images folder. So Cmn's Installed result depends only on those two
            // slots, whatever module is running, provided that module has a loader.
            case ZalveroSystems.Cmn:
               DataPath = theEnvironment.Disk( 15 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 16 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rms:
               DataPath = theEnvironment.Disk( 1 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 2 );
               ImagesPath = theEnvironment.Disk( 9 );
               break;
            case ZalveroSystems.Mps:
               DataPath = theEnvironment.Disk( 4 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 5 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Qst:
               DataPath = theEnvironment.Disk( 6 );
               // AgencyPath takes the value DataPath was just given, so for Qst the two always
               // match after loading.
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 12 );
               ImagesPath = "";
               break;
            // Fms gets a data slot but an empty ExecutablePath here, so from Rms the Fms module is
            // always reported as not installed, even though its data and images folders are
            // filled.
            case ZalveroSystems.Fms:
               DataPath = theEnvironment.Disk( 7 );
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = theEnvironment.Disk( 11 );
               break;
            // Inv's data and executable paths are empty here and in every loader except Inv's own,
            // so Inv is reported installed only when Inv itself is running.
            case ZalveroSystems.Inv:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Ems:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Ams:
               // The Ams data folder comes from slot 14 and is also used as its agency folder.
               DataPath = theEnvironment.Disk( 14 );
               AgencyPath = DataPath;
               // Plain case-sensitive string equality between slot 14 and slot 1, this module's
               // own data slot. Only when the Ams data folder is the running module's data folder
               // does Ams get an executable path, and so only then can it count as installed.
               // Example: slots 14 and 1 both "D:\Data\" give ExecutablePath = Disk(2).
               if ( DataPath == theEnvironment.Disk( 1 ) ) {
                  ExecutablePath = theEnvironment.Disk( 2 );	// to be able to display report images
               } else {
                  ExecutablePath = "";
               }
               ImagesPath = "";
               break;
            case ZalveroSystems.Jms:
               DataPath = theEnvironment.Disk( 19 );
               AgencyPath = theEnvironment.Disk( 20 );
               ExecutablePath = theEnvironment.Disk( 21 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Civ:
               DataPath = theEnvironment.Disk( 17 );
               AgencyPath = theEnvironment.Disk( 18 );
               ExecutablePath = theEnvironment.Disk( 22 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rep:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
         }
      }
      /// <summary>
      /// Slot layout used while Mps is running. Rms and Mps swap slots compared with the Rms
      /// loader: here Rms reads 4/5 and Mps reads 1/2.
      /// </summary>
      private void LoadPathsFromMpsDiskDat( QuasaLin theEnvironment ) {
         switch (m_system) {
            case ZalveroSystems.Cmn:
               DataPath = theEnvironment.Disk( 15 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 16 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rms:
               DataPath = theEnvironment.Disk( 4 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 5 );
               ImagesPath = theEnvironment.Disk( 9 );
               break;
            // The running module's own case always reads slots 1 and 2. Agency slot 10 matches the
            // one the Rms loader uses for Mps.
            case ZalveroSystems.Mps:
               DataPath = theEnvironment.Disk( 1 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 2 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Qst:
               DataPath = theEnvironment.Disk( 6 );
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 12 );
               ImagesPath = "";
               break;
            // From Mps, Fms gets all four folders, from slots 7, 13, 8 and 11. This is one of the
            // few layouts where Fms can be reported installed.
            case ZalveroSystems.Fms:
               DataPath = theEnvironment.Disk( 7 );
               AgencyPath = theEnvironment.Disk( 13 );
               ExecutablePath = theEnvironment.Disk( 8 );
               ImagesPath = theEnvironment.Disk( 11 );
               break;
            case ZalveroSystems.Inv:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            // Ems reads slots 21, 23 and 22 here. The Rms loader, by contrast, leaves Ems empty,
            // so the same Ems installation is visible from Mps but not from Rms.
            case ZalveroSystems.Ems:
               DataPath = theEnvironment.Disk( 21 );
               AgencyPath = theEnvironment.Disk( 23 );
               ExecutablePath = theEnvironment.Disk( 22 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Ams:
               DataPath = theEnvironment.Disk( 14 );
               AgencyPath = DataPath;
               if ( DataPath == theEnvironment.Disk( 1 ) ) {
                  ExecutablePath = theEnvironment.Disk( 2 );	// to be able to display report images
               } else {
                  ExecutablePath = "";
               }
               ImagesPath = "";
               break;
            case ZalveroSystems.Jms:
               DataPath = theEnvironment.Disk( 19 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 17 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Civ:
               DataPath = theEnvironment.Disk( 20 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 18 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rep:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
         }
      }
      /// <summary>
      /// Slot layout used while Qst is running. Most other modules get empty paths here: only Cmn,
      /// Rms, Mps, Qst and Fms read any slot.
      /// </summary>
      private void LoadPathsFromQstDiskDat( QuasaLin theEnvironment ) {
         switch (m_system) {
            case ZalveroSystems.Cmn:
               DataPath = theEnvironment.Disk( 15 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 16 );
               ImagesPath = "";
               break;
            // Rms gets data and agency folders but no executable, so from Qst it is reported not
            // installed. The same holds for Fms just below.
            case ZalveroSystems.Rms:
               DataPath = theEnvironment.Disk( 3 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Mps:
               DataPath = theEnvironment.Disk( 4 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 8 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Qst:
               DataPath = theEnvironment.Disk( 1 );
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 2 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Fms:
               DataPath = theEnvironment.Disk( 5 );
               AgencyPath = theEnvironment.Disk( 13 );
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Inv:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Ems:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            // Ams, Jms, Civ, Rep and Ems are all empty here. They always come out not installed
            // while Qst is running, whatever the environment holds.
            case ZalveroSystems.Ams:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Jms:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Civ:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Rep:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
         }
      }
      /// <summary>
      /// Slot layout used while Fms is running. Its Ams case uses the same slot-14-against-slot-1
      /// test as the Rms, Mps and Ems loaders.
      /// </summary>
      private void LoadPathsFromFmsDiskDat( QuasaLin theEnvironment ) {
         switch (m_system) {
            case ZalveroSystems.Cmn:
               DataPath = theEnvironment.Disk( 15 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 16 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rms:
               DataPath = theEnvironment.Disk( 7 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Mps:
               DataPath = theEnvironment.Disk( 4 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 5 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Qst:
               DataPath = theEnvironment.Disk( 6 );
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 12 );
               ImagesPath = "";
               break;
            // The running Fms reads its own folders from slots 1, 13, 2 and 9. Slot 13 is also the
            // Fms agency slot in the Mps and Qst layouts.
            case ZalveroSystems.Fms:
               DataPath = theEnvironment.Disk( 1 );
               AgencyPath = theEnvironment.Disk( 13 );
               ExecutablePath = theEnvironment.Disk( 2 );
               ImagesPath = theEnvironment.Disk( 9 );
               break;
            case ZalveroSystems.Inv:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Ems:
               DataPath = theEnvironment.Disk( 21 );
               AgencyPath = theEnvironment.Disk( 23 );
               ExecutablePath = theEnvironment.Disk( 22 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Ams:
               DataPath = theEnvironment.Disk( 14 );
               AgencyPath = DataPath;
               if ( DataPath == theEnvironment.Disk( 1 ) ) {
                  ExecutablePath = theEnvironment.Disk( 2 );	// to be able to display report images
               } else {
                  ExecutablePath = "";
               }
               ImagesPath = "";
               break;
            case ZalveroSystems.Jms:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Civ:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Rep:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
         }
      }
      /// <summary>
      /// Slot layout used while Inv is running. This is the only loader in which the Inv case reads
      /// real slots.
      /// </summary>
      private void LoadPathsFromInvDiskDat( QuasaLin theEnvironment ) {
         switch (m_system) {
            case ZalveroSystems.Cmn:
               DataPath = theEnvironment.Disk( 15 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 16 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rms:
               DataPath = theEnvironment.Disk( 4 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 5 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Mps:
               DataPath = theEnvironment.Disk( 6 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 8 );
               ImagesPath = "";
               break;
            // Qst gets an executable slot but an empty DataPath, and AgencyPath copies that empty
            // value. So from Inv, Qst is reported not installed even if slot 12 holds a path.
            case ZalveroSystems.Qst:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 12 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Fms:
               DataPath = theEnvironment.Disk( 7 );
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            // The running Inv reads slots 1 and 2 for data and executable, uses the data folder as
            // its agency folder, and reads slot 9 for images.
            case ZalveroSystems.Inv:
               DataPath = theEnvironment.Disk( 1 );
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 2 );
               ImagesPath = theEnvironment.Disk( 9 );
               break;
            case ZalveroSystems.Ems:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Ams:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Jms:
               DataPath = theEnvironment.Disk( 19 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 21 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Civ:
               DataPath = theEnvironment.Disk( 20 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 22 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rep:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
         }
      }
      /// <summary>
      /// Slot layout used while Ems is running. Rms here reads slots 19 and 20, which in the Rms
      /// and Jms layouts hold Jms folders. This shows that slot numbers cannot be compared across
      /// loaders.
      /// </summary>
      private void LoadPathsFromEmsDiskDat( QuasaLin theEnvironment ) {
         switch (m_system) {
            case ZalveroSystems.Cmn:
               DataPath = theEnvironment.Disk( 15 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 16 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rms:
               DataPath = theEnvironment.Disk( 19 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 20 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Mps:
               DataPath = theEnvironment.Disk( 4 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 5 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Qst:
               DataPath = theEnvironment.Disk( 6 );
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 12 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Fms:
               DataPath = theEnvironment.Disk( 7 );
               AgencyPath = theEnvironment.Disk( 13 );
               ExecutablePath = theEnvironment.Disk( 8 );
               ImagesPath = theEnvironment.Disk( 9 );
               break;
            case ZalveroSystems.Inv:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            // The running Ems reads its own data and executable from slots 1 and 2 but keeps slot
            // 23 for its agency folder. Slot 23 is also the Ems agency slot in the Mps and Fms
            // layouts.
            case ZalveroSystems.Ems:
               DataPath = theEnvironment.Disk( 1 );
               AgencyPath = theEnvironment.Disk( 23 );
               ExecutablePath = theEnvironment.Disk( 2 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Ams:
               DataPath = theEnvironment.Disk( 14 );
               AgencyPath = DataPath;
               if ( DataPath == theEnvironment.Disk( 1 ) ) {
                  ExecutablePath = theEnvironment.Disk( 2 );	// to be able to display report images
               } else {
                  ExecutablePath = "";
               }
               ImagesPath = "";
               break;
            case ZalveroSystems.Jms:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Civ:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Rep:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
         }
      }
      /// <summary>
      /// Slot layout used while Ams is running. Only Cmn, Qst and Ams read slots; every other
      /// requested module gets four empty strings and so is reported not installed.
      /// </summary>
      private void LoadPathsFromAmsDiskDat( QuasaLin theEnvironment ) {
         switch (m_system) {
            case ZalveroSystems.Cmn:
               DataPath = theEnvironment.Disk( 15 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 16 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rms:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Mps:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Qst:
               DataPath = theEnvironment.Disk( 6 );
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 12 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Fms:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Inv:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Ems:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            // The running Ams has no slot-14 test here, because its own data folder is slot 1
            // directly. Agency again mirrors data.
            case ZalveroSystems.Ams:
               DataPath = theEnvironment.Disk( 1 );
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 2 );
               ImagesPath = theEnvironment.Disk( 9 );
               break;
            case ZalveroSystems.Jms:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Civ:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Rep:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
         }
      }
      /// <summary>
      /// Slot layout used while Jms is running. It matches the Civ layout case for case except for
      /// the running module's own case, which reads slots 1 and 2.
      /// </summary>
      private void LoadPathsFromJmsDiskDat( QuasaLin theEnvironment ) {
         switch (m_system) {
            case ZalveroSystems.Cmn:
               DataPath = theEnvironment.Disk( 15 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 16 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rms:
               DataPath = theEnvironment.Disk( 4 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 5 );
               ImagesPath = theEnvironment.Disk( 9 );
               break;
            case ZalveroSystems.Mps:
               DataPath = theEnvironment.Disk( 8 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 13 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Qst:
               DataPath = theEnvironment.Disk( 6 );
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 12 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Fms:
               DataPath = theEnvironment.Disk( 7 );
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = theEnvironment.Disk( 11 );
               break;
            case ZalveroSystems.Inv:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Ems:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            // Unlike the Rms, Mps, Fms and Ems layouts, Ams gets no executable path here, so it is
            // always reported not installed while Jms is running.
            case ZalveroSystems.Ams:
               DataPath = theEnvironment.Disk( 14 );
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Jms:
               DataPath = theEnvironment.Disk( 1 );
               AgencyPath = theEnvironment.Disk( 20 );
               ExecutablePath = theEnvironment.Disk( 2 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Civ:
               DataPath = theEnvironment.Disk( 17 );
               AgencyPath = theEnvironment.Disk( 18 );
               ExecutablePath = theEnvironment.Disk( 22 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rep:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
         }
      }
      /// <summary>
      /// Slot layout used while Civ is running. Jms reads slots 19, 20 and 21, the same slots the
      /// Rms layout uses for Jms.
      /// </summary>
      private void LoadPathsFromCivDiskDat( QuasaLin theEnvironment ) {
         switch (m_system) {
            case ZalveroSystems.Cmn:
               DataPath = theEnvironment.Disk( 15 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 16 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rms:
               DataPath = theEnvironment.Disk( 4 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 5 );
               ImagesPath = theEnvironment.Disk( 9 );
               break;
            case ZalveroSystems.Mps:
               DataPath = theEnvironment.Disk( 8 );
               AgencyPath = theEnvironment.Disk( 10 );
               ExecutablePath = theEnvironment.Disk( 13 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Qst:
               DataPath = theEnvironment.Disk( 6 );
               AgencyPath = DataPath;
               ExecutablePath = theEnvironment.Disk( 12 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Fms:
               DataPath = theEnvironment.Disk( 7 );
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = theEnvironment.Disk( 11 );
               break;
            case ZalveroSystems.Inv:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Ems:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            // As in the Jms layout, Ams keeps a data folder but an empty ExecutablePath, so
            // Installed is false for it.
            case ZalveroSystems.Ams:
               DataPath = theEnvironment.Disk( 14 );
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Jms:
               DataPath = theEnvironment.Disk( 19 );
               AgencyPath = theEnvironment.Disk( 20 );
               ExecutablePath = theEnvironment.Disk( 21 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Civ:
               DataPath = theEnvironment.Disk( 1 );
               AgencyPath = theEnvironment.Disk( 18 );
               ExecutablePath = theEnvironment.Disk( 2 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rep:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
         }
      }
      /// <summary>
      /// Slot layout used while Rep is running. Only Cmn and Rep read slots; every other requested
      /// module is reported not installed.
      /// </summary>
      private void LoadPathsFromRepDiskDat( QuasaLin theEnvironment ) {
         switch (m_system) {
            case ZalveroSystems.Cmn:
               DataPath = theEnvironment.Disk( 15 );
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 16 );
               ImagesPath = "";
               break;
            case ZalveroSystems.Rms:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Mps:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Qst:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Fms:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Inv:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Ems:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Ams:
               DataPath = "";
               AgencyPath = DataPath;
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Jms:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            case ZalveroSystems.Civ:
               DataPath = "";
               AgencyPath = "";
               ExecutablePath = "";
               ImagesPath = "";
               break;
            // Rep is given paths only in this loader, so Rep is reported installed only while Rep
            // itself is running and slots 1 and 2 both hold text.
            case ZalveroSystems.Rep:
               DataPath = theEnvironment.Disk( 1 ); 
               AgencyPath = "";
               ExecutablePath = theEnvironment.Disk( 2 );
               ImagesPath = "";
               break;
         }
      }
      #endregion
   }
}
