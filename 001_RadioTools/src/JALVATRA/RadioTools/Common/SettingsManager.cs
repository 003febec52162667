/*
 * Works out where the program keeps its settings, backups and device data: fixed folder names
 * under the entry assembly's directory, or under the current directory when there is no entry
 * assembly. The static constructor fixes these paths once. Each Get...FileName method just
 * combines SettingsPath with a constant file name and does not check that the file exists.
 * UpgradeFolderIfNeeded moves known settings files left in the root folder into the settings
 * folder and makes sure that folder exists, so it should run before settings files are read from
 * their new place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace JALVATRA.RadioTools.Common
{
    public static class SettingsManager
    {
        /// <summary>
        /// Files that UpgradeFolderIfNeeded moves out of the root. DeviceSetup, SnmpWalkConfig and
        /// SnmpMIBConfig are not listed, so copies of those in the root are never moved.
        /// </summary>
        private static List<string> FilenameList;

        public const string SettingsDirectoryName = "settings";
        public const string RadioBackupDirectoryName = "backups";
        public const string DeviceDataDirectoryName = "deviceData";

        /// <summary>
        /// All four paths are set once in the static constructor. Only SettingsPath is ever created
        /// here, by UpgradeFolderIfNeeded.
        /// </summary>
        public static readonly string RootPath;
        public static readonly string SettingsPath;
        public static readonly string RadioBackupsPath;
        public static readonly string DeviceDataPath;

        public static class Filenames
        {
            public const string License = "lic.ini";
            public const string Settings = "ra-defaults.ini";
            public const string DeviceList = "ra-devicelist.txt";
            public const string DeviceSetup = "deviceSetup.json";
            public const string CustomizationList = "ra-devcust.txt";
            public const string SystemReports = "sys-reports.json";
            public const string UserReports = "ra-reports.json";
            public const string ModbusToolConfig = "RAmbpp.cfg";
            public const string RoverConfig = "RArover.cfg";
            public const string SnmpWalkConfig = "SnmpWalk.cfg";
            public const string IPerfConfig = "RAiperf.cfg";
            public const string SnmpMIBConfig = "SnmpMIBs.cfg";
        }

        static SettingsManager()
        {
            Assembly thisAssembly = Assembly.GetEntryAssembly();
            // GetEntryAssembly returns null when the process was not started from a managed
            // executable, so the current directory is used as the root instead.
            RootPath = thisAssembly != null ? Path.GetDirectoryName(thisAssembly.Location) : Environment.CurrentDirectory;


            SettingsPath = Path.Combine(RootPath, SettingsDirectoryName);
            RadioBackupsPath = Path.Combine(RootPath, RadioBackupDirectoryName);
            DeviceDataPath = Path.Combine(RootPath, DeviceDataDirectoryName);

            FilenameList = new List<string>
                           {
                              Filenames.License,
                              Filenames.Settings,
                              Filenames.DeviceList,
                              Filenames.CustomizationList,
                              Filenames.SystemReports,
                              Filenames.UserReports,
                              Filenames.ModbusToolConfig,
                              Filenames.RoverConfig,
                              Filenames.IPerfConfig
                           };
        }

        /// <summary>
        /// Like every getter below, this returns a path under SettingsPath whether or not the file
        /// exists.
        /// </summary>
        public static string GetLicenseFileName()
        {
            return GetFileName(Filenames.License);
        }

        public static string GetSettingsFileName()
        {
            return GetFileName(Filenames.Settings);
        }

        public static string GetDeviceListFileName()
        {
            return GetFileName(Filenames.DeviceList);
        }

        public static string GetDeviceSetupFileName()
        {
            return GetFileName(Filenames.DeviceSetup);
        }

        public static string GetCustomizationListFileName()
        {
            return GetFileName(Filenames.CustomizationList);
        }

        public static string GetSystemReportsFileName()
        {
            return GetFileName(Filenames.SystemReports);
        }

        public static string GetUserReportsFileName()
        {
            return GetFileName(Filenames.UserReports);
        }

        public static string GetModbusToolConfigFileName()
        {
            return GetFileName(Filenames.ModbusToolConfig);
        }

        public static string GetRoverToolConfigFileName()
        {
            return GetFileName(Filenames.RoverConfig);
        }

        public static string GetSnmpWalkToolConfigFileName()
        {
            return GetFileName(Filenames.SnmpWalkConfig);
        }

        public static string GetIPerfToolConfigFileName()
        {
            return GetFileName(Filenames.IPerfConfig);
        }

        public static string GetSnmpMIBConfigFileName()
        {
            return GetFileName(Filenames.SnmpMIBConfig);
        }

        /// <summary>
        /// Example: if the root holds ra-defaults.ini and lic.ini and the settings folder already
        /// holds lic.ini, the exception lists lic.ini and nothing is moved. If the settings folder
        /// holds only other files, both files move. If the folder is missing or empty, it is
        /// created and both files move.
        /// </summary>
        public static void UpgradeFolderIfNeeded()
        {
            // Check if any of the settings are present in the root directory
            var existingSettingsFiles = FilenameList.Where(fn => File.Exists(Path.Combine(RootPath, fn))).ToList();
            if (existingSettingsFiles.Count > 0)
            {
                
                bool settingsDirExists = Directory.Exists(SettingsPath);
                // An empty folder needs no per-file clash check; CreateDirectory on an existing
                // folder does nothing.
                bool settingsDirIsEmpty = settingsDirExists && !Directory.EnumerateFileSystemEntries(SettingsPath).Any();

                if (settingsDirExists && !settingsDirIsEmpty)
                {
                    var destinationExistingFiles = existingSettingsFiles.Where(fn => File.Exists(Path.Combine(SettingsPath, fn))).ToList();
                    if (destinationExistingFiles.Count > 0)
                    {
                        // Thrown before any move, so a clash leaves both folders untouched.
                        throw new Exception(String.Format("Settings exist in both Root and '{0}' directory. Look for the following files and compare them manually:\n\n{1}", 
                                                          SettingsDirectoryName,
                                                          String.Join("\n", destinationExistingFiles)));
                    }
                }
                else
                {
                    Directory.CreateDirectory(SettingsPath);
                }

                // If we got this far, there are none of the settings files in the settings directory and we can move them all.
                foreach (var i in existingSettingsFiles)
                {
                    // Files move one by one; if one File.Move throws, the files moved before it
                    // stay in the settings folder.
                    File.Move(Path.Combine(RootPath, i), Path.Combine(SettingsPath, i));
                }
            }
            else if (!Directory.Exists(SettingsPath))
            {
                // Nothing to move, so only the folder is created if missing.
                Directory.CreateDirectory(SettingsPath);
            }
        }

        /// <summary>
        /// Every getter goes through here, so all settings files resolve relative to SettingsPath.
        /// </summary>
        private static string GetFileName(string file)
        {
            return Path.Combine(SettingsPath, file);
        }
    }
}
