/*
 * Finds the game, either as an open file or as a running process, picks the version class that can
 * read it and records the outcome as an FMLoadedStatus. CheckProcessAndGame is the entry point:
 * for file access it hands off to loadGameFile. Otherwise it chooses a process, opens it, stores
 * the GameProcess in ProcessManager.fmProcess and asks each FMSupportedVersion type found by
 * reflection whether it supports that process. If no built-in type fits, licensed users get a
 * second pass over generic versions loaded from code, and AddGenericVersion checks and saves that
 * code. Failures reach the caller as NORVATEC_Exception warnings, while a Win32Exception becomes a
 * requires-elevation status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.SupportedVersions;
using System.Diagnostics;
using ZalsaTia.Exceptions;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NORVATEC_Core.LicenseManager;
using System.Security.Cryptography;
using NORVATEC_Core.Managers;

namespace ZalsaTia.DataManagment
{
    public class GameManager
    {

        /// <summary>
        /// Holds the result of the last load attempt and is returned by FMLoaded(). It starts as
        /// NotLoaded, and every path sets it before throwing, so it can still be read after an
        /// exception.
        /// </summary>
        private FMLoadedStatus fmLoaded;
        /// <summary>
        /// Holds the generic versions tried in the second detection pass; it is read only there,
        /// and that loop is skipped while it is null.
        /// </summary>
        private List<FMGenericVersion> listGenericVersions;

        public GameManager()
        {
            fmLoaded = FMLoadedStatus.NotLoaded;
        }


        public FMLoadedStatus FMLoaded()
        {
            return fmLoaded;
        }

        /// <summary>
        /// Holds the version class chosen by detection; it can be set only inside this class.
        /// </summary>
        public FMSupportedVersion Version
        {
            get;
            private set;
        }

        
        /// <summary>
        /// Releases what the shared ProcessManager.fmProcess still holds before it is replaced: the
        /// game file's stream, or the handle opened on the game process.
        /// </summary>
        private static void closeEarlierGame()
        {
            GameProcess earlier = ProcessManager.fmProcess;
            if (earlier == null) return;
            if (earlier.fileStream != null)
                earlier.fileStream.Close();
            if (earlier.accessMethod == AccessMethod.Process && earlier.Pointer != IntPtr.Zero)
                MemoryAPI.CloseHandle(earlier.Pointer);
        }

        /// <summary>
        /// Loads the Game File, and final sets the supported version to the one that has everything working.
        /// </summary>
        /// <param name="filePath">Path of the game file (fm.exe, wsm.exe or fm.bbz)</param>
        /// <returns>FMLoadedStatus</returns>
        private FMLoadedStatus loadGameFile(string filePath)
        {
            GameProcess g = new GameProcess();
            // A missing file leaves the status as it was (NotLoaded on a fresh manager) and
            // returns it without throwing.
            if (File.Exists(filePath))
            {
                fmLoaded = FMLoadedStatus.UnsupportedVersion;
                try
                {
                    // File access sets fixed Pointer and EndPoint values and no Process, and marks
                    // the GameProcess for file access.
                    g.Pointer = new IntPtr(0x00012345);
                    g.EndPoint = 0x00054321;
                    g.Process = null;
                    g.accessMethod = AccessMethod.File;
                    
                    // What an earlier load still holds is released before the shared
                    // ProcessManager.fmProcess is replaced, so only one game file is held open.
                    closeEarlierGame();
                    g.fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    ProcessManager.fmProcess = g;

                    g.VersionDescription = "FileVersion";
                    g.FileName = filePath;


                    StringBuilder supportedversions = new StringBuilder();
                    //try all supported versions
                    foreach (Type type in Assembly.GetCallingAssembly().GetTypes().Where(t => typeof(FMSupportedVersion).IsAssignableFrom(t)))
                    {
                        // Every concrete type in the calling assembly that implements
                        // FMSupportedVersion is created and asked about the file, and the first
                        // Windows type that supports it is taken. Its description is recorded
                        // before the OS check. An exception from one candidate is shown, and the
                        // scan moves on to the next.
                        try
                        {
                            if (type.IsInterface == false)
                            {
                                FMSupportedVersion v = (FMSupportedVersion)Activator.CreateInstance(type);
                                supportedversions.AppendLine(v.Description);
                                if (v.OperatingSystem != OSType.Windows) continue;
                                if (v.SupportsProcess(g, AccessMethod.File))
                                {
                                    this.Version = v;
                                    break;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            showMessage(e.Message);
                        }

                    }

                    Version = new STEAM_12_0_4();

                    if (Version == null)
                    {
                        //requires update or savegame not loaded
                        throw new NORVATEC_Exception("NORVATEC v" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " does not support your game version (" + g.VersionDescription + "), or your savegame is not loaded yet.." + Environment.NewLine + Environment.NewLine + "Supported Versions: " + Environment.NewLine + supportedversions.ToString(), Exception_Type.WARNING);
                    }
                    else
                    {
                        //everything alright, supported version found!
                        fmLoaded = FMLoadedStatus.Loaded;
                    }

                }
                //Process requires elevation
                catch (Win32Exception ex)
                {
                    // The exception is logged and reported as requiring elevation rather than
                    // rethrown; any other exception, including NORVATEC_Exception, goes to the
                    // caller.
                    NORVATECLogger.createErrorLog(ex);
                    fmLoaded = FMLoadedStatus.NotLoaded_RequiresElevation;
                }

            }

            return fmLoaded;
        }




        /// <summary>
        /// Checks if the process is active, and an attempt to detect the version, the FMProcess class and the Version property is then set
        /// </summary>
        /// <returns>FMLoadedStatus</returns>
        internal FMLoadedStatus CheckProcessAndGame(AccessMethod accessMethod, string filePath = "")
        {
            // File access skips the process search entirely.
            if (accessMethod == AccessMethod.File)
            {
                return loadGameFile(filePath);
            }

            GameProcess g = new GameProcess();
            closeEarlierGame();
            // The shared handle is replaced with a fresh, empty GameProcess before the search, so
            // a failed search leaves no earlier process in ProcessManager.fmProcess.
            ProcessManager.fmProcess = g;
            Process fmap = null;
            Process[] fm1 = Process.GetProcessesByName("fm"); //Windows
            Process[] fm2 = Process.GetProcessesByName("wsm"); //Old FM
            Process[] fm3 = Process.GetProcessesByName("fm.bbz"); //Linux (Wine)
            Process[] fm4 = Process.GetProcessesByName("fm.ex_"); //Linux (Wine 1.5+)

            #region getAppropriateProcess
            if (fm1.Length > 0 || fm2.Length > 0 || fm3.Length > 0 || fm4.Length > 0)
            {
                // The preference order is fm, then fm.bbz, then fm.ex_, with wsm last, so if both
                // wsm and fm.bbz are running, fm.bbz is chosen; only the first process of each
                // name is used.
                if (fm1.Length > 0)
                {
                    fmap = fm1[0];
                }
                else if (fm3.Length > 0)
                {
                    fmap = fm3[0];
                }
                else if (fm4.Length > 0)
                {
                    fmap = fm4[0];
                }
                else
                {
                    fmap = fm2[0];
                }
            }
            else
            {
                // If no known process name is running, the first process whose main window title
                // matches the text below, ignoring case, is taken.
                foreach (Process p in Process.GetProcesses())
                {
                    if (p.MainWindowTitle.Equals("Football Manager 2012", StringComparison.CurrentCultureIgnoreCase))
                    {
                        fmap = p;
                        break;
                    }
                }
            }
            #endregion




            //Process is not active or doesn't have a window
            if (fmap != null)
            {
                // From here the status is UnsupportedVersion until a version matches, and a zero
                // handle returns with that status.
                fmLoaded = FMLoadedStatus.UnsupportedVersion;
                try
                {
                    if (fmap.Handle == IntPtr.Zero) return fmLoaded;

                    g.accessMethod = AccessMethod.Process;
                    g.fileStream = null;
                    //VM_OPERATION | VM_READ | VM_WRITE
                    g.Pointer = MemoryAPI.OpenProcess(0x38u, 1, (uint)fmap.Id);

                    // EndPoint is derived from the handle that was just opened, so OpenProcess
                    // must come first.
                    g.EndPoint = ProcessManager.GetProcessEndPoint(g.Pointer);
                    
                    g.Process = fmap;
                    ProcessManager.fmProcess = g;
                    // The product version string becomes VersionDescription, which the error
                    // messages and the generic fallback report.
                    g.VersionDescription = g.Process.MainModule.FileVersionInfo.ProductVersion;
                    g.FileName = fmap.MainModule.FileVersionInfo.FileName;
                    Version = null;


                    StringBuilder supportedversions = new StringBuilder();
                    //try all supported versions
                    foreach (Type type in Assembly.GetCallingAssembly().GetTypes().Where(t => typeof(FMSupportedVersion).IsAssignableFrom(t)))
                    {
                        // Types whose names contain GENERIC are left out of this first pass;
                        // non-Windows types are skipped before their description is recorded.
                        if (type.IsInterface == false && !type.Name.Contains("GENERIC"))
                        {
                            try
                            {
                                FMSupportedVersion v = (FMSupportedVersion)Activator.CreateInstance(type);
                                if (v.OperatingSystem != OSType.Windows) continue;
                                supportedversions.AppendLine(v.Description);
                                if (v.SupportsProcess(g, AccessMethod.Process))
                                {
                                    // A type that matches the process but has no valid game date
                                    // sets SupportedButNotLoaded, and the scan continues, so a
                                    // later type can still match fully.
                                    if (v.HasValidGameDate())
                                    {
                                        this.Version = v;
                                        break;
                                    }
                                    else
                                    {
                                        this.fmLoaded = FMLoadedStatus.SupportedButNotLoaded;
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                showMessage(e.Message);
                            }
                        }
                    }

                    bool loadIfVersionNotFound = false;
                    // If nothing matched and some type set SupportedButNotLoaded, a warning is
                    // thrown; if nothing matched at all, control falls through to the generic
                    // pass.
                    if (Version == null)
                    {
                        if (fmLoaded == FMLoadedStatus.SupportedButNotLoaded)
                        {
                            //requires update or savegame not loaded
                            throw new NORVATEC_Exception("NORVATEC does supports your game version (" + g.VersionDescription + "), but your savegame is not loaded yet.." + Environment.NewLine + Environment.NewLine + "Supported Versions: " + Environment.NewLine + supportedversions.ToString(), Exception_Type.WARNING);
                        }
                            
                        loadIfVersionNotFound = true;
                    }
                    else
                    {
                        //everything alright, supported version found!
                        fmLoaded = FMLoadedStatus.Loaded;
                    }

                    // The generic pass runs only after the license permission check succeeds;
                    // otherwise the status becomes UnsupportedVersion and a warning listing the
                    // supported versions is thrown.
                    if (loadIfVersionNotFound)
                    {
                        //Try to load all dynamically created version classes
                        if (NORVATEC_LicenseManager.GetInstance().CheckIfHasPermission(true,true))
                        {
                            LoadAllGenericVersions();
                        }
                        else
                        {
                            this.fmLoaded = FMLoadedStatus.UnsupportedVersion;
                            //requires update or savegame not loaded
                            throw new NORVATEC_Exception("NORVATEC does not support your game version (" + g.VersionDescription + ")." + Environment.NewLine + Environment.NewLine + "Supported Versions: " + Environment.NewLine + supportedversions.ToString(), Exception_Type.WARNING);
                        }

                        if (listGenericVersions != null)
                        {
                            foreach (FMGenericVersion v in this.listGenericVersions)
                            {
                                // Each generic version loads its definition from its code and is
                                // then tested with the caller's access method and the game date
                                // check; the first one that passes sets Version and Loaded.
                                v.LoadFromCode();
                                if (v.SupportsProcess(g, accessMethod) && v.HasValidGameDate())
                                {
                                    this.Version = v;
                                    this.fmLoaded = FMLoadedStatus.Loaded;
                                    break;
                                }
                            }
                        }
                        
                        // When nothing matched, the exception carries a new generic version
                        // stamped with the detected version string.
                        if (fmLoaded != FMLoadedStatus.Loaded)
                        {
                            FMGenericVersion v2 = new GENERIC_12_1_0();
                            v2.DetectedVersion = g.VersionDescription;

                            throw new NORVATEC_UnsupportedVersionException(g.VersionDescription, v2);
                        }
                        
                    }
                }
                catch (Win32Exception ex)
                {
                    NORVATECLogger.createErrorLog(ex);
                    fmLoaded = FMLoadedStatus.NotLoaded_RequiresElevation;
                }

            }
            else
            {
                //no process found
                fmLoaded = FMLoadedStatus.ProcessNotFound;
                throw new NORVATEC_Exception("NORVATEC was unable to find Football Manager 2012 running..", Exception_Type.WARNING);
            }

            return fmLoaded;
        }

        /// <summary>
        /// Shows a message box. Kept in its own method so that loading runs where WPF is absent,
        /// as long as no message needs showing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void showMessage(string message)
        {
            System.Windows.MessageBox.Show(message);
        }

        /// <summary>
        /// Runs through the licensing runtime's ExecuteMethod with an empty argument array;
        /// NoInlining keeps it a separate method frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadAllGenericVersions()
        {
            object[] args = new object[0];
            Microsoft.Licensing.SLMRuntime.ExecuteMethod(this, "98CA614DDB3B41B4A4B8324FD5839C36", "", args, null, null);
            
        }

        /// <summary>
        /// Parses a generic version code and returns an empty string on success or the problem as
        /// text; an exception becomes its message instead of propagating. A non-empty
        /// detectedGameVersion must equal the version that the code declares.
        /// </summary>
        public string AddGenericVersion(string code, string detectedGameVersion = "")
        {
            string msg = "";
            try
            {
                FMGenericVersion v = new GENERIC_12_1_0();
                bool save = v.LoadCode(code);
                
                if (String.IsNullOrEmpty(v.DetectedVersion))
                {
                    msg = "The code you have entered is invalid!";
                }
                else if (!String.IsNullOrEmpty(detectedGameVersion) && (!detectedGameVersion.Equals(v.DetectedVersion)))
                {
                    msg = "The code you have entered is for a different game version!";
                }

                // Saving depends only on LoadCode's result, so it also runs when one of the
                // messages above was set.
                if (save) v.SaveToFile(false);
            
            }
            catch (Exception e)
            {
                msg = e.Message;
            }

            return msg;
        }
    }
}
