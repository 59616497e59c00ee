/*
 * Builds an editable list of programs that start at logon and applies the user's check-box choices
 * back to the system. LoadItems clears _startupItems, the list rows and imageList1 together. It
 * then refills _startupItems from several sources: registry values in the CurrentUser and
 * LocalMachine hives, files in the per-user and common startup folders, shortcuts this control has
 * moved aside, and root-folder scheduled tasks with logon triggers. AddToListView turns each item
 * into one row with a matching image index. The Apply handler compares each row's check box with
 * its item's IsSelected and changes only rows that differ. Task changes and failed changes are
 * written to a file in AppData and passed to a helper executable. The nested DisabledShortcuts
 * class keeps the moved shortcuts in an XML file so they can be put back later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AV.ListView;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using Setup;

namespace AV
{
    /// <summary>
    /// Hosts the startup list and its buttons. SetBaseForm must be called before any click, close,
    /// drag or tray handler runs, because those handlers use getBaseForm() without a null check.
    /// </summary>
    public  sealed class ToolsStartUp : UserControl
    {
        /// <summary>
        /// Collects one formatted entry per scheduled-task change during a single Apply. It is
        /// emptied at the start of each Apply and written out for the helper in the finally block.
        /// </summary>
        private readonly StringBuilder _sbIncorrectScripts = new StringBuilder();
        /// <summary>
        /// Holds one joined line per item whose change threw an exception. After Apply it is
        /// written to a file, one entry per line.
        /// </summary>
        private readonly List<string> _exceptions = new List<string>();
        private GlacialList lstStartUpItems;
        /// <summary>
        /// Items in load order. Index i here is also the image index of row i, because
        /// AddToListView adds exactly one image per item and LoadItems clears both collections at
        /// the same time.
        /// </summary>
        private readonly List<StartupItem> _startupItems = new List<StartupItem>();
        private BaseForm _baseForm;
        private IContainer components;
        private ActionButtonControl btnMaximizeForm;
        private ActionButtonControl btnCloseForm;
        private KryptonWrapLabel lblStartUp;
        private KryptonWrapLabel lblStartUpSettinngs;
        private KryptonWrapLabel lblEnableStartUp;
        private KryptonWrapLabel lblRemoveStartUp;
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonContextMenuItem kryptonContextMenuItemOpen;
        private KryptonContextMenuItem kryptonContextMenuItem3;
        private KryptonContextMenuItem kryptonContextMenuItem4;
        private KryptonContextMenuItem kryptonContextMenuItem5;
        private KryptonContextMenuItem kryptonContextMenuItem6;
        private KryptonContextMenuItem kryptonContextMenuItem7;
        private KryptonContextMenuItem kryptonContextMenuItemRemoveStartup;
        private ScanButton btnTools;
        private ScanButton btnCancel;
        private ScanButton btnApplyChanged;
        private PictureBox ptbStartUpIcon;
        private ImageList imageList1;
        public KryptonWrapLabel TitleLink;
        private GridLayoutPanel tblHeader;
        private FlowPanel flpHeader;
        public PictureBox HeaderIcon;
        public KryptonWrapLabel HeaderText;
        public Label HeaderSubText;
        /// <summary>
        /// Loaded once, when the control is constructed. FillDisabledItems, SetSelected and
        /// SetUnSelected all share this instance, so shortcuts moved during this session show up on
        /// the next reload without reading the file again.
        /// </summary>
        readonly DisabledShortcuts _disabledShortcuts = DisabledShortcuts.Load();
        /// <summary>
        /// InitializeComponent must run first, because InitializeListView assigns imageList1, which
        /// the designer code creates. Column widths are scaled by dpiScale: 200 at a scale of 1.5
        /// becomes 300. Apply starts disabled and is enabled only by a selection change in the
        /// list.
        /// </summary>
        public ToolsStartUp()
        {
            InitializeComponent();
            InitializeListView();
            lblStartUpSettinngs.Text = StringResources.LocalizedText340();
            lblStartUp.Text = StringResources.LocalizedText341();
            TitleLink.Text = StringResources.LocalizedText035();
            lblEnableStartUp.Text = StringResources.LocalizedText344();
            btnApplyChanged.Text = StringResources.LocalizedText022();
            btnCancel.Text = StringResources.LocalizedText273();
            btnTools.Text = StringResources.LocalizedText013();
            lblRemoveStartUp.Text = StringResources.LocalizedText352();

            lstStartUpItems.Columns.Add(StringResources.LocalizedText361(), (int)(200 * BaseForm.dpiScale));
            lstStartUpItems.Columns.Add(StringResources.LocalizedText362(), (int)(140 * BaseForm.dpiScale));
            lstStartUpItems.Columns.Add(StringResources.LocalizedText360(), (int)(424 * BaseForm.dpiScale));

            // The check box in the first column is what btnApplyChanged_Click reads through
            // GlacialListExtensions.IsChecked.
            lstStartUpItems.Columns[0].CheckBoxes = true;

            btnApplyChanged.Enabled = false;
            SetStyle();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the list and designer controls exist before
        /// these extra labels, the picture box and the border edges are added. The path label is
        /// added but kept hidden.
        /// </summary>
        public ToolsStartUp(KryptonWrapLabel lblStartupName, KryptonWrapLabel lblStartupPath, KryptonWrapLabel lblStartupType, KryptonWrapLabel lblStartupCommand,
                            KryptonWrapLabel lblstartuplocation, KryptonWrapLabel lblStartUpStatus, KryptonWrapLabel lblStartUpAction, PictureBox ptbIconBox,
                            KryptonBorderEdge kryptonBorderEdgeValu, KryptonBorderEdge kryptonBorderEdgeTop) :this()
        {
            Controls.Add(lblStartupName);
            Controls.Add(lblStartupPath);
            Controls.Add(lblStartupType);
            Controls.Add(lblStartupCommand);
            Controls.Add(lblstartuplocation);
            Controls.Add(lblStartUpStatus);
            Controls.Add(lblStartUpAction);
            Controls.Add(ptbIconBox);
            Controls.Add(kryptonBorderEdgeValu);
            Controls.Add(kryptonBorderEdgeTop);
            lblStartupPath.Visible = false;
        }

        /// <summary>
        /// Replaces the colours set in InitializeComponent. The four title and body labels share
        /// one colour and the settings heading gets the accent colour.
        /// </summary>
        private void SetStyle()
        {
            lblStartUpSettinngs.StateCommon.TextColor = ThemeColors.AccentTeal;
            lblStartUp.StateCommon.TextColor = TitleLink.StateCommon.TextColor = lblEnableStartUp.StateCommon.TextColor = lblRemoveStartUp.StateCommon.TextColor = ThemeColors.DarkSlate;
        }

        /// <summary>
        /// Returns null until SetBaseForm has been called.
        /// </summary>
        private BaseForm getBaseForm()
        {
            return _baseForm;
        }

        public void SetBaseForm(BaseForm baseForm)
        {
            _baseForm = baseForm;
        }

        private void lblMinimize_Click(object sender, EventArgs e)
        {
            getBaseForm().OnExitRequested();
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            getBaseForm().ForceExit();
        }

        /// <summary>
        /// LoadRegistryStartups runs first because it may create registry keys and values before
        /// the registry scans read them. The three Clear calls keep item indices and image indices
        /// aligned. The fill order sets the row order: registry items, startup-folder files, moved
        /// shortcuts, then tasks. Apply is disabled at the end because no check box has changed
        /// yet.
        /// </summary>
        public  void LoadItems()
        {
            LoadRegistryStartups();
            _startupItems.Clear();
            lstStartUpItems.Items.Clear();
            imageList1.Images.Clear();
            FillStartUpShortcutsUser(StringTable.Get(679423889)); 
            FillStartUpShortcutsUser(StringTable.Get(679423884));
            FilterLocalMachineFileNameList(StringTable.Get(679423974));
            FilterLocalMachineFileNameList(StringTable.Get(679423947));
            FillDisabledItems();
            FillStartUpTasksList();
            AddToListView();
            btnApplyChanged.Enabled = false;
        }

        /// <summary>
        /// Each moved shortcut becomes an unchecked File item. PathInfo is its original location,
        /// so checking it makes SetSelected call RestoreShortcut with that path. Type is the folder
        /// label stored by DisableShortcut, which sends the item down the startup-folder branch.
        /// The icon is read from StoredPath because the original file is gone.
        /// </summary>
        private void FillDisabledItems()
        {
            foreach (var entry in _disabledShortcuts.Items)
            {
                var item = new StartupItem(StartupItemKind.File);
                item.IsSelected = false;
                item.PathInfo = entry.OriginalPath;
                item.Name = Path.GetFileNameWithoutExtension(entry.OriginalPath);
                item.Type = entry.Location;
                item.ArchitectureType = Path.GetFileName(entry.OriginalPath);
                item.Shortcut = item.ExeImage(entry.StoredPath);
                _startupItems.Add(item);
            }
        }

        /// <summary>
        /// Each subkey of a fixed LocalMachine key gives a target hive, a key path, a value name
        /// and a command. The target key is created and the value written only when the key does
        /// not exist yet; a key that already exists is left alone even if the value is missing. The
        /// first exception ends the loop over the remaining subkeys and is logged.
        /// </summary>
        public static void LoadRegistryStartups()
        {
            try
            {
                using (RegistryKey regKeyHklm =
                    Registry.LocalMachine.OpenSubKey(StringTable.Get(679423787)))
                {
                    if (regKeyHklm == null)
                    {
                        return;
                    }
                    foreach (string subKey in regKeyHklm.GetSubKeyNames())
                    {
                        string name, value, command;
                        RegistryHive hk;
                        // All four values are read and this subkey is closed before anything is
                        // written to the target hive.
                        using (RegistryKey knownDll = regKeyHklm.OpenSubKey(subKey))
                        {
                            name = Convert.ToString(knownDll.GetValue(StringTable.Get(679423845)));
                            // ParseHive throws for any unrecognised hive name. The outer catch
                            // handles that, so the remaining subkeys are skipped.
                            hk = ParseHive(Convert.ToString(knownDll.GetValue(StringTable.Get(679457431))));
                            value = Convert.ToString(knownDll.GetValue(StringTable.Get(679423855)));
                            command = StringTable.Get(679456115) + Convert.ToString(knownDll.GetValue(StringTable.Get(679454885)));
                        }

                        // KeyExists and OpenOrCreateKey accept only CurrentUser and LocalMachine.
                        // Any other hive that ParseHive returns leads to an ArgumentException,
                        // which the outer catch absorbs.
                        if (!KeyExists(hk, name))
                        {
                            using (RegistryKey subLength = OpenOrCreateKey(hk, name))
                            {
                                subLength.SetValue(value, command);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.AppendLine(StringTable.Get(679423832), e.ToString(), true);
            }
        }

        /// <summary>
        /// Maps five names to hives using exact, case-sensitive string equality. Any other input,
        /// including null, throws an ArgumentException.
        /// </summary>
        public static RegistryHive ParseHive(string hive)
        {
            if (hive == StringTable.Get(679423810))
            {
                return RegistryHive.CurrentUser;
            }

            if (hive == StringTable.Get(679423823))
            {
                return RegistryHive.LocalMachine;
            }

            if (hive == StringTable.Get(679423672))
            {
                return RegistryHive.ClassesRoot;
            }

            if (hive == StringTable.Get(679423653))
            {
                return RegistryHive.Users;
            }

            if (hive == StringTable.Get(679423662))
            {
                return RegistryHive.CurrentConfig;
            }

            throw new ArgumentException(StringTable.Get(679423643), StringTable.Get(679423728));
        }

        /// <summary>
        /// CreateSubKey opens the key if it already exists and creates it otherwise, returning it
        /// writable. The caller must dispose the returned key.
        /// </summary>
        public static RegistryKey OpenOrCreateKey(RegistryHive hk, string keyPath)
        {
            if (hk == RegistryHive.CurrentUser)
            {
                return Registry.CurrentUser.CreateSubKey(keyPath);
            }

            if (hk == RegistryHive.LocalMachine)
            {
                return Registry.LocalMachine.CreateSubKey(keyPath);
            }

            throw new ArgumentException(StringTable.Get(679423741), StringTable.Get(679423728));
        }

        /// <summary>
        /// Returns true when OpenSubKey finds the path in the chosen hive. Hives other than
        /// CurrentUser and LocalMachine throw instead of returning false.
        /// </summary>
        public static bool KeyExists(RegistryHive hk, string keyPath)
        {
            RegistryKey registryKey = null;
            try
            {
                if (hk == RegistryHive.CurrentUser)
                {
                    return Registry.CurrentUser.OpenSubKey(keyPath) != null;
                }

                if (hk == RegistryHive.LocalMachine)
                {
                    return Registry.LocalMachine.OpenSubKey(keyPath) != null;
                }

                throw new ArgumentException(StringTable.Get(679423741), StringTable.Get(679423728));
            }
            finally
            {
                if (registryKey != null)
                {
                    registryKey.Close();
                }
            }
        }

        /// <summary>
        /// Looks only at tasks in the root folder. Each LogonTrigger on a task produces its own
        /// item, so a task with two logon triggers can appear twice. Only the first action is used,
        /// and only when it is an ExecAction. The check state follows the trigger's Enabled flag.
        /// Any exception goes to the console and ends the scan.
        /// </summary>
        private void FillStartUpTasksList()
        {
            try
            {
                using (var doTask = new TaskService())
                {
                    foreach (Task Task in doTask.RootFolder.Tasks)
                    {
                        foreach (Trigger t in Task.Definition.Triggers)
                        {
                            if (t is LogonTrigger)
                            {
                                StartupItem task = new StartupItem(StartupItemKind.Task);
                                ExecAction action = Task.Definition.Actions[0] as ExecAction;
                                if (action != null)
                                {
                                    task.ImageKey = action.Path;
                                    task.IsSelected = t.Enabled;
                                    task.Name = Task.Name;
                                    task.Type = StringTable.Get(679423706);
                                    // Turns off WOW64 file-system redirection so File.Exists looks
                                    // at the real system folders when the process runs as 32-bit
                                    // on 64-bit Windows.
                                    Wow64Interop.DisableWow64FSRedirection(ref Wow64Interop.Wow64Value);
                                    if (File.Exists(task.PathInfo))
                                    {
                                        _startupItems.Add(task);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }


        }

        /// <summary>
        /// The label picks the hive: CurrentUser for one label, LocalMachine for anything else. The
        /// 32-bit registry view is always read. ArchitectureType records which view an item came
        /// from, so SetSelected and SetUnSelected can reopen the same view. PathInfo joins the
        /// key's full name with the value name; for example, key "HKEY_CURRENT_USER\K" and value
        /// "App" give "HKEY_CURRENT_USER\K\App". Items for which StartupItem produces no Shortcut
        /// image are dropped.
        /// </summary>
        private void FillStartUpShortcutsUser(string user)
        {
            RegistryHive hk = user == StringTable.Get(679423889) ? RegistryHive.CurrentUser : RegistryHive.LocalMachine;

            using (RegistryKey registryKey = RegistryKey.OpenBaseKey(hk, RegistryView.Registry32))
            {
                if (registryKey == null)
                {
                    return;
                }

                using (RegistryKey runKey = registryKey.OpenSubKey(StringTable.Get(679423542)))
                {
                    if (runKey == null)
                    {
                        return;
                    }

                    foreach (string valueName in runKey.GetValueNames())
                    {
                        StartupItem startup = new StartupItem(StartupItemKind.Registry);
                        // The value data is stored as text in ImageKey, from which StartupItem
                        // resolves the item's image.
                        string image = runKey.GetValue(valueName).ToString();
                        startup.ImageKey = image;
                        startup.ArchitectureType = StringTable.Get(679423498);
                        startup.PathInfo = Path.Combine(runKey.ToString(), valueName);
                        startup.Name = valueName;
                        startup.Type = user == StringTable.Get(679423889)
                                           ? StringTable.Get(679423889)
                                           : StringTable.Get(679423884);
                        if (startup.Shortcut != null)
                        {
                            _startupItems.Add(startup);
                        }
                    }
                }
            }

            // The 64-bit view is read in addition only for the LocalMachine label on a 64-bit OS.
            // Values that appear in both views become two items with different ArchitectureType
            // tags.
            if (user == StringTable.Get(679423884) && Helper.Helper.Is64BitOS)
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hk, RegistryView.Registry64))
                {
                    if (baseKey == null)
                    {
                        // This return, and the one below it, skip only the 64-bit pass, because
                        // the 32-bit items have already been added.
                        return;
                    }

                    using (RegistryKey runKey = baseKey.OpenSubKey(StringTable.Get(679423542)))
                    {
                        if (runKey == null)
                        {
                            return;
                        }

                        foreach (string valueName in runKey.GetValueNames())
                        {
                            StartupItem startup = new StartupItem(StartupItemKind.Registry);
                            string image = runKey.GetValue(valueName).ToString();
                            startup.ImageKey = image;
                            startup.ArchitectureType = StringTable.Get(679423604);
                            startup.PathInfo = Path.Combine(runKey.ToString(), valueName);
                            startup.Name = valueName;
                            startup.Type = user == StringTable.Get(679423889)
                                               ? StringTable.Get(679423889)
                                               : StringTable.Get(679423884);
                            if (startup.Shortcut != null)
                            {
                                _startupItems.Add(startup);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the item's name or path contains the product's no-space label name, or its
        /// ArchitectureType starts with it. Every test is ordinal and case-sensitive.
        /// </summary>
        private bool AppName(StartupItem item)
        {
            return item.Name.Contains(Setup.LabelSetup.LabelNameNoSpace) ||
                   item.PathInfo.Contains(Setup.LabelSetup.LabelNameNoSpace) ||
                   item.ArchitectureType.StartsWith(Setup.LabelSetup.LabelNameNoSpace);
        }

        /// <summary>
        /// The label picks the per-user Startup folder or the all-users CommonStartup folder. Only
        /// files with one of three extensions are kept, compared exactly, so an extension that
        /// differs only in letter case is skipped. An error on one file is logged and the scan
        /// moves on; an error listing the folder is logged and ends the scan.
        /// </summary>
        private void FilterLocalMachineFileNameList(string user)
        {
            try
            {
                foreach (string file in
                    Directory.GetFiles(
                        user == StringTable.Get(679423974)
                            ? Environment.GetFolderPath(Environment.SpecialFolder.Startup)
                            : Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup),
                        StringTable.Get(679455927)))
                {
                    try
                    {
                        if (Path.GetExtension(file) != StringTable.Get(679423614) &&
                            Path.GetExtension(file) != StringTable.Get(679444661) &&
                            Path.GetExtension(file) != StringTable.Get(679422434))
                        {
                            continue;
                        }

                        var item = new StartupItem(StartupItemKind.File);

                        item.ImageKey = file;
                        // Type keeps the internal folder label. SetSelected and SetUnSelected
                        // compare against this label to choose the file branch, and GetStringValue
                        // localises it for display.
                        item.Type = user == StringTable.Get(679423974)
                                        ? StringTable.Get(679423974)
                                        : StringTable.Get(679423947);
                        _startupItems.Add(item);
                    }
                    catch (Exception ex)
                    {
                        Logger.AppendLine(ex.Message, StringTable.Get(679423595), true);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.AppendLine(e.Message, StringTable.Get(679423560), true);
            }
        }

        /// <summary>
        /// Also wired to the Cancel button, and called again after a failed helper run. It reloads
        /// everything, which throws away unapplied check changes. When the product is unregistered
        /// and its trial has expired, it only shows the registration dialog. The finally block
        /// restores the cursor even if LoadItems throws.
        /// </summary>
        private void lblRemoveStartUp_Click(object sender, EventArgs e)
        {
            if (!Global.IsRegistered && Global.TrialExpired)
            {
                getBaseForm().ShowRegistrationDialog();
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                LoadItems();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds one image per item, whether it is the item's Shortcut or a fallback bitmap chosen
        /// by the item's name, so ImageIndex = i always points at that item's image. The row shows
        /// name, localised type and PathInfo, and Tag keeps the StartupItem for Apply to read back.
        /// </summary>
        private void AddToListView()
        {
            for (int i = 0; i < _startupItems.Count; i++)
            {
                var item = _startupItems[i];
                if (item.Shortcut == null)
                {
                    if (item.Name.Contains(StringTable.Get(679445282)) || item.Name.Contains(StringTable.Get(679424425)))
                    {
                        imageList1.Images.Add(ImageResources.BitmapResource144());
                    }
                    else
                    {
                        imageList1.Images.Add(ImageResources.BitmapResource14());
                    }
                }
                else
                {
                    imageList1.Images.Add(item.Shortcut);
                }

                GLItem glItem;
                glItem = new GLItem(item.Name);
                glItem.SubItems[0].ImageIndex = i;
                // Shows the localised wording, while Tag keeps the internal type string that the
                // branch tests compare against.
                glItem.SubItems.Add(GetStringValue(item.Type));
                glItem.SubItems.Add(item.PathInfo);
                
                GlacialListExtensions.SetChecked(glItem, item.IsSelected);
                glItem.Tag = item;
                lstStartUpItems.Items.Add(glItem);
            }
        }

        /// <summary>
        /// Stretches the image to exactly destWidth by destHeight without keeping its aspect ratio;
        /// for example, 32×24 to 16×16 squeezes it horizontally. The caller owns and must dispose
        /// the returned bitmap.
        /// </summary>
        public Image ResizeImage(Image imgToResize, int destWidth, int destHeight)
        {
            var b = new Bitmap(destWidth, destHeight);
            using (var g = Graphics.FromImage(b))
            {
                g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            }

            return b;
        }

        /// <summary>
        /// Controls are disabled while the changes run. SetSelected and SetUnSelected return at
        /// once when a row's check state already matches IsSelected, so only toggled rows touch the
        /// system. The finally block hands any collected task changes and failures to the helper
        /// executable, even if the loop threw. When the helper fails, the list is reloaded from the
        /// system.
        /// </summary>
        private void btnApplyChanged_Click(object sender, EventArgs e)
        {
            try
            {
                EnableButtons(false);
                Cursor = Cursors.WaitCursor;
                _sbIncorrectScripts.Length = 0;
                _exceptions.Clear();
                foreach (GLItem item in lstStartUpItems.Items)
                {
                    StartupItem stItem = item.Tag as StartupItem;
                    if (stItem != null)
                    {
                        if (GlacialListExtensions.IsChecked(item))
                        {
                            SetSelected(stItem);
                        }
                        else
                        {
                            SetUnSelected(stItem);
                        }
                    }
                }
            }
            finally
            {
                if (_sbIncorrectScripts.Length > 0)
                {
                    // Drops the last character of the accumulated text before it is written to the
                    // file.
                    _sbIncorrectScripts.Length = _sbIncorrectScripts.Length - 1;
                    string file = Path.Combine(Helper.Helper.AppData, StringTable.Get(679424407));
                    File.WriteAllText(file, _sbIncorrectScripts.ToString());
                    // RunSelfHelper returns the helper's exit code, or -2 when starting or waiting
                    // on it throws. Any negative result reloads the list so the check boxes show
                    // the system's real state. When both files are written, the list can be
                    // reloaded twice.
                    if (RunSelfHelper(file) < 0)
                    {
                        lblRemoveStartUp_Click(null, null);
                    }
                }

                if (_exceptions.Count > 0)
                {
                    string file = Path.Combine(Helper.Helper.AppData, StringTable.Get(679424391));
                    File.WriteAllLines(file, _exceptions);
                    if (RunSelfHelper(file) < 0)
                    {
                        lblRemoveStartUp_Click(null, null);
                    }
                }

                EnableButtons(true);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Re-enables an item according to its internal type label. A registry item gets its value
        /// rewritten from StartupItem.DescriptionFrom(Description), in the same hive and registry
        /// view it was read from. A startup-folder item is moved back by RestoreShortcut. A task
        /// item only adds an entry for the helper. A failure records path, view tag and data for
        /// the helper and is logged. IsSelected becomes true even after a failure, so a later Apply
        /// will not retry it before a reload.
        /// </summary>
        private void SetSelected(StartupItem stItem)
        {
            if (stItem.IsSelected)
            {
                return;
            }

            try
            {
                string type = stItem.Type;
                if (type == StringTable.Get(679423889) || type == StringTable.Get(679423884))
                {
                    RegistryView rView;
                    rView = stItem.ArchitectureType == StringTable.Get(679423604)
                                ? RegistryView.Registry64
                                : RegistryView.Registry32;
                    using (RegistryKey registryKey = RegistryKey.OpenBaseKey(
                           stItem.Type == StringTable.Get(679423884)
                               ? RegistryHive.LocalMachine
                               : RegistryHive.CurrentUser, rView))
                    {
                        if (registryKey != null)
                        {
                            using (RegistryKey runKey = registryKey.OpenSubKey(StringTable.Get(679423542), true))
                            {
                                if (runKey != null)
                                {
                                    runKey.SetValue(stItem.Name, StartupItem.DescriptionFrom(stItem.Description));
                                }
                            }
                        }
                    }
                }
                else if (type == StringTable.Get(679423974) || type == StringTable.Get(679423947))
                {
                    _disabledShortcuts.RestoreShortcut(stItem.PathInfo);
                }
                else if (type == StringTable.Get(679423706))
                {
                    _sbIncorrectScripts.AppendFormat(StringTable.Get(679424504), stItem.Name);
                }
            }
            catch (Exception ex)
            {
                _exceptions.Add(string.Join(StringTable.Get(679453126), new[]
                                               {
                                                   stItem.PathInfo,
                                                   stItem.ArchitectureType,
                                                   StartupItem.DescriptionFrom(stItem.Description)
                                               }));
                Logger.AppendLine(ex.Message, StringTable.Get(679424488), true);
            }

            stItem.IsSelected = true;
        }

        /// <summary>
        /// Disables an item without deleting it. A registry value is rewritten with the same prefix
        /// that LoadRegistryStartups puts before its commands, followed by Description. Only
        /// startup-folder files with the first accepted extension are moved aside; other files just
        /// have their attributes reset. Task items add an entry for the helper. IsSelected becomes
        /// false whether or not the change succeeded.
        /// </summary>
        private void SetUnSelected(StartupItem stItem)
        {
            if (!stItem.IsSelected)
            {
                return;
            }

            try
            {
                string type = stItem.Type;
                if (type == StringTable.Get(679423889) || type == StringTable.Get(679423884))
                {
                    RegistryView wowRegistryView;
                    wowRegistryView = stItem.ArchitectureType == StringTable.Get(679423604)
                                          ? RegistryView.Registry64
                                          : RegistryView.Registry32;
                    using (RegistryKey registryKey = RegistryKey.OpenBaseKey(
                           stItem.Type == StringTable.Get(679423884)
                               ? RegistryHive.LocalMachine
                               : RegistryHive.CurrentUser, wowRegistryView))
                    {
                        if (registryKey != null &&
                            registryKey.OpenSubKey(StringTable.Get(679423542), true) != null)
                        {
                            registryKey.OpenSubKey(StringTable.Get(679423542), true).SetValue(
                                stItem.Name, StringTable.Get(679456115) + stItem.Description);
                        }
                    }
                }
                else if (type == StringTable.Get(679423974) || type == StringTable.Get(679423947))
                {
                    string path = stItem.PathInfo;
                    Wow64Interop.DisableWow64FSRedirection(ref Wow64Interop.Wow64Value);
                    if (File.Exists(path))
                    {
                        // Resets attributes to Normal, for example clearing read-only, before the
                        // file is moved into AppData.
                        File.SetAttributes(path, FileAttributes.Normal);
                        if (Path.GetExtension(path) == StringTable.Get(679423614))
                        {
                            _disabledShortcuts.DisableShortcut(path, stItem.Type);
                        }
                    }
                }
                else if (type == StringTable.Get(679423706))
                {
                    _sbIncorrectScripts.AppendFormat(StringTable.Get(679424475), stItem.Name);
                }
            }
            catch (Exception ex)
            {
                _exceptions.Add(string.Join(StringTable.Get(679453126), new[]
                                               {
                                                   stItem.PathInfo,
                                                   stItem.ArchitectureType,
                                                   StringTable.Get(679456115) + stItem.Description
                                               }));
                Logger.AppendLine(ex.Message, StringTable.Get(679424458), true);
            }

            stItem.IsSelected = false;
        }

        /// <summary>
        /// Locks or unlocks Cancel, Apply and the list together, so the rows cannot change while
        /// Apply is working through them.
        /// </summary>
        private void EnableButtons(bool status)
        {
            btnCancel.Enabled = status;
            btnApplyChanged.Enabled = status;
            lstStartUpItems.Enabled = status;
        }

        /// <summary>
        /// Starts a helper executable from this application's folder through the shell, passing the
        /// file path in quotes so paths with spaces stay one argument. On Vista and later a verb is
        /// also set. The call blocks the UI thread until the helper exits. The process is disposed
        /// only after ExitCode has been read.
        /// </summary>
        private int RunSelfHelper(string command)
        {
            ProcessStartInfo startInfo =
                new ProcessStartInfo(
                    Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), StringTable.Get(679424319)),
                    "\"" + command + "\"")
                    {UseShellExecute = true};
                    

            if (Helper.Helper.VistaAndAbove)
            {
                startInfo.Verb = StringTable.Get(679466944);
            }

            Process p = new Process
                            {
                                EnableRaisingEvents = true,
                                StartInfo = startInfo
                            };
            try
            {
                p.Start();
                p.WaitForExit();

                return p.ExitCode;
            }
            catch (Exception)
            {
                // -2 signals that the helper could not be run, which btnApplyChanged_Click treats
                // like any other negative exit code.
                return -2;
            }
            finally
            {
                p.Dispose();
            }
        }

        private void TitleLink_Click(object sender, EventArgs e)
        {
            getBaseForm().ShowTrayMenu();
        }

        private void ToolsStartUp_MouseDown(object sender, MouseEventArgs e)
        {
            getBaseForm().DragWindow(e);
        }

        /// <summary>
        /// Handles the Tools button by switching the base form to the Tools view.
        /// </summary>
        private void lblSettingsBtnStartUp_Click(object sender, EventArgs e)
        {
            getBaseForm().ShowView(NavigationTarget.Tools);
        }

        /// <summary>
        /// Turns an internal type label into localised text. Any other string, such as a scheduled
        /// task's type, is shown unchanged.
        /// </summary>
        private string GetStringValue(string item)
        {
            if (item == StringTable.Get(679423889))
            {
                return StringResources.LocalizedText396();
            }

            if (item == StringTable.Get(679423884))
            {
                return StringResources.LocalizedText397();
            }

            if (item == StringTable.Get(679423974))
            {
                return StringResources.LocalizedText435();
            }

            if (item == StringTable.Get(679423947))
            {
                return StringResources.LocalizedText434();
            }

            if (item == StringTable.Get(679423706))
            {
                return StringResources.LocalizedText436();
            }

            return item;
        }

        /// <summary>
        /// Builds the list in code rather than in the designer, so it must run after
        /// InitializeComponent has created imageList1. Size and position are scaled by dpiScale; at
        /// 1.25, 780×170 becomes 975×212, because the cast truncates 212.5. The control is added
        /// inside SuspendLayout/ResumeLayout so layout runs only once.
        /// </summary>
        private void InitializeListView()
        {
            lstStartUpItems = new GlacialList();
            lstStartUpItems.AllowColumnResize = true;
            lstStartUpItems.AllowMultiselect = false;
            lstStartUpItems.AlternateBackground = Color.FromArgb(224, 224, 224);
            lstStartUpItems.AlternatingColors = false;
            lstStartUpItems.AutoHeight = false;
            lstStartUpItems.BackColor = Color.White;
            lstStartUpItems.BackgroundStretchToFit = true;
            lstStartUpItems.BorderColor = Color.Black;
            lstStartUpItems.BorderStyle = FlatStyle.Standard;
            lstStartUpItems.BorderWidth = 0;
            lstStartUpItems.CheckBoxChecked = ImageResources.BitmapResource35();
            lstStartUpItems.CheckBoxUnchecked = ImageResources.BitmapResource36();
            lstStartUpItems.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
            lstStartUpItems.ControlStyle = GLControlStyles.XP;
            lstStartUpItems.ForeColor = Color.Black;
            lstStartUpItems.FullRowSelect = true;
            lstStartUpItems.GridColor = Color.FromArgb(240, 240, 240);
            lstStartUpItems.GridLines = GLGridLines.gridVertical;
            lstStartUpItems.GridLinesInHeader = false;
            lstStartUpItems.GridLineStyle = GLGridLineStyles.gridSolid;
            lstStartUpItems.GridLineWidth = 1F;
            lstStartUpItems.GridTypes = GLGridTypes.gridNormal;
            // The header and row fonts use the same face, size and character set.
            lstStartUpItems.HeaderFont = new Font(StringTable.Get(679449310), 8F,FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lstStartUpItems.Font = new Font(StringTable.Get(679449310), 8F,FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lstStartUpItems.HeaderHeight = (int)(BaseForm.dpiScale * 22);
            lstStartUpItems.HeaderVisible = true;
            lstStartUpItems.HeaderWordWrap = false;
            lstStartUpItems.HotColumnTracking = false;
            lstStartUpItems.HotItemTracking = true;
            lstStartUpItems.HotTrackingColor = Color.SlateGray;
            lstStartUpItems.HoverEvents = false;
            lstStartUpItems.HoverTime = 1;
            lstStartUpItems.ImageColumnAccending = ImageResources.BitmapResource142();
            lstStartUpItems.ImageColumnDescending = ImageResources.BitmapResource141();
            lstStartUpItems.ImageList = imageList1;
            lstStartUpItems.ItemHeight = (int)(BaseForm.dpiScale * 24);
            lstStartUpItems.ItemWordWrap = false;
            lstStartUpItems.Location = new Point((int)(BaseForm.dpiScale * 35),
                                                 (int) (BaseForm.dpiScale*290));
            lstStartUpItems.Name = StringTable.Get(679449147);
            lstStartUpItems.RadioButton = false;
            lstStartUpItems.RadioChecked = null;
            lstStartUpItems.RadioUnchecked = null;
            lstStartUpItems.RadioUncheckedDisabled = null;
            lstStartUpItems.Selectable = false;
            lstStartUpItems.SelectedTextColor = Color.Black;
            lstStartUpItems.SelectionColor =Color.Lavender;
            lstStartUpItems.ShowBorder = false;
            lstStartUpItems.ShowFocusRect = false;
            lstStartUpItems.Size = new Size((int) (BaseForm.dpiScale*780),
                                            (int) (BaseForm.dpiScale*170));
            lstStartUpItems.SortType = SortTypes.InsertionSort;
            lstStartUpItems.SuperFlatClickedColor = Color.LightBlue;
            lstStartUpItems.SuperFlatHeaderColor = Color.White;
            lstStartUpItems.TabIndex = 325;
            lstStartUpItems.Text = StringTable.Get(679449147);
            lstStartUpItems.Padding = new Padding((int) (BaseForm.dpiScale*5), 0, 0, 0);
            lstStartUpItems.SelectedIndexChanged += lstStartUpItems_SelectedIndexChanged;
            SuspendLayout();
            Controls.Add(lstStartUpItems);
           
            ResumeLayout();
        }

        /// <summary>
        /// Apply is enabled unless the selection change reports -1 as its first value.
        /// </summary>
        void lstStartUpItems_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            btnApplyChanged.Enabled = e.GetFirstValue() != -1;
        }

        /// <summary>
        /// Disposes the designer's component container, including imageList1, before the base
        /// control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblStartUp = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.lblStartUpSettinngs = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.lblEnableStartUp = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.lblRemoveStartUp = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemOpen = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem7 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemRemoveStartup = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ptbStartUpIcon = new System.Windows.Forms.PictureBox();
            this.btnApplyChanged = new ScanButton();
            this.btnCancel = new ScanButton();
            this.btnTools = new ScanButton();
            this.btnCloseForm = new ActionButtonControl();
            this.btnMaximizeForm = new ActionButtonControl();
            this.TitleLink = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.tblHeader = new GridLayoutPanel();
            this.flpHeader = new FlowPanel();
            this.HeaderIcon = new System.Windows.Forms.PictureBox();
            this.HeaderText = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.HeaderSubText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ptbStartUpIcon)).BeginInit();
            this.tblHeader.SuspendLayout();
            this.flpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStartUp
            // 
            this.lblStartUp.AutoEllipsis = true;
            this.lblStartUp.AutoSize = false;
            this.lblStartUp.Font = new System.Drawing.Font(StringTable.Get(679453168), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblStartUp.ForeColor = System.Drawing.Color.White;
            this.lblStartUp.Location = new System.Drawing.Point(0, 114);
            this.lblStartUp.Name = StringTable.Get(679422128);
            this.lblStartUp.Size = new System.Drawing.Size(850, 36);
            this.lblStartUp.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblStartUp.StateCommon.TextColor = System.Drawing.Color.White;
            this.lblStartUp.Text = StringTable.Get(679422124);
            this.lblStartUp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStartUpSettinngs
            // 
            this.lblStartUpSettinngs.AutoEllipsis = true;
            this.lblStartUpSettinngs.AutoSize = false;
            this.lblStartUpSettinngs.Font = new System.Drawing.Font(StringTable.Get(679453168), 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblStartUpSettinngs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.lblStartUpSettinngs.Location = new System.Drawing.Point(125, 80);
            this.lblStartUpSettinngs.Name = StringTable.Get(679422175);
            this.lblStartUpSettinngs.Size = new System.Drawing.Size(600, 24);
            this.lblStartUpSettinngs.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblStartUpSettinngs.StateCommon.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.lblStartUpSettinngs.Text = StringTable.Get(679422003);
            this.lblStartUpSettinngs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEnableStartUp
            // 
            this.lblEnableStartUp.AutoEllipsis = true;
            this.lblEnableStartUp.AutoSize = false;
            this.lblEnableStartUp.Font = new System.Drawing.Font(StringTable.Get(679453168), 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblEnableStartUp.ForeColor = System.Drawing.Color.White;
            this.lblEnableStartUp.Location = new System.Drawing.Point(225, 206);
            this.lblEnableStartUp.Name = StringTable.Get(679422412);
            this.lblEnableStartUp.Size = new System.Drawing.Size(400, 23);
            this.lblEnableStartUp.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblEnableStartUp.StateCommon.TextColor = System.Drawing.Color.White;
            this.lblEnableStartUp.Text = StringTable.Get(679422241);
            this.lblEnableStartUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemoveStartUp
            // 
            this.lblRemoveStartUp.AutoEllipsis = true;
            this.lblRemoveStartUp.AutoSize = false;
            this.lblRemoveStartUp.Font = new System.Drawing.Font(StringTable.Get(679453168), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRemoveStartUp.ForeColor = System.Drawing.Color.White;
            this.lblRemoveStartUp.Location = new System.Drawing.Point(0, 229);
            this.lblRemoveStartUp.Name = StringTable.Get(679422490);
            this.lblRemoveStartUp.Size = new System.Drawing.Size(850, 60);
            this.lblRemoveStartUp.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRemoveStartUp.StateCommon.TextColor = System.Drawing.Color.White;
            this.lblRemoveStartUp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems2});
            this.kryptonContextMenu1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem1,
            this.kryptonContextMenuItem3,
            this.kryptonContextMenuItem4,
            this.kryptonContextMenuItem5,
            this.kryptonContextMenuItemOpen,
            this.kryptonContextMenuItem6,
            this.kryptonContextMenuItem7,
            this.kryptonContextMenuItemRemoveStartup});
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.Text = StringResources.LocalizedText351();
            // 
            // kryptonContextMenuItem3
            // 
            this.kryptonContextMenuItem3.Text = StringResources.LocalizedText353();
            // 
            // kryptonContextMenuItem4
            // 
            this.kryptonContextMenuItem4.Text = StringResources.LocalizedText355();
            // 
            // kryptonContextMenuItem5
            // 
            this.kryptonContextMenuItem5.Text = StringResources.LocalizedText357();
            // 
            // kryptonContextMenuItemOpen
            // 
            this.kryptonContextMenuItemOpen.Text = StringResources.LocalizedText354();
            // 
            // kryptonContextMenuItem6
            // 
            this.kryptonContextMenuItem6.Text = StringResources.LocalizedText358();
            // 
            // kryptonContextMenuItem7
            // 
            this.kryptonContextMenuItem7.Text = StringResources.LocalizedText359();
            // 
            // kryptonContextMenuItemRemoveStartup
            // 
            this.kryptonContextMenuItemRemoveStartup.Text = StringResources.LocalizedText356();
            // 
            // ptbStartUpIcon
            // 
            this.ptbStartUpIcon.BackColor = System.Drawing.Color.Transparent;
            this.ptbStartUpIcon.Image = ImageResources.BitmapResource125();
            this.ptbStartUpIcon.Location = new System.Drawing.Point(405, 160);
            this.ptbStartUpIcon.Name = StringTable.Get(679449186);
            this.ptbStartUpIcon.Size = new System.Drawing.Size(40, 40);
            this.ptbStartUpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbStartUpIcon.TabIndex = 315;
            this.ptbStartUpIcon.TabStop = false;
            // 
            // btnApplyChanged
            // 
            this.btnApplyChanged.SetTextColor(System.Drawing.Color.White);
            this.btnApplyChanged.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
            this.btnApplyChanged.Enabled = false;
            this.btnApplyChanged.Font = new System.Drawing.Font(StringTable.Get(679453168), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnApplyChanged.SetDisabledImage(ImageResources.BitmapResource117());
            this.btnApplyChanged.SetNormalImage(ImageResources.BitmapResource18());
            this.btnApplyChanged.SetPressedImage(ImageResources.BitmapResource19());
            this.btnApplyChanged.SetTrackingImage(ImageResources.BitmapResource20());
            this.btnApplyChanged.Location = new System.Drawing.Point(175, 470);
            this.btnApplyChanged.Name = StringTable.Get(679424272);
            this.btnApplyChanged.Size = new System.Drawing.Size(123, 25);
            this.btnApplyChanged.TabIndex = 300;
            this.btnApplyChanged.AddBtnClickHandler(new System.EventHandler(this.btnApplyChanged_Click));
            // 
            // btnCancel
            // 
            this.btnCancel.SetTextColor(System.Drawing.Color.White);
            this.btnCancel.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
            this.btnCancel.Font = new System.Drawing.Font(StringTable.Get(679453168), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.SetDisabledImage(ImageResources.BitmapResource117());
            this.btnCancel.SetNormalImage(ImageResources.BitmapResource18());
            this.btnCancel.SetPressedImage(ImageResources.BitmapResource19());
            this.btnCancel.SetTrackingImage(ImageResources.BitmapResource20());
            this.btnCancel.Location = new System.Drawing.Point(35, 470);
            this.btnCancel.Name = StringTable.Get(679424257);
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 299;
            this.btnCancel.AddBtnClickHandler(new System.EventHandler(this.lblRemoveStartUp_Click));
            // 
            // btnTools
            // 
            this.btnTools.SetTextColor(System.Drawing.Color.White);
            this.btnTools.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
            this.btnTools.Font = new System.Drawing.Font(StringTable.Get(679453168), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTools.SetDisabledImage(ImageResources.BitmapResource117());
            this.btnTools.SetNormalImage(ImageResources.BitmapResource18());
            this.btnTools.SetPressedImage(ImageResources.BitmapResource19());
            this.btnTools.SetTrackingImage(ImageResources.BitmapResource20());
            this.btnTools.Location = new System.Drawing.Point(715, 470);
            this.btnTools.Name = StringTable.Get(679449108);
            this.btnTools.Size = new System.Drawing.Size(100, 25);
            this.btnTools.TabIndex = 298;
            this.btnTools.AddBtnClickHandler(new System.EventHandler(this.lblSettingsBtnStartUp_Click));
            // 
            // btnCloseForm
            // 
            this.btnCloseForm.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseForm.Location = new System.Drawing.Point(775, 0);
            this.btnCloseForm.Name = StringTable.Get(679449431);
            this.btnCloseForm.Size = new System.Drawing.Size(30, 20);
            this.btnCloseForm.TabIndex = 9;
            this.btnCloseForm.AddBtnClickHandler(new System.EventHandler(this.lblClose_Click));
            // 
            // btnMaximizeForm
            // 
            this.btnMaximizeForm.BackColor = System.Drawing.Color.Transparent;
            this.btnMaximizeForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMaximizeForm.Location = new System.Drawing.Point(805, 0);
            this.btnMaximizeForm.Name = StringTable.Get(679449410);
            this.btnMaximizeForm.Size = new System.Drawing.Size(45, 20);
            this.btnMaximizeForm.TabIndex = 8;
            this.btnMaximizeForm.AddBtnClickHandler(new System.EventHandler(this.lblMinimize_Click));
            // 
            // TitleLink
            // 
            this.TitleLink.AutoSize = false;
            this.TitleLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TitleLink.Font = new System.Drawing.Font(StringTable.Get(679453168), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TitleLink.ForeColor = System.Drawing.Color.White;
            this.TitleLink.Location = new System.Drawing.Point(640, 515);
            this.TitleLink.Name = StringTable.Get(679449538);
            this.TitleLink.Size = new System.Drawing.Size(60, 30);
            this.TitleLink.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TitleLink.StateCommon.TextColor = System.Drawing.Color.White;
            this.TitleLink.Text = StringTable.Get(679454416);
            this.TitleLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TitleLink.Click += new System.EventHandler(this.TitleLink_Click);
            // 
            // tblHeader
            // 
            this.tblHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.tblHeader.AutoSize = true;
            this.tblHeader.BackColor = System.Drawing.Color.Transparent;
            this.tblHeader.ColumnCount = 1;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.Controls.Add(this.flpHeader, 0, 0);
            this.tblHeader.Controls.Add(this.HeaderSubText, 0, 1);
            this.tblHeader.Location = new System.Drawing.Point(435, 10);
            this.tblHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tblHeader.Name = StringTable.Get(679449266);
            this.tblHeader.RowCount = 2;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(340, 40);
            this.tblHeader.TabIndex = 436;
            // 
            // flpHeader
            // 
            this.flpHeader.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flpHeader.AutoSize = true;
            this.flpHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpHeader.BackColor = System.Drawing.Color.Transparent;
            this.flpHeader.Controls.Add(this.HeaderIcon);
            this.flpHeader.Controls.Add(this.HeaderText);
            this.flpHeader.Location = new System.Drawing.Point(0, 0);
            this.flpHeader.Margin = new System.Windows.Forms.Padding(0);
            this.flpHeader.Name = StringTable.Get(679449243);
            this.flpHeader.Size = new System.Drawing.Size(340, 20);
            this.flpHeader.TabIndex = 412;
            // 
            // HeaderIcon
            // 
            this.HeaderIcon.Image = ImageResources.BitmapResource79();
            this.HeaderIcon.Location = new System.Drawing.Point(0, 0);
            this.HeaderIcon.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderIcon.Name = StringTable.Get(679449224);
            this.HeaderIcon.Size = new System.Drawing.Size(20, 20);
            this.HeaderIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.HeaderIcon.TabIndex = 0;
            this.HeaderIcon.TabStop = false;
            // 
            // HeaderText
            // 
            this.HeaderText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.HeaderText.Font = new System.Drawing.Font(StringTable.Get(679453168), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.HeaderText.ForeColor = System.Drawing.Color.White;
            this.HeaderText.Location = new System.Drawing.Point(20, 0);
            this.HeaderText.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderText.Name = StringTable.Get(679449334);
            this.HeaderText.Size = new System.Drawing.Size(0, 20);
            this.HeaderText.StateCommon.Font = new System.Drawing.Font(StringTable.Get(679453168), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.HeaderText.StateCommon.TextColor = System.Drawing.Color.White;
            this.HeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // HeaderSubText
            // 
            this.HeaderSubText.AutoSize = true;
            this.HeaderSubText.Font = new System.Drawing.Font(StringTable.Get(679453168), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeaderSubText.ForeColor = System.Drawing.Color.White;
            this.HeaderSubText.Location = new System.Drawing.Point(20, 20);
            this.HeaderSubText.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.HeaderSubText.Name = StringTable.Get(679449316);
            this.HeaderSubText.Size = new System.Drawing.Size(0, 18);
            this.HeaderSubText.TabIndex = 413;
            // 
            // ToolsStartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = ImageResources.BitmapResource77();
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tblHeader);
            this.Controls.Add(this.TitleLink);
            this.Controls.Add(this.ptbStartUpIcon);
            this.Controls.Add(this.btnApplyChanged);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTools);
            this.Controls.Add(this.lblRemoveStartUp);
            this.Controls.Add(this.lblEnableStartUp);
            this.Controls.Add(this.lblStartUp);
            this.Controls.Add(this.lblStartUpSettinngs);
            this.Controls.Add(this.btnCloseForm);
            this.Controls.Add(this.btnMaximizeForm);
            this.DoubleBuffered = true;
            this.Name = StringTable.Get(679424268);
            this.Size = new System.Drawing.Size(850, 550);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolsStartUp_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.ptbStartUpIcon)).EndInit();
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            this.flpHeader.ResumeLayout(false);
            this.flpHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Keeps a record of startup-folder shortcuts that were moved into AppData, so they can be
        /// moved back later. Its constructor is private, so instances come only from Load. Every
        /// change is written back to the same XML file.
        /// </summary>
        [Serializable]
        public sealed class DisabledShortcuts
        {
            /// <summary>
            /// Each Entry holds where the shortcut was (OriginalPath), where it now lives
            /// (StoredPath) and the folder label it came from (Location).
            /// </summary>
            public List<Entry> Items;
            DisabledShortcuts()
            { }

            /// <summary>
            /// AppData is joined to the table string by plain concatenation, with no path separator
            /// added. The field is static, so all instances read and write one file.
            /// </summary>
            static string SerializeFileName = Helper.Helper.AppData + StringTable.Get(679423041);

            [Serializable]
            public struct Entry
            {
                public string OriginalPath;
                public string StoredPath;
                public string Location;
            }

            /// <summary>
            /// Moves a shortcut out of its startup folder and records it. The stored name is built
            /// from AppData, the file name and Environment.TickCount, so disabling the same file
            /// name twice gives different stored paths. A path already in Items, compared ignoring
            /// case, is a no-op and nothing is moved. WOW64 redirection is turned off before the
            /// move so the real file is used.
            /// </summary>
            public void DisableShortcut(string filename, string location)
            {
                string disablePath = string.Format(StringTable.Get(679423932), Helper.Helper.AppData, Path.GetFileName(filename), Environment.TickCount);

                if (ContainsOriginalPath(filename))
                    return;

                Items.Add(new Entry()
                              {
                                  OriginalPath = filename,
                                  StoredPath = disablePath,
                                  Location = location
                              });

                Wow64Interop.DisableWow64FSRedirection(ref Wow64Interop.Wow64Value);
                File.Move(filename, disablePath);

                SaveToFile();
            }

            /// <summary>
            /// Compares using the current culture and ignoring case, so a path differing only in
            /// letter case counts as already present.
            /// </summary>
            public bool ContainsOriginalPath(string filename)
            {
                foreach (var item in Items)
                    if (string.Equals(filename, item.OriginalPath, StringComparison.CurrentCultureIgnoreCase))
                        return true;
                return false;
            }

            /// <summary>
            /// Moves the first matching stored file back to its original path and removes that
            /// entry. The break is needed because removing from Items while the foreach is running
            /// would make the next iteration throw. The file is saved even when no entry matched.
            /// </summary>
            public void RestoreShortcut(string filename)
            {
                Wow64Interop.DisableWow64FSRedirection(ref Wow64Interop.Wow64Value);
                foreach (var item in Items)
                {
                    if (string.Equals(item.OriginalPath, filename, StringComparison.CurrentCultureIgnoreCase))
                    {
                        File.Move(item.StoredPath, filename);
                        Items.Remove(item);
                        break;
                    }

                }

                SaveToFile();
            }

            /// <summary>
            /// Rewrites the whole XML file from the current Items; File.Create truncates any
            /// existing content first.
            /// </summary>
            public void SaveToFile()
            {
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(Items.GetType());
                using (var file = File.Create(SerializeFileName))
                {
                    xs.Serialize(file, Items);
                }
            }

            /// <summary>
            /// Starts with an empty list when the file does not exist, so Items is never null after
            /// Load. A corrupt file makes Deserialize throw, and the exception is not caught here.
            /// </summary>
            public static DisabledShortcuts Load()
            {
                List<DisabledShortcuts.Entry> list = new List<Entry>();

                System.Xml.Serialization.XmlSerializer xs
                    = new System.Xml.Serialization.XmlSerializer(typeof(List<Entry>));
                if (File.Exists(SerializeFileName))
                {
                    using (var file = File.OpenRead(SerializeFileName))
                    {
                        list.AddRange((List<Entry>)xs.Deserialize(file));
                    }

                }

                return new DisabledShortcuts()
                           {Items = list};
            }
        }
    }
}
