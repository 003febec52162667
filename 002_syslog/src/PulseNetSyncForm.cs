/*
 * Edits the PulseNET sync settings kept in DefaultSettings and pulls device records from a
 * PulseNET source into device storage. readWinSettings copies each stored setting into a control
 * and into a matching current* baseline field. The change handlers re-run checkSaveActive, which
 * compares the controls with those baselines. It enables btn_CancelPulseNet, whose click writes
 * the controls back to the ini file, only when something differs, and enables the sync button only
 * when nothing does. Syncing reads the saved settings, never the controls: the legacy path streams
 * a raw export through PulseNETClient, while the other path asks StingrayClient for a device
 * export with columns built from PNFiles. Both paths write pulse_net.csv and pass it to Import,
 * which replaces every stored device whose origin ends in "PulseNET".
 */
using JALVATRA.RadioTools.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Text.RegularExpressions;
using Telerik.WinControls.UI.Data;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using JALVATRA.RadioTools.Utilities;
using JALVATRA.RadioTools.Common.PulseNET;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.Storage;

public sealed partial class PulseNetSyncForm : RadForm
{
    /// <summary>
    /// The current* fields hold the values last loaded from or written to settings and are the
    /// baseline that checkSaveActive compares the controls against, so any code that writes
    /// settings must update them too or the buttons will report unsaved changes.
    /// </summary>
    private string currentIPAddress = string.Empty;
    private int currentPort;
    /// <summary>
    /// These initial 6 and 60 are replaced in readWinSettings before checkSaveActive can read them,
    /// because settingsLoaded stays false until that method finishes.
    /// </summary>
    private int currentSleepTime = 6;
    private bool currentUseGroups;
    private bool currentUseSSL;
    private bool currentUseEncoding;
    private int currentSNMPDefaultVersion;
    private int currentTimeoutSeconds;
    private bool currentSNMPUseHighest;
    private bool currentSNMPKeepVersion;
    private bool currentSleepByDefault;
    private int currentSleepDelay = 60;
    private bool currentUseLegacySync;
    private string currentSyncUsername = string.Empty;
    private string currentSyncPassword = string.Empty;
    private string currentSyncApiKey = string.Empty;
    private bool currentUseApiKey;
    /// <summary>
    /// Stays false while InitializeComponent and readWinSettings are still filling controls, so the
    /// change events they raise return early from checkSaveActive instead of comparing against
    /// half-loaded baselines or parsing empty drop-down text.
    /// </summary>
    private bool settingsLoaded;
    /// <summary>
    /// Saving changes only this object's PulseNet section before writing it out, and both sync
    /// paths take the address, port, credentials and flags from here, not from the controls.
    /// </summary>
    private DefaultSettings settings;

    /// <summary>
    /// Controls must exist before readWinSettings fills them; readWinSettings already ends with
    /// checkSaveActive, so the call after it runs the same check again.
    /// </summary>
    public PulseNetSyncForm()
    {
        InitializeComponent();
        readWinSettings();
        checkSaveActive();
    }

    #region PNFiles
    /// <summary>
    /// Ini-style text read by CreateColumnConfig after splitting on '\n': bracketed lines are
    /// section headers and are skipped, lines without '=' are skipped, and only the keys SD, Model
    /// and FW affect the result.
    /// </summary>
    private static readonly string PNFiles = "[Model]\nACC=PN-450 MD (E4003)\nBHM=PN-450 MD (E4004)\nBHMACC=PN-450 MD (E4005)\nCBC=PN-150 DR\nCHAR=PN-150 DR\nCOM=PN-150 DR\nDB=PN-100 DB\nDL=PN-50 DL\nDLT=PN-50 DLT\nENT=PN-10 MG\nLKT=PN-10 MG\nMBT=PN-10 MG\nMOB=PN-10 MG\nQT=PN-10 MG\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PN-150-XD-85P\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-112-85KPH\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85K\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-85KPH\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-CC\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-200-PXD\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-210-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-230-XD-85P\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-85K\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-CC\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-300-1K-PXD\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-310-XD-85P\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85K\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-410-85KPH\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85K\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-85KPH\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-CC\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-500-PXD\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-510-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-521-XD-85P\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-885K\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-601-8K-CC\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-603-8K-PXD\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85K\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\nSD=PNX-610-85KPH\n[Version]\n1.2.0.0";
    #endregion

    /// <summary>
    /// Retries the "devices" export until it returns text, blanking one column for each server
    /// error that names a missing column, then writes a '|'-separated file whose header lists every
    /// configured column name.
    /// </summary>
    private static void CreateSpecialExportFile(string ip, string username, string password, string code, bool userPin, string outputFile, List<DeviceEntry> columnConfig)
    {
        // These ServicePointManager settings apply to the whole process, not just this export:
        // certificates are accepted only when there is no SSL policy error, and only TLS 1.2 is
        // offered.
        ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        // The header names are captured once from ColumnName, which blanking never changes, so the
        // header keeps all columns even when some came back empty.
        List<string> columns = columnConfig.Select(x => x.ColumnName).ToList();

        string result = null;
        do
        {
            // Rebuilt on each pass because a column marked as missing now returns an empty
            // SelectedColumnValue, so the retry asks for an empty field in that position and the
            // field order stays the same.
            List<string> cols = columnConfig.Select(x => x.SelectedColumnValue).ToList();

            try
            {
                result = new StingrayClient(ip, username, password, code, userPin).RunExport("devices", cols);
            }
            catch (WebException e)
            {
                var resp = e.Response as HttpWebResponse;
                // Only an HTTP 500 response is treated as recoverable; timeouts, other status
                // codes and responses without a body are rethrown to the sync button handler.
                if (e.Status != WebExceptionStatus.ProtocolError || resp == null || resp.StatusCode != HttpStatusCode.InternalServerError) throw;

                string responseString = null;
                using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                {
                    responseString = reader.ReadToEnd();
                }
                // The lazy group stops at the first period, so for "…column with name: Serial."
                // the match ends at "Serial.".
                var myRegex = new Regex(@"Cannot perform operation because column with name:\s(.*?)\.");
                var match = myRegex.Match(responseString);
                if (!match.Success) throw;

                // match.Value is the whole matched sentence, not the group, so the Contains
                // fallback picks the first configured column whose name appears anywhere in that
                // sentence.
                var column = columnConfig.FirstOrDefault(x => x.ColumnName == match.Value) ?? columnConfig.FirstOrDefault(x => match.Value.Contains(x.ColumnName));
                // If no configured column matches the error, the exception is rethrown, which also
                // keeps the loop from repeating the same failing request.
                if (column == null) throw;

                // This text must equal DeviceEntry.NotPresent exactly, because SelectedColumnValue
                // returns an empty name only on that comparison.
                column.DeviceType = "Column is not present on the remote site.";
            }
        } while (result == null);


        // Path.Combine returns outputFile unchanged when it is already rooted, as it is for the
        // absolute path passed by syncSpecialPulseNetData.
        using (var fileStream = new FileStream(Path.Combine(Environment.CurrentDirectory, outputFile), FileMode.Create))
        {
            // AutoFlush makes each WriteLine reach fileStream before the using block closes it,
            // because the writer itself is never disposed or flushed.
            var streamWriter = new StreamWriter(fileStream)
            {
                AutoFlush = true
            };

            streamWriter.WriteLine(System.String.Join("|", columns));
            // Rows are split on "\r\n" only, and blank or whitespace rows are dropped, so a
            // trailing line break adds no empty row.
            foreach (var line in result.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                if (!System.String.IsNullOrWhiteSpace(line))
                {
                    var split = line.Split('|');
                    foreach (var column in columnConfig.Where(x => x.ExportDate))
                    {
                        // The index in columnConfig equals the field index in the row because cols
                        // was built from columnConfig in the same order.
                        var colIndex = columnConfig.IndexOf(column);
                        double epoch;
                        if (colIndex != -1 && double.TryParse(split[colIndex], out epoch))
                        {
                            // The field is parsed as a double and then cut to whole seconds, so
                            // "1700000000.9" becomes 1700000000 before conversion; a value that
                            // does not parse is written unchanged.
                            split[colIndex] = JALVATRA.RadioTools.Utilities.DateUtils.UnixDateToDateTime((long)epoch).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    streamWriter.WriteLine(System.String.Join("|", split));
                }
            }
        }
    }

    /// <summary>
    /// Groups SD, Model and FW values into DeviceEntry triples. An entry is emitted when a key
    /// repeats while a group is pending, or at the end of input. For example, Model=A, SD=x, FW=f,
    /// Model=B emits (x, A, f) when B arrives, then clears the version and firmware and starts a
    /// new group with model B.
    /// </summary>
    private static List<DeviceEntry> CreateColumnConfig(string[] iniFile)
    {
        string version = null;
        string model = null;
        string radioFirmware = null;

        List<DeviceEntry> result = new List<DeviceEntry>();

        for (int i = 0; i < iniFile.Length; i++)
        {
            string line = iniFile[i].Trim();
            if (!System.String.IsNullOrEmpty(line) && !line.StartsWith("["))
            {
                // The limit of 2 keeps any further '=' in the value, so "SD=a=b" gives key "SD"
                // and value "a=b".
                var pair = line.Split(new char[] { '=' }, 2);

                if (pair.Length == 2)
                {
                    // A ';' in either the key or the value drops the whole line, the same as a
                    // comment line.
                    if (pair.Any(x => x.Contains(';'))) continue;

                    var key = pair[0];

                    switch (key)
                    {
                        // A second SD closes the pending group, but it is kept only if a model was
                        // set; the firmware and model are then cleared, so the new version starts
                        // alone.
                        case "SD":
                            if (version != null)
                            {
                                if (model != null)
                                    result.Add(
                                        new DeviceEntry()
                                        {
                                            SelectedColumnValue = version,
                                            DeviceType = model,
                                            RadioFirmware = radioFirmware
                                        });

                                radioFirmware = null;
                                model = null;
                            }
                            version = pair[1];
                            break;
                        // A repeated Model closes the pending group if a version exists; the
                        // version and firmware are cleared, so later SD lines pair with the new
                        // model.
                        case "Model":
                            if (model != null)
                            {
                                if (version != null)
                                    result.Add(
                                        new DeviceEntry()
                                        {
                                            SelectedColumnValue = version,
                                            DeviceType = model,
                                            RadioFirmware = radioFirmware
                                        });
                                version = null;
                                radioFirmware = null;
                            }
                            model = pair[1];
                            break;
                        // A repeated FW emits the pending group only when both version and model
                        // are set, and then clears both of them.
                        case "FW":
                            if (radioFirmware != null)
                            {
                                if (version != null && model != null)
                                    result.Add(
                                        new DeviceEntry()
                                        {
                                            SelectedColumnValue = version,
                                            DeviceType = model,
                                            RadioFirmware = radioFirmware
                                        });

                                version = null;
                                model = null;
                            }
                            radioFirmware = pair[1];
                            break;
                    }
                }
            }
        }

        // Flushes the last group; any firmware still pending without a model and a version is
        // discarded.
        if (model != null && version != null)
            result.Add(new DeviceEntry()
            {
                SelectedColumnValue = version,
                DeviceType = model,
                RadioFirmware = radioFirmware
            });

        return result;
    }

    /// <summary>
    /// Compares each control with its baseline, switches the two buttons to match, and sets which
    /// credential fields are enabled or visible. Note the pairings the code uses: spn_RetriesCount
    /// holds the port, cb_PulseNetSNMPUseHighest holds UseSSL, cb_VersionOne holds UseGroups,
    /// cb_UseGroups holds SNMPKeepVersion, and rb_PulseNetUsername holds UseApiKey.
    /// </summary>
    private void checkSaveActive()
    {
        if (!settingsLoaded) return;

        // int.Parse throws if a drop-down shows non-numeric text; the drop-downs use DropDownList
        // style and are filled only with numbers, so the text should always parse. The SNMP
        // version is stored 1-based, so index 1 ("SNMPv2c") compares as 2.
        bool unchanged = currentIPAddress.Equals(tb_MachineAddress.Text)
            && currentPort.Equals((int)spn_RetriesCount.Value)
            && currentUseSSL.Equals(cb_PulseNetSNMPUseHighest.Checked)
            && currentUseEncoding.Equals(cb_EncodingDisabled.Checked)
            && currentSleepTime.Equals((int)spn_TimeOut.Value)
            && currentSleepDelay.Equals(int.Parse(ddl_SleepTimeBeforeAndAfter.Text))
            && currentUseGroups.Equals(cb_VersionOne.Checked)
            && currentSNMPDefaultVersion.Equals(ddl_SNMPUseDefault.SelectedIndex + 1)
            && currentTimeoutSeconds.Equals(int.Parse(ddl_PulseNetTimeoutSeconds.Text))
            && currentSNMPUseHighest.Equals(rb_UnencryptedTransmission.CheckState == CheckState.Checked)
            && currentSNMPKeepVersion.Equals(cb_UseGroups.Checked)
            && currentSleepByDefault.Equals(cb_DefaultSleepBeforeAndAfter.Checked)
            && currentUseLegacySync.Equals(cb_UseLegacySync.Checked)
            && tb_SyncUsername.Text.Equals(currentSyncUsername)
            && tb_SyncPassword.Text.Equals(currentSyncPassword)
            && tb_ApiKey.Text.Equals(currentSyncApiKey)
            && currentUseApiKey.Equals(rb_PulseNetUsername.CheckState == CheckState.Checked);

        // Save is enabled only while there are unsaved edits, and sync only when there are none,
        // because the sync handler reads the saved settings and would otherwise run with values
        // different from what is on screen.
        btn_CancelPulseNet.Enabled = !unchanged;
        btn_SyncPulseNet.Enabled = unchanged;

        // In legacy mode the credential fields and auth choice are disabled and the port spinner
        // is enabled; outside legacy mode the reverse holds.
        tb_SyncUsername.Enabled = tb_SyncPassword.Enabled = tb_ApiKey.Enabled = rb_PulseNetUsername.Enabled = rb_Pin.Enabled = !cb_UseLegacySync.Checked;
        spn_RetriesCount.Enabled = cb_UseLegacySync.Checked;
        lbl_SyncLogonHeader.Visible = !cb_UseLegacySync.Checked;

        // rb_PulseNetUsername switches between the username/password pair and the API key box, so
        // exactly one set is shown at a time.
        tb_SyncUsername.Visible = lbl_SyncUsername.Visible = tb_SyncPassword.Visible = lbl_SyncPassword.Visible = rb_PulseNetUsername.CheckState == CheckState.Unchecked;
        tb_ApiKey.Visible = lbl_ApiKey.Visible = rb_PulseNetUsername.CheckState == CheckState.Checked;

        // The version drop-down can be used only when rb_VersionHighest is checked.
        ddl_SNMPUseDefault.Enabled = rb_VersionHighest.CheckState == CheckState.Checked;
    }

    /// <summary>
    /// Loads the ini file once, pushes each PulseNet value into its control and baseline field,
    /// falls back to the first list item when a stored number is not in a drop-down, and only then
    /// sets settingsLoaded and runs the first real check.
    /// </summary>
    private void readWinSettings()
    {
        settings = DefaultSettings.ReadFromIni();

        tb_MachineAddress.Text = currentIPAddress = settings.PulseNet.IPAddress;
        spn_RetriesCount.Value = currentPort = settings.PulseNet.Port;
        cb_PulseNetSNMPUseHighest.Checked = currentUseSSL = settings.PulseNet.UseSSL;
        cb_EncodingDisabled.Checked = currentUseEncoding = settings.PulseNet.UseEncoding;
        spn_TimeOut.Value = currentSleepTime = settings.PulseNet.SleepTime;
        ddl_SleepTimeBeforeAndAfter.Text = (currentSleepDelay = settings.PulseNet.SleepDelay).ToString();
        cb_DefaultSleepBeforeAndAfter.Checked = currentSleepByDefault = settings.PulseNet.SleepByDefaultChecked;
        cb_VersionOne.Checked = currentUseGroups = settings.PulseNet.UseGroups;
        // The stored version is 1-based, so 1 selects index 0 ("SNMPv1"); a stored 0 becomes -1,
        // which selects nothing and is handled by the fallback below.
        ddl_SNMPUseDefault.SelectedIndex = (currentSNMPDefaultVersion = settings.PulseNet.SNMPUseDefaultVersion) - 1;
        ddl_PulseNetTimeoutSeconds.Text = (currentTimeoutSeconds = settings.PulseNet.TimeoutSeconds).ToString();

        currentSNMPUseHighest = settings.PulseNet.SNMPUseHighestVersion;
        // The two radio buttons are set as opposites so that exactly one starts checked, whatever
        // the designer default was.
        rb_UnencryptedTransmission.CheckState = currentSNMPUseHighest ? CheckState.Checked : CheckState.Unchecked;
        rb_VersionHighest.CheckState = currentSNMPUseHighest ? CheckState.Unchecked : CheckState.Checked;
        cb_UseGroups.Checked = currentSNMPKeepVersion = settings.PulseNet.SNMPKeepVersion;

        // When the stored delay matches no item, for example 15 against the list 20–59, the first
        // item ("20") is shown and the baseline takes that value, so the form does not open with a
        // pending change.
        if (ddl_SleepTimeBeforeAndAfter.SelectedIndex == -1)
        {
            ddl_SleepTimeBeforeAndAfter.Text = ddl_SleepTimeBeforeAndAfter.Items[0].Text;
            currentSleepDelay = int.Parse(ddl_SleepTimeBeforeAndAfter.Text);
        }

        if (ddl_SNMPUseDefault.SelectedIndex == -1)
        {
            ddl_SNMPUseDefault.Text = ddl_SNMPUseDefault.Items[0].Text;
            currentSNMPDefaultVersion = ddl_SNMPUseDefault.SelectedIndex + 1;
        }

        if (ddl_PulseNetTimeoutSeconds.SelectedIndex == -1)
        {
            ddl_PulseNetTimeoutSeconds.Text = ddl_PulseNetTimeoutSeconds.Items[0].Text;
            currentTimeoutSeconds = int.Parse(ddl_PulseNetTimeoutSeconds.Text);
        }

        cb_UseLegacySync.Checked = currentUseLegacySync = settings.PulseNet.UseLegacySync;
        tb_SyncUsername.Text = currentSyncUsername = settings.PulseNet.SyncUsername ?? string.Empty;
        // The stored password and API key pass through Strings.Unhash here and through
        // Strings.Hash when saved, so the baseline and the text boxes both hold the unhashed form
        // that checkSaveActive compares.
        tb_SyncPassword.Text = currentSyncPassword = Strings.Unhash(settings.PulseNet.SyncPassword ?? string.Empty);
        tb_ApiKey.Text = currentSyncApiKey = Strings.Unhash(settings.PulseNet.SyncApiKey ?? string.Empty);

        currentUseApiKey = settings.PulseNet.UseApiKey;
        rb_PulseNetUsername.CheckState = settings.PulseNet.UseApiKey ? CheckState.Checked : CheckState.Unchecked;

        // Set last so that the events raised by every assignment above were ignored; the check
        // that follows is the first one that compares real values.
        settingsLoaded = true;
        checkSaveActive();
    }

    /// <summary>
    /// Despite the name, this handler saves: it validates, copies every control into both settings
    /// and the baseline fields, writes the ini file and reloads it, so checkSaveActive then sees no
    /// changes and enables sync.
    /// </summary>
    private void btn_CancelPulseNet_Click(object sender, EventArgs e)
    {
        string address = tb_MachineAddress.Text.Trim();
        int port = (int)spn_RetriesCount.Value;

        // The address and port are validated only for legacy sync; in other modes any text is
        // stored and later has a scheme added by the sync handler.
        if (cb_UseLegacySync.Checked)
        {
            if (!AddressValidator.IsValid(address)) return;

            if (port < 1 || port > 65535)
            {
                MessageBox.Show(string.Format("Invalid port number: {0}", port));
                return;
            }
        }

        // A blank address leaves the stored IP address unchanged, so clearing the box never erases
        // the saved value.
        if (!string.IsNullOrWhiteSpace(address))
            settings.PulseNet.IPAddress = currentIPAddress = address;

        settings.PulseNet.Port = currentPort = port;
        settings.PulseNet.SleepTime = currentSleepTime = (int)spn_TimeOut.Value;
        settings.PulseNet.SleepDelay = currentSleepDelay = int.Parse(ddl_SleepTimeBeforeAndAfter.Text);
        settings.PulseNet.SleepByDefaultChecked = currentSleepByDefault = cb_DefaultSleepBeforeAndAfter.Checked;
        settings.PulseNet.UseGroups = currentUseGroups = cb_VersionOne.Checked;
        settings.PulseNet.TimeoutSeconds = currentTimeoutSeconds = int.Parse(ddl_PulseNetTimeoutSeconds.Text);
        settings.PulseNet.SNMPKeepVersion = currentSNMPKeepVersion = cb_UseGroups.Checked;
        settings.PulseNet.SNMPUseDefaultVersion = currentSNMPDefaultVersion = ddl_SNMPUseDefault.SelectedIndex + 1;
        // SNMP "use highest" is read from rb_UnencryptedTransmission, matching the pairing used in
        // readWinSettings.
        settings.PulseNet.SNMPUseHighestVersion = currentSNMPUseHighest = rb_UnencryptedTransmission.CheckState == CheckState.Checked;
        settings.PulseNet.UseSSL = currentUseSSL = cb_PulseNetSNMPUseHighest.Checked;
        settings.PulseNet.UseEncoding = currentUseEncoding = cb_EncodingDisabled.Checked;
        settings.PulseNet.UseLegacySync = currentUseLegacySync = cb_UseLegacySync.Checked;
        settings.PulseNet.SyncUsername = currentSyncUsername = tb_SyncUsername.Text;
        // The baseline keeps the plain text that checkSaveActive compares with the box, while
        // settings receives the hashed form.
        currentSyncPassword = tb_SyncPassword.Text;
        settings.PulseNet.SyncPassword = Strings.Hash(currentSyncPassword);
        currentSyncApiKey = tb_ApiKey.Text;
        settings.PulseNet.SyncApiKey = Strings.Hash(currentSyncApiKey);
        settings.PulseNet.UseApiKey = currentUseApiKey = rb_PulseNetUsername.CheckState == CheckState.Checked;

        // The write happens before the reload, so later reads of DefaultSettings.Instance, such as
        // the one in Import, come after the saved values are on disk.
        DefaultSettings.WriteToIni(settings);
        DefaultSettings.ReloadInstance();

        // Every baseline now equals its control, so this check disables save and enables sync.
        checkSaveActive();
        MessageBox.Show("Exportjob Updated!");
    }

    /// <summary>
    /// Legacy sync: pulls a raw export into PNExport.txt over a PulseNETClient connection, copies
    /// it to pulse_net.csv without zero bytes, imports that file, and then deletes both files (the
    /// csv is kept in edit mode). timeout is passed through as given; the caller sends
    /// milliseconds.
    /// </summary>
    private void syncPulseNetData(IPAddress machineIP, int machinePort, int timeout)
    {
        int bytesRead, bytesLength;
        // Both files live in the process's current directory, so a changed working directory moves
        // them.
        string path = Environment.CurrentDirectory + "\\PNExport.txt";
        string outputPath = Environment.CurrentDirectory + "\\pulse_net.csv";

        PulseNETClient pulseNetClient = new PulseNETClient(machineIP, machinePort, timeout, settings.PulseNet.UseEncoding);
        try
        {
            pulseNetClient.OpenConnection();
            // TLS is layered on after the plain connection is opened, and only when UseSSL is
            // saved as true.
            if (settings.PulseNet.UseSSL) pulseNetClient.OpenSslConnection(true);

            using (Stream outputStream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                pulseNetClient.ExecPNExport(outputStream);
            }
        }
        finally
        {
            // The client is disposed even if the connection or export fails; the exception then
            // skips the copy and import below.
            pulseNetClient.Dispose();
        }

        AppContext.GetLogger().Trace("Writing device data to PulseNET output...");

        using (Stream reader = new FileStream(path, FileMode.Open, FileAccess.Read))
        {
            using (Stream writer = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
            {
                BufferedStream wrt = new BufferedStream(writer, 4096);
                var buffer = new byte[4096];
                // sizeof(byte) is 1, so each read asks for up to 4096 bytes, which is the buffer
                // size.
                while ((bytesRead = reader.Read(buffer, 0, sizeof(byte) * 4096)) > 0)
                {
                    for (bytesLength = 0; bytesLength < bytesRead; bytesLength++)
                    {
                        // Only 0x00 bytes are removed; for example, the bytes 41 00 42 are written
                        // as 41 42, and every other byte is copied unchanged.
                        if (buffer[bytesLength] != 0x00)
                            wrt.WriteByte(buffer[bytesLength]);
                    }
                }
                wrt.Flush();
            }
        }

        // The temporary export is deleted before import, so an import failure leaves only
        // pulse_net.csv behind.
        if (File.Exists(path)) File.Delete(path);

        AppContext.GetLogger().Trace("Finished writing device data to PulseNET output...");

        Import(outputPath, DeviceStorageFactory.Default);

        // Outside edit mode the csv is removed after import; in edit mode it stays in the current
        // directory.
        if (!AppContext.isEditMode() && File.Exists(outputPath))
        {
            File.Delete(outputPath);
        }
    }

    /// <summary>
    /// Chooses the legacy or the export path from the saved settings, then reloads the PulseNET
    /// data and reports success; any exception from either path is logged and shown, and the button
    /// label is restored in all cases.
    /// </summary>
    void btn_SyncPulseNet_Click(object sender, EventArgs e)
    {
        btn_SyncPulseNet.Text = @"Syncing...";
        // Lets the form repaint the "Syncing..." label before the sync blocks the UI thread.
        Application.DoEvents();
        try
        {

            if (settings.PulseNet.UseLegacySync)
            {
                // TimeoutSeconds is scaled to milliseconds, so 30 becomes 30000; IPAddress.Parse
                // throws on host names, and that error reaches the catch below.
                syncPulseNetData(IPAddress.Parse(settings.PulseNet.IPAddress), settings.PulseNet.Port,
                    settings.PulseNet.TimeoutSeconds * 1000);
            }
            else
            {
                string address = settings.PulseNet.IPAddress;
                if (address.IndexOf("http://", StringComparison.OrdinalIgnoreCase) == -1
                    && address.IndexOf("https://", StringComparison.OrdinalIgnoreCase) == -1)
                    address = (settings.PulseNet.UseSSL ? @"https://" : @"http://") + address;

                // Credentials are unhashed from the saved settings, not read from the text boxes,
                // which match only because sync is enabled only when nothing is unsaved.
                syncSpecialPulseNetData(address, settings.PulseNet.SyncUsername, Strings.Unhash(settings.PulseNet.SyncPassword), Strings.Unhash(settings.PulseNet.SyncApiKey), settings.PulseNet.UseApiKey);
            }

            // Runs only after a successful import, because a failure jumps to the catch.
            AppContext.reloadPulseNetFile();
            Application.DoEvents();
            MessageBox.Show(@"Successfully synced with PulseNET");
        }
        catch (Exception exception)
        {
            // Catches every exception type, so a failure in either path ends in this error box
            // instead of escaping the click handler.
            AppContext.GetLogger().Error(exception, "Unable to sync PulseNet records.");
            MessageBox.Show(@"Unable to sync PulseNet records. Error: " + exception.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            btn_SyncPulseNet.Text = @"Sync PulseNET";
        }
    }

    /// <summary>
    /// Export path: builds the column list from PNFiles, writes pulse_net.csv through
    /// CreateSpecialExportFile, imports it into the default storage, and deletes it unless the
    /// application is in edit mode.
    /// </summary>
    private void syncSpecialPulseNetData(string machineIp, string username, string password, string code, bool userPin)
    {
        var outputPath = Environment.CurrentDirectory + "\\pulse_net.csv";

        // A new column list is built on each call, so columns blanked during one sync are
        // requested again by name on the next.
        var columnConfig = CreateColumnConfig(PNFiles.Split('\n'));

        // The absolute path built here is the same as outputPath, so the file that Import reads is
        // the one just written.
        CreateSpecialExportFile(machineIp, username, password, code, userPin, Environment.CurrentDirectory + "\\pulse_net.csv", columnConfig);

        Import(outputPath, DeviceStorageFactory.Default);

        if (!AppContext.isEditMode() && File.Exists(outputPath))
        {
            File.Delete(outputPath);
        }
    }

    /// <summary>
    /// Imports a csv chosen by the user through the same Import routine as the sync paths; the
    /// chosen file is not deleted afterwards, and cancelling the dialog changes nothing.
    /// </summary>
    private void btn_UsePulseNetFile_Click(object sender, EventArgs e)
    {
        using (OpenFileDialog ofd = new OpenFileDialog())
        {
            ofd.Filter = @"PulseNet Export File|*.csv|All Files|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Import(ofd.FileName, DeviceStorageFactory.Default);

                AppContext.reloadPulseNetFile();
                Application.DoEvents();
                MessageBox.Show(@"Radio Admin has been successfully reimported from CSV.");
            }
        }
    }

    /// <summary>
    /// Creates a backup, parses the whole file into memory, then removes all PulseNET-origin
    /// devices and saves the parsed ones, so each import replaces the previous PulseNET set instead
    /// of merging with it.
    /// </summary>
    private void Import(string filePath, IDeviceStorage storage)
    {
        // The existence check always targets DeviceStorageFactory.Default, whichever storage is
        // passed; every caller shown passes Default.
        DeviceStorageFactory.Default.StorageExists(true);
        DeviceStorageFactory.CreateBackup(storage);

        // ToList forces the whole file to be parsed before anything is removed, so a file that
        // fails to parse throws before storage is changed.
        var pulseNetRecords = new PulseNetFileProcessor(filePath, DefaultSettings.Instance.PulseNet).GetDevices().ToList();
        var devicesToRemove = storage.List().Where(x => x.EnumOrigin.EndsWith("PulseNET")).ToList();

        // Devices from other origins are left untouched. Removal is by device id.
        storage.Remove(devicesToRemove.Select(x => x.Id));

        // Saving happens after the removal, so records from the file are not removed in the same
        // import.
        storage.Save(pulseNetRecords);
    }

    /// <summary>
    /// Raised by the IP address box; like every handler below it, it only re-runs checkSaveActive
    /// so the buttons and field visibility follow each edit.
    /// </summary>
    private void widgetChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void cb_VersionOne_CheckStateChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void spn_TimeOut_ValueChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void rb_VersionHighest_CheckStateChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void spn_RetriesCount_ValueChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void cb_UseGroups_CheckStateChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void rb_UnencryptedTransmission_CheckStateChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void ddl_SNMPUseDefault_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
    {
        checkSaveActive();
    }

    private void ddl_PulseNetTimeoutSeconds_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
    {
        checkSaveActive();
    }

    private void cb_PulseNetSNMPUseHighest_CheckStateChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void cb_EncodingDisabled_CheckStateChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void cb_DefaultSleepBeforeAndAfter_CheckStateChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void ddl_SleepTimeBeforeAndAfter_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
    {
        checkSaveActive();
    }

    private void cb_LegacySync_CheckStateChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void tb_SyncUsername_TextChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void tb_SyncPassword_TextChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void PulseNetSyncForm_Shown(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void tb_ApiKey_TextChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private void rb_UseApiKey_CheckStateChanged(object sender, EventArgs e)
    {
        checkSaveActive();
    }

    private sealed partial class DeviceEntry
    {
        /// <summary>
        /// Must match the text that CreateSpecialExportFile assigns to DeviceType when the server
        /// reports a missing column; a mismatch would leave the column name in the request on every
        /// retry.
        /// </summary>
        private const string NotPresent = "Column is not present on the remote site.";
        private string selectedColumnValue;
        private string deviceType;
        private string radioFirmware;

        /// <summary>
        /// The column requested from the export: its name, or, once the server has said it lacks
        /// it (DeviceType set to the notice), an empty name, which the export answers with an
        /// empty field.
        /// </summary>
        public string SelectedColumnValue
        {
            get { return deviceType == NotPresent ? string.Empty : selectedColumnValue; }
            set { selectedColumnValue = value; }
        }

        /// <summary>
        /// Holds the Model value from the config until the server reports the column as missing;
        /// from then on it holds NotPresent, which blanks SelectedColumnValue.
        /// </summary>
        public string DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        public string RadioFirmware
        {
            get { return radioFirmware; }
            set { radioFirmware = value; }
        }

        /// <summary>The column's name in the export, as the header row and server errors give it.</summary>
        public string ColumnName => selectedColumnValue;

        /// <summary>A date column, which the export gives as Unix seconds.</summary>
        public bool ExportDate => selectedColumnValue != null && selectedColumnValue.EndsWith("Date");
    }
}
