/*
 * Finds the running game or opens a saved game file, then picks the first version class that
 * recognises it. The result is recorded as a load status and in the shared
 * ProcessManager.fmProcess. CheckProcessAndGame is the entry point, and for file access it hands
 * off to loadGameFile. Both paths close the previous file stream and install a new GameProcess.
 * They then create each concrete FMSupportedVersion type in the calling assembly with its
 * parameterless constructor and stop at the first whose SupportsProcess returns true.
 * FMObjectsMemoryAddresses holds the addresses and type values that a version supplies for reading
 * game objects.
 */
using ZalsaTia.Attributes;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using NORVATEC_Core.Managers;
using ZalsaTia.ProcessFunctions;
using System.Windows;
using ZalsaTia.Exceptions;

namespace ZalsaTia.DataManagment
{
    public class GameManager
    {
        /// <summary>
        /// Starts as NotLoaded and is overwritten by CheckProcessAndGame. loadGameFile leaves it
        /// unchanged when the file does not exist, so the earlier status is returned in that case.
        /// </summary>
        private FMLoadedStatus fmLoaded;

        public GameManager()
        {
            fmLoaded = FMLoadedStatus.NotLoaded;
        }

        public FMLoadedStatus FMLoaded()
        {
            return this.fmLoaded;
        }

        /// <summary>
        /// Cleared to null before each scan and set only when a version accepts the process or
        /// file, so after a failed scan it is null.
        /// </summary>
        public FMSupportedVersion Version
        {
            get;
            private set;
        }

        /// <summary>
        /// When no version matches, the NORVATEC_Exception thrown below leaves this method with
        /// fmLoaded at UnsupportedVersion. Only Win32Exception is caught here, and it becomes
        /// NotLoaded_RequiresElevation.
        /// </summary>
        private FMLoadedStatus loadGameFile(string filePath)
        {
            GameProcess process = new GameProcess();
            if (System.IO.File.Exists(filePath))
            {
                fmLoaded = FMLoadedStatus.UnsupportedVersion;
                try
                {
                    process.Pointer = new IntPtr(0x00012345); //this value will fail if anything goes wrong, because when using the file version it will always return the same pointer address
                    process.EndPoint = 0x00054321; //so we always know if it failed or not.
                    process.Process = null;
                    process.accessMethod = AccessMethod.File;

                    // The old stream is closed before fmProcess is replaced, because after the
                    // replacement it can no longer be reached through ProcessManager.
                    if (ProcessManager.fmProcess != null && ProcessManager.fmProcess.fileStream != null)
                    {
                        ProcessManager.fmProcess.fileStream.Close();
                    }

                    process.fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    ProcessManager.fmProcess = process;
                    process.VersionDescription = "FileVersion";
                    process.FileName = filePath;
                    this.Version = null;
                    System.Text.StringBuilder strb = new StringBuilder();

                    // The scan stops at the first accepting type in GetTypes order, so if two
                    // versions accept the same input, the one met first wins.
                    var types = from t in Assembly.GetCallingAssembly().GetTypes()
                                where typeof(FMSupportedVersion).IsAssignableFrom(t)
                                select t;
                    foreach (Type item in types)
                    {
                        if (!item.IsInterface)
                        {
                            try
                            {
                                FMSupportedVersion scanner = (FMSupportedVersion)Activator.CreateInstance(item);
                                // Each description is added before its test, so on failure the
                                // message lists every version that was built and tried.
                                strb.AppendLine(scanner.Description);
                                if (scanner.SupportsProcess(process, AccessMethod.File))
                                {
                                    this.Version = scanner;
                                    break;
                                }
                            }
                            catch (Exception e)
                            {
                                // A version whose construction or check throws is reported in a
                                // message box and skipped, and the scan goes on with the next
                                // type.
                                MessageBox.Show(e.Message);
                            }
                        }
                    }


                    if (Version == null)
                    {
                        throw new NORVATEC_Exception("NORVATEC v" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " does not support your game version (" + process.VersionDescription + "), or your savegame is not loaded yet.."
                            + Environment.NewLine + Environment.NewLine + "Supported Versions: " + Environment.NewLine + strb.ToString(), Exceptions.Exception_Type.WARNING);
                    }
                    fmLoaded = FMLoadedStatus.Loaded;
                }
                catch (System.ComponentModel.Win32Exception w)
                {
                    NORVATECLogger.createErrorLog(w);
                    fmLoaded = FMLoadedStatus.NotLoaded_RequiresElevation;
                }
            }

            return fmLoaded;
        }

        /// <summary>
        /// For Process access, filePath is ignored. The old handle is released only when the
        /// previous session used Process access with a non-zero pointer, so the fixed pointer of a
        /// file session never reaches CloseHandle.
        /// </summary>
        public FMLoadedStatus CheckProcessAndGame(AccessMethod accessMethod, string filePath = "")
        {
            if (accessMethod == AccessMethod.File)
            {
                return loadGameFile(filePath);
            }
            else
            {
                GameProcess process = new GameProcess();
                if (ProcessManager.fmProcess != null && ProcessManager.fmProcess.fileStream != null)
                {
                    ProcessManager.fmProcess.fileStream.Close();
                }
                if (ProcessManager.fmProcess != null && ProcessManager.fmProcess.accessMethod == AccessMethod.Process && ProcessManager.fmProcess.Pointer != IntPtr.Zero)
                {
                    MemoryAPI.CloseHandle(ProcessManager.fmProcess.Pointer);
                }
                ProcessManager.fmProcess = process;

                // Names are tried in the order fm, fm.bbz, fm.ex_, then wsm, and the first process
                // of the first non-empty name is used. Only when none of them runs are all
                // processes searched for a fixed main window title.
                Process[] fmps = Process.GetProcessesByName("fm");
                Process[] wfmps = Process.GetProcessesByName("wsm");
                Process[] fm_bbz = Process.GetProcessesByName("fm.bbz");
                Process[] fm_exe = Process.GetProcessesByName("fm.ex_");
                Process searchProcess = null;

                if (fmps.Length > 0 || wfmps.Length > 0 || fm_bbz.Length > 0 || fm_exe.Length > 0) //its running
                {
                    if (fmps.Length > 0)
                    {
                        searchProcess = fmps[0];
                    }
                    else if (fm_bbz.Length > 0)
                    {
                        searchProcess = fm_bbz[0];
                    }
                    else if (fm_exe.Length > 0)
                    {
                        searchProcess = fm_exe[0];
                    }
                    else searchProcess = wfmps[0];
                }
                else
                {
                    foreach (Process proc in Process.GetProcesses())
                    {
                        if (proc.MainWindowTitle.Equals("Football Manager 2011", StringComparison.CurrentCultureIgnoreCase))
                        {
                            searchProcess = proc;
                            break;
                        }
                    }
                }

                if (searchProcess != null) //its running
                {
                    fmLoaded = FMLoadedStatus.UnsupportedVersion;
                    try
                    {
                        // A zero handle returns early with fmLoaded still at UnsupportedVersion
                        // and Version unchanged.
                        if (searchProcess.Handle == IntPtr.Zero)
                        {
                            return fmLoaded;
                        }

                        process.accessMethod = AccessMethod.Process;
                        process.fileStream = null;
                        // EndPoint is computed from the handle just opened, so OpenProcess must
                        // come first.
                        process.Pointer = MemoryAPI.OpenProcess(0x38, 1, (uint)searchProcess.Id);
                        process.EndPoint = ProcessManager.GetProcessEndPoint(process.Pointer);
                        process.Process = searchProcess;

                        ProcessManager.fmProcess = process;
                        // This product version string is what the unsupported-version message
                        // shows.
                        process.VersionDescription = process.Process.MainModule.FileVersionInfo.ProductVersion;
                        process.FileName = searchProcess.MainModule.FileVersionInfo.FileName;
                        this.Version = null;


                        System.Text.StringBuilder strb = new StringBuilder();

                        var types = from t in Assembly.GetCallingAssembly().GetTypes()
                                    where typeof(FMSupportedVersion).IsAssignableFrom(t)
                                    select t;
                        foreach (Type item in types)
                        {
                            if (!item.IsInterface)
                            {
                                try
                                {
                                    FMSupportedVersion scanner = (FMSupportedVersion)Activator.CreateInstance(item);
                                    // Unlike the file path, versions for other operating systems
                                    // are skipped here and left out of the supported list.
                                    if (scanner.OperatingSystem != OS.Windows)
                                        continue;
                                    strb.AppendLine(scanner.Description);
                                    if (scanner.SupportsProcess(process, AccessMethod.Process))
                                    {
                                        this.Version = scanner;
                                        break;
                                    }
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message);
                                }
                            }
                        }


                        if (Version == null)
                        {
                            throw new NORVATEC_Exception("NORVATEC v" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " does not support your game version (" + process.VersionDescription + "), or your savegame is not loaded yet.."
                                + Environment.NewLine + Environment.NewLine + "Supported Versions: " + Environment.NewLine + strb.ToString(), Exceptions.Exception_Type.WARNING);
                        }
                        fmLoaded = FMLoadedStatus.Loaded;
                    }
                    catch (System.ComponentModel.Win32Exception w)
                    {
                        NORVATECLogger.createErrorLog(w);
                        fmLoaded = FMLoadedStatus.NotLoaded_RequiresElevation;
                    }
                }
                else
                {
                    fmLoaded = FMLoadedStatus.ProcessNotFound;
                    // ProcessNotFound is stored before the throw, so FMLoaded() reports it
                    // although this call returns nothing.
                    throw new NORVATEC_Exception("NORVATEC was unable to find Football Manager 2011 running..", Exceptions.Exception_Type.WARNING);
                }
            }
            return fmLoaded;
        }



    }

    /// <summary>
    /// Base class for games objects.
    /// </summary>
    public abstract class FMObjectsMemoryAddresses
    {

        /// <summary>
        /// These six start at an address of -1, and the others below start null. ObjectManager's
        /// readers skip addresses of zero or below, and it checks -1 for Training and Agreement, so
        /// a version that leaves these unset gets no data for them.
        /// </summary>
        public MemoryAddressAttribute Weather = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute MediaSource = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute Injury = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute LocalRegion = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute Training = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute Agreement = new MemoryAddressAttribute(-1);

        /// <summary>
        /// -1 marks a version without an official type, and ObjectManager then skips that branch
        /// instead of matching an entry whose type word is -1.
        /// </summary>
        public int OfficialValue = -1;

        public MemoryAddressAttribute Awards;
        public MemoryAddressAttribute Competitions;
        public MemoryAddressAttribute City;
        public MemoryAddressAttribute Club;
        public MemoryAddressAttribute Continent;
        public MemoryAddressAttribute Country;
        public MemoryAddressAttribute Stadium;
        public MemoryAddressAttribute Team;
        public MemoryAddressAttribute Coach;
        public MemoryAddressAttribute Player;
        public MemoryAddressAttribute Staff;
        public MemoryAddressAttribute Persons;
        public MemoryAddressAttribute CurrentDateTime;
        public MemoryAddressAttribute ActiveObject;
        public MemoryAddressAttribute ClubsDebt;
        public MemoryAddressAttribute TransfersInfo;
        public MemoryAddressAttribute TransfersDate;
        public MemoryAddressAttribute RetireDates;
        public MemoryAddressAttribute Language;
        public MemoryAddressAttribute LanguagesSpoken;

        /// <summary>
        /// Each of these is compared with the first 4 bytes of a person entry to choose its class.
        /// Unlike OfficialValue, they start at 0.
        /// </summary>
        public int AgentValue;
        public int PlayerValue;
        public int StaffValue;
        public int PlayerStaffValue;
        public int RightFinancesValue;
        public int GamerValue;
        public int SaveGameOffset;

    }
}
