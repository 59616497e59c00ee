/*
 * Shows the outcome of a finished scan: counts, scan details and a checkable list of found issues
 * for which the user picks actions and then starts a clean-up. RefreshResults fills the labels
 * from the last history file, Global.Proxy and the main form's in-progress panel, and
 * PopulateIssues builds one row per FoundIssues entry with the issue kept on the row's Tag. The
 * action drop button writes the chosen action onto every checked issue through ApplySelectedAction
 * and ParseAction. OnCleanClick opens a modal CleanProgressForm; FinishCleanDialog, which this
 * class never calls itself, updates the action column and the cleaned count and then closes that
 * dialog, after which OnCleanClick runs RefreshResults(true). SetMainForm must be called before
 * any handler runs, because most of them reach the main form through GetMainForm without a null
 * check.
 */
using AV;
using AV.ListView;
using AvSrvEngine;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using Setup;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A fixed 850 by 550 panel; designer controls are placed in unscaled pixels and left to DPI
/// auto-scaling, while the issues list is sized by hand with BaseForm.dpiScale.
/// </summary>
public sealed class ScanResultsView : UserControl
{
    /// <summary>
    /// Created in InitializeIssuesList rather than by the designer; column 0 carries the check
    /// boxes and column 5 holds the action text that FinishCleanDialog rewrites after a clean.
    /// </summary>
    private GlacialList issuesList;

    /// <summary>
    /// True from the start of OnCleanClick until its modal dialog returns; other views read it
    /// through IsBusy.
    /// </summary>
    private bool busy;

    private bool resultsReady;

    /// <summary>
    /// Only OnCleanClick sets this, and this class never sets it back to false.
    /// </summary>
    private bool resultsShown;

    /// <summary>
    /// Reused across clean clicks while it is not disposed; FinishCleanDialog closes it by setting
    /// its DialogResult.
    /// </summary>
    private CleanProgressForm cleanProgressForm;

    /// <summary>
    /// Null until SetMainForm is called, and nearly every handler dereferences it.
    /// </summary>
    private BaseForm mainForm;

    /// <summary>
    /// Owns actionMenu, because the menu is created with this container, so Dispose releases the
    /// menu with it.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Wired in InitializeComponent to the main form's ForceExit.
    /// </summary>
    private ActionButtonControl forceExitButton;

    /// <summary>
    /// Wired in InitializeComponent to the main form's OnExitRequested.
    /// </summary>
    private ActionButtonControl closeButton;

    private KryptonWrapLabel statusLabel;

    private KryptonWrapLabel summaryLabel;

    private KryptonWrapLabel scanInfoHeaderLabel;

    private KryptonWrapLabel scanDateLabel;

    private KryptonWrapLabel scanTypeCaptionLabel;

    private KryptonWrapLabel durationCaptionLabel;

    private KryptonWrapLabel scannedCaptionLabel;

    private KryptonWrapLabel foundCaptionLabel;

    private KryptonWrapLabel cleanedCaptionLabel;

    private ScanButton backButton;

    private ScanButton detailsButton;

    private KryptonWrapLabel foundCountLabel;

    private KryptonWrapLabel scannedCountLabel;

    private KryptonWrapLabel resultsHeaderLabel;

    private KryptonWrapLabel scanTypeLabel;

    private KryptonWrapLabel durationLabel;

    private KryptonWrapLabel cleanedCountLabel;

    private ScanButton selectAllButton;

    private ScanButton cleanButton;

    private KryptonWrapLabel actionHintLabel;

    private KryptonContextMenuItems contextMenuItems;

    /// <summary>
    /// Its Text doubles as the currently chosen action; ApplySelectedAction and ParseAction compare
    /// that text with localized strings.
    /// </summary>
    private KryptonDropButton actionDropButton;

    /// <summary>
    /// Holds four entries in the order default, quarantine, log-only, ignore; index 0 is read
    /// wherever the default text is needed.
    /// </summary>
    private ContextMenuStrip actionMenu;

    private ToolStripMenuItem defaultActionMenuItem;

    private ToolStripMenuItem quarantineMenuItem;

    private ToolStripMenuItem logOnlyMenuItem;

    private ToolStripMenuItem ignoreMenuItem;

    private KryptonWrapLabel definitionsCaptionLabel;

    private KryptonWrapLabel definitionsVersionLabel;

    public KryptonWrapLabel helpLabel;

    private DoubleBufferedTablePanel resultsTable;

    private DoubleBufferedTablePanel scanInfoTable;

    private GridLayoutPanel headerLayout;

    private FlowPanel headerFlow;

    public PictureBox logoPicture;

    /// <summary>
    /// No text is assigned to this label anywhere in this class.
    /// </summary>
    public KryptonWrapLabel headingLabel;

    /// <summary>
    /// No text is assigned to this label anywhere in this class; it sits under the heading row in
    /// headerLayout.
    /// </summary>
    public System.Windows.Forms.Label copyrightLabel;

    /// <summary>
    /// The order matters: InitializeComponent creates the labels and menu, InitializeIssuesList
    /// must run before the columns are added, and ApplyTheme runs last so its colours replace the
    /// designer ones.
    /// </summary>
    public ScanResultsView()
    {
        InitializeComponent();
        // The columns added below need the list to exist, so this must come before them.
        InitializeIssuesList();
        // The returned string is compared with two table strings below to pick the font and the
        // caption format.
        string text = Helper.Helper.MyCultureInfo();
        // Joins two localized parts with a line break so the summary takes two lines.
        summaryLabel.Text = string.Format(StringTable.GetString(679421353), StringResources.LocalizedText289(), Environment.NewLine, StringResources.LocalizedText290());
        // The culture check changes the details button font only, using character set 204.
        if (text == StringTable.GetString(679449700))
        {
            detailsButton.Font = new Font(StringTable.GetString(679453168), 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
        }
        // For every culture but one, these captions are wrapped in a format with an extra suffix;
        // that culture shows the bare text.
        if (text != StringTable.GetString(679450887))
        {
            scanTypeCaptionLabel.Text = string.Format(StringTable.GetString(679450894), StringResources.LocalizedText281(), StringTable.GetString(679456115));
            definitionsCaptionLabel.Text = string.Format(StringTable.GetString(679450894), StringResources.LocalizedText117(), StringTable.GetString(679456115));
            cleanedCaptionLabel.Text = string.Format(StringTable.GetString(679450894), StringResources.LocalizedText119(), StringTable.GetString(679456115));
        }
        else
        {
            scanTypeCaptionLabel.Text = StringResources.LocalizedText281();
            definitionsCaptionLabel.Text = StringResources.LocalizedText117();
            cleanedCaptionLabel.Text = StringResources.LocalizedText119();
        }
        // Unlike the three captions above, the duration caption is wrapped in the format for every
        // culture.
        durationCaptionLabel.Text = string.Format(StringTable.GetString(679450894), StringResources.LocalizedText118(), StringTable.GetString(679456115));
        scannedCaptionLabel.Text = StringResources.LocalizedText288();
        foundCaptionLabel.Text = StringResources.LocalizedText400();
        scanInfoHeaderLabel.Text = StringResources.LocalizedText304();
        resultsHeaderLabel.Text = StringResources.LocalizedText293();
        backButton.Text = StringResources.LocalizedText060();
        detailsButton.Text = StringResources.LocalizedText039();
        scanInfoHeaderLabel.Text = StringResources.LocalizedText294();
        resultsHeaderLabel.Text = StringResources.LocalizedText293();
        // Clicking this label opens the main form's tray menu through OnHelpClick.
        helpLabel.Text = StringResources.LocalizedText035();
        // Only shown before a clean; RefreshResults(true) and OnCleanClick hide it together with
        // the action controls.
        actionHintLabel.Text = StringResources.LocalizedText292();
        // Column widths follow the DPI scale; at 1.5 the first column is 94 × 1.5 = 141 pixels.
        issuesList.Columns.Add(StringResources.LocalizedText003(), (int)(94f * BaseForm.dpiScale));
        issuesList.Columns.Add(StringResources.LocalizedText270(), (int)(140f * BaseForm.dpiScale));
        issuesList.Columns.Add(StringResources.LocalizedText265(), (int)(102f * BaseForm.dpiScale));
        issuesList.Columns.Add(StringResources.LocalizedText266(), (int)(112f * BaseForm.dpiScale));
        issuesList.Columns.Add(StringResources.LocalizedText360(), (int)(220f * BaseForm.dpiScale));
        issuesList.Columns.Add(StringResources.LocalizedText291(), (int)(96f * BaseForm.dpiScale));
        // Only the first column has check boxes, and those check states drive which issues are
        // cleaned.
        issuesList.Columns.GetColumn(0).CheckBoxes = true;
        // Stays disabled until a row is checked; RefreshResults and OnItemChanged enable it from
        // the checked count.
        actionDropButton.Enabled = false;
        selectAllButton.Text = StringResources.LocalizedText310();
        cleanButton.Text = StringResources.LocalizedText283();
        // The drop button starts on the first menu entry, the default action.
        actionDropButton.Text = (actionMenu.Items[0] as ToolStripMenuItem).Text;
        // Called after InitializeComponent so the white designer text colours are replaced by the
        // theme colours.
        ApplyTheme();
    }

    /// <summary>
    /// Adds the given controls to this view; four are then hidden and the root directory, count and
    /// kind labels and the picture stay visible.
    /// </summary>
    public ScanResultsView(KryptonWrapLabel Label_ScanType, KryptonWrapLabel Label_MalwareType, KryptonWrapLabel Label_MalwareName, KryptonWrapLabel Label_MalwareAction, KryptonWrapLabel Label_MalwareKind, KryptonWrapLabel Label_RootDirectoryName, KryptonWrapLabel Label_MalwareCount, PictureBox PictureBox_Image)
        : this()
    {
        base.Controls.Add(Label_ScanType);
        base.Controls.Add(Label_MalwareType);
        base.Controls.Add(Label_MalwareName);
        base.Controls.Add(Label_MalwareAction);
        base.Controls.Add(Label_MalwareKind);
        base.Controls.Add(Label_RootDirectoryName);
        base.Controls.Add(Label_MalwareCount);
        base.Controls.Add(PictureBox_Image);
        Label_ScanType.Visible = false;
        Label_MalwareName.Visible = false;
        Label_MalwareAction.Visible = false;
        Label_MalwareType.Visible = false;
    }

    /// <summary>
    /// Read by other views to tell whether a clean-up is still running; OnCleanClick sets it for
    /// the whole time its modal dialog is open.
    /// </summary>
    public bool IsBusy()
    {
        return busy;
    }

    public void SetBusy(bool value)
    {
        busy = value;
    }

    /// <summary>
    /// True once RefreshResults has filled the view; OnBackClick clears it so the results are not
    /// treated as current after leaving.
    /// </summary>
    public bool IsResultsReady()
    {
        return resultsReady;
    }

    public void SetResultsReady(bool value)
    {
        resultsReady = value;
    }

    /// <summary>
    /// Once true, RefreshResults shows the post-clean status text instead of the pre-clean one.
    /// </summary>
    public bool IsResultsShown()
    {
        return resultsShown;
    }

    public void SetResultsShown(bool value)
    {
        resultsShown = value;
    }

    /// <summary>
    /// Rescales the action menu and its items by DPI, replacing the unscaled sizes from
    /// InitializeComponent, and recolours the labels.
    /// </summary>
    private void ApplyTheme()
    {
        // The status label gets the accent colour in place of the red it has from the designer.
        statusLabel.StateCommon.TextColor = ThemeColors.AccentTeal;
        // Menu height 94 leaves room for the four 22-pixel items (88) plus margin, all DPI-scaled.
        actionMenu.Size = new Size((int)(BaseForm.dpiScale * 168f), (int)(BaseForm.dpiScale * 94f));
        // One size object is shared by all four items; at scale 1.5 each item is 252 by 33 pixels.
        Size menuItemSize = new Size((int)(BaseForm.dpiScale * 168f), (int)(BaseForm.dpiScale * 22f));
        ignoreMenuItem.Size = menuItemSize;
        logOnlyMenuItem.Size = menuItemSize;
        quarantineMenuItem.Size = menuItemSize;
        defaultActionMenuItem.Size = menuItemSize;
        KryptonWrapLabel[] themedLabels =
        {
            definitionsCaptionLabel, definitionsVersionLabel, helpLabel, headingLabel, actionHintLabel,
            cleanedCountLabel, durationLabel, scanTypeLabel, resultsHeaderLabel, scannedCountLabel,
            foundCountLabel, cleanedCaptionLabel, foundCaptionLabel, scannedCaptionLabel,
            durationCaptionLabel, scanTypeCaptionLabel, scanDateLabel, scanInfoHeaderLabel, summaryLabel
        };
        // The shared text colour is applied to every label in the list; the status label gets the
        // accent colour instead.
        foreach (KryptonWrapLabel label in themedLabels)
        {
            label.StateCommon.TextColor = ThemeColors.DarkSlate;
        }
    }

    /// <summary>
    /// Returns null until SetMainForm has been called.
    /// </summary>
    private BaseForm GetMainForm()
    {
        return mainForm;
    }

    public void SetMainForm(BaseForm mainForm)
    {
        this.mainForm = mainForm;
    }

    private void OnBackClick(object sender, EventArgs e)
    {
        SetResultsReady(false);
        // Clearing the ready flag first means the overview does not treat these results as
        // current.
        GetMainForm().ShowView(NavigationTarget.Overview);
    }

    /// <summary>
    /// afterClean chooses between the pre-clean layout, with checkable rows, visible action
    /// controls and a rebuilt list, and the post-clean one, with fixed rows, hidden controls and
    /// the cleaned count from the history file. Exceptions are logged, not thrown, and the finally
    /// block always restores the cursor and the buttons.
    /// </summary>
    internal void RefreshResults(bool afterClean)
    {
        try
        {
            base.Cursor = Cursors.WaitCursor;
            // Resets the drop button to the default entry; the null-conditional returns null when
            // the first menu item is not a ToolStripMenuItem.
            actionDropButton.Text = (actionMenu.Items[0] as ToolStripMenuItem)?.Text;
            if (issuesList != null)
            {
                // After cleaning the check boxes are hidden so rows can no longer be chosen for
                // another run.
                issuesList.Columns.GetColumn(0).CheckBoxes = !afterClean;
            }
            // With no history file path, the scanned and cleaned counts and the action controls
            // keep their previous state.
            if (AvServiceEng.LastScanHistoryFilePath != null)
            {
                // Loaded again on every refresh from the path the engine last recorded, so the
                // counts follow the latest scan.
                HistoryFile historyFile = HistoryFile.Load(AvServiceEng.LastScanHistoryFilePath);
                if (historyFile != null)
                {
                    // After a cancelled scan the live counter is shown, because the history file's
                    // total belongs to a finished scan.
                    scannedCountLabel.Text = (GetMainForm().ScanInProgressPanel.CancelRequested ? ScanInProgress.ScannedCount.ToString() : Convert.ToString(historyFile.TotalScanned));
                }
                else
                {
                    // Without a readable history file the scanned count falls back to a fixed
                    // table string, unless the scan was cancelled.
                    scannedCountLabel.Text = (GetMainForm().ScanInProgressPanel.CancelRequested ? ScanInProgress.ScannedCount.ToString() : StringTable.GetString(679447098));
                }
                if (!afterClean)
                {
                    actionDropButton.Visible = true;
                    actionHintLabel.Visible = true;
                    selectAllButton.Visible = true;
                    cleanButton.Visible = true;
                    // Before cleaning, the cleaned count is reset to the same table string the
                    // designer gives the count labels.
                    cleanedCountLabel.Text = StringTable.GetString(679452186);
                }
                else
                {
                    actionDropButton.Visible = false;
                    actionHintLabel.Visible = false;
                    selectAllButton.Visible = false;
                    cleanButton.Visible = false;
                    // With no history file after a clean, the label keeps the count
                    // FinishCleanDialog has already written.
                    if (historyFile != null)
                    {
                        cleanedCountLabel.Text = historyFile.CleanedCount.ToString();
                    }
                }
            }
            // Stops the in-progress panel's timer so it no longer runs once the results are on
            // screen.
            GetMainForm().ScanInProgressPanel.ElapsedTimer.Stop();
            statusLabel.Text = (IsResultsShown() ? StringResources.LocalizedText287() : StringResources.LocalizedText425());
            // Only the date part of the start time is shown; the duration below gives the length.
            scanDateLabel.Text = GetMainForm().ScanInProgressPanel.GetStartTime().ToShortDateString();
            // GetScanTypeText throws for an unlisted scan type, which jumps to the outer catch and
            // skips every later step up to finally, including the ready flag.
            scanTypeLabel.Text = GetScanTypeText(Global.ScanType);
            // Kept in its own try so a failure reading the definitions version does not stop the
            // rest of the refresh.
            try
            {
                // A null proxy or a blank version leaves the label empty.
                definitionsVersionLabel.Text = (((Global.Proxy != null && !string.IsNullOrWhiteSpace(Global.Proxy.DefinitionsVersion)) ? Global.Proxy.DefinitionsVersion : string.Empty));
            }
            catch (Exception ex)
            {
                Logger.AppendLine(StringTable.GetString(679421339) + ex.StackTrace, string.Empty, false);
            }
            // Duration is measured up to the moment this runs, so a later call shows a longer time
            // for the same scan.
            // Kept in its own try too: a duration format that fails leaves the label's text and
            // the rest of the refresh runs.
            try
            {
                // For example, a start at 10:00:00 and a call at 10:12:30 give a span of 12
                // minutes 30 seconds, which is then formatted with a table string.
                durationLabel.Text = (DateTime.Now - GetMainForm().ScanInProgressPanel.GetStartTime()).ToString(StringTable.GetString(679449959));
            }
            catch (Exception ex)
            {
                Logger.AppendLine(StringTable.GetString(679421411) + ex.StackTrace, string.Empty, false);
            }
            // A null proxy makes this line throw; the outer catch logs it and the ready flag keeps
            // its old value.
            foundCountLabel.Text = Convert.ToString(Global.Proxy.FoundIssues.Count);
            // After a clean the rows stay and only their action column is updated, by
            // FinishCleanDialog.
            if (!afterClean)
            {
                PopulateIssues();
            }
            // Reached only when every step above succeeded, so a failed refresh does not mark the
            // results as ready.
            SetResultsReady(true);
            // The action drop button is usable only while at least one row is checked.
            actionDropButton.Enabled = GlacialListExtensions.CountChecked(issuesList) > 0;
        }
        catch (Exception ex2)
        {
            Logger.AppendLine(StringTable.GetString(679421411) + ex2.StackTrace, string.Empty, false);
        }
        finally
        {
            // Runs even when the refresh throws, so the cursor and button states are always
            // restored.
            base.Cursor = Cursors.Default;
            // Passing false makes UpdateButtons read the list's own selection for the details
            // button.
            UpdateButtons(false);
        }
    }

    /// <summary>
    /// True on the first issue whose result is DELETE; an issue that throws is logged and skipped.
    /// </summary>
    public bool HasBannedIssues()
    {
        bool result = false;
        // A null proxy or a null issue list gives false without any logging.
        if (Global.Proxy != null && Global.Proxy.FoundIssues != null)
        {
            foreach (FileStatusData foundIssue in Global.Proxy.FoundIssues)
            {
                try
                {
                    if (foundIssue.CleanResult == SavapiHelper.CleanAction.DELETE)
                    {
                        result = true;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Logger.AppendLine(ex.Message, StringTable.GetString(679421390), true);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Rebuilds the list from FoundIssues; every row starts checked, so cleaning at once covers all
    /// issues.
    /// </summary>
    private void PopulateIssues()
    {
        if (issuesList != null)
        {
            // BeginUpdate and EndUpdate keep the list from repainting once per added row.
            issuesList.BeginUpdate();
            // Clearing first means a second refresh rebuilds the rows instead of adding
            // duplicates.
            issuesList.Items.Clear();
            foreach (FileStatusData foundIssue in Global.Proxy.FoundIssues)
            {
                try
                {
                    GLItem gLItem = new GLItem();
                    // Sub-items are added in the same order as the columns created in the
                    // constructor.
                    gLItem.SubItems.Add(GetDefaultAction(foundIssue));
                    gLItem.SubItems.Add(foundIssue.MalwareInfo.Name);
                    // The type is upper-cased before the lookup and the resolved name is
                    // upper-cased again for display.
                    gLItem.SubItems.Add(ThreatClassifier.ResolveDisplayName(foundIssue.MalwareInfo.Type.ToUpper()).ToUpper());
                    // The severity cell keeps its own colour even when the row is drawn as
                    // selected.
                    gLItem.SubItems.Add(new GLSubItem
                    {
                        Text = ThreatClassifier.GetSeverityText(foundIssue.MalwareInfo.Type),
                        ForeColor = ThreatClassifier.GetSeverityColor(foundIssue.MalwareInfo.Type),
                        IsSubItemExcludedFromSelectedColorChange = true
                    });
                    gLItem.SubItems.Add(foundIssue.FileDetails.Name);
                    // The last cell shows the current CleanResult text; after a clean,
                    // FinishCleanDialog overwrites it.
                    gLItem.SubItems.Add(GetActionText(foundIssue.CleanResult));
                    // The issue is kept on the row so details, action changes and check syncing
                    // can reach it.
                    gLItem.Tag = foundIssue;
                    GlacialListExtensions.SetChecked(gLItem, true);
                    issuesList.Items.Add(gLItem);
                }
                catch (Exception ex)
                {
                    // A failing issue is logged and gets no row; the loop continues with the next
                    // issue.
                    Logger.AppendLine(ex.Message, StringTable.GetString(679421390), true);
                }
            }
            issuesList.EndUpdate();
        }
    }

    /// <summary>
    /// Produces the action column text from a clean result; it uses different resource entries from
    /// GetActionName, so its output is not what ParseAction reads.
    /// </summary>
    public static string GetActionText(SavapiHelper.CleanAction action)
    {
        switch (action)
        {
            // Unlisted values share the IGNORE text.
            default:
                return StringResources.LocalizedText222();
            // DELETE is also the menu's remove choice.
            case SavapiHelper.CleanAction.DELETE:
                return StringResources.LocalizedText378();
            case SavapiHelper.CleanAction.Quarantine:
                return StringResources.LocalizedText410();
            case SavapiHelper.CleanAction.LOGS_ONLY:
                return StringResources.LocalizedText386();
            case SavapiHelper.CleanAction.IGNORE:
                return StringResources.LocalizedText222();
        }
    }

    /// <summary>
    /// Also handles double-clicks on the list, wired up in InitializeIssuesList.
    /// </summary>
    private void OnDetailsClick(object sender, EventArgs e)
    {
        // With nothing selected the click does nothing; only the first selected row is used, as
        // multiselect is off.
        if (issuesList.SelectedItems.Count != 0)
        {
            // The row's Tag was set to its issue in PopulateIssues.
            FileStatusData issue = (FileStatusData)issuesList.SelectedItems[0].Tag;
            ShowIssueDetails(issue);
        }
    }

    /// <summary>
    /// The wait overlay stays up while the modal details dialog is open and is removed when it
    /// closes.
    /// </summary>
    public void ShowIssueDetails(FileStatusData issue)
    {
        GetMainForm().ShowWaitOverlay();
        // The dialog gets the issue object itself rather than a row or an index.
        MalwareDetailsForm value = new MalwareDetailsForm(issue);
        value.ShowDialog();
        GetMainForm().HideWaitOverlay();
    }

    /// <summary>
    /// Toggles every row's check state at once; the button text is then worked out again from the
    /// real count.
    /// </summary>
    private void OnSelectAllClick(object sender, EventArgs e)
    {
        // The button's current text decides the direction: "select all" checks every row,
        // otherwise every row is unchecked.
        if (selectAllButton.Text == StringResources.LocalizedText310())
        {
            foreach (GLItem item in issuesList.Items)
            {
                GlacialListExtensions.SetChecked(item, true);
            }
            selectAllButton.Text = StringResources.LocalizedText041();
        }
        else
        {
            foreach (GLItem item2 in issuesList.Items)
            {
                GlacialListExtensions.SetChecked(item2, false);
            }
            selectAllButton.Text = StringResources.LocalizedText310();
        }
        // UpdateButtons sets the button text again from the checked count, so the text chosen
        // above is kept only if it agrees.
        UpdateButtons(false);
    }

    /// <summary>
    /// Applies the drop button's action to every checked row; unchecked rows keep their issue's
    /// action and text.
    /// </summary>
    private void ApplySelectedAction()
    {
        // BeginUpdate and EndUpdate keep the list from repainting once per changed row.
        issuesList.BeginUpdate();
        foreach (GLItem checkBoxChecked in GlacialListExtensions.GetCheckedItems(issuesList))
        {
            FileStatusData fileStatusData = (FileStatusData)checkBoxChecked.Tag;
            // The default entry maps to the -1 sentinel, and each row then shows the default
            // action worked out for its own issue rather than the menu text.
            if (actionDropButton.Text == StringResources.LocalizedText286())
            {
                // This stores the -1 sentinel, since ParseAction maps the default text to it.
                fileStatusData.Action = ParseAction(StringResources.LocalizedText286());
                checkBoxChecked.Text = GetDefaultAction(fileStatusData);
            }
            else
            {
                // Any other entry is stored by its display text and turned back into an action, so
                // the menu text must match one of the strings ParseAction knows.
                checkBoxChecked.Text = actionDropButton.Text;
                fileStatusData.Action = ParseAction(checkBoxChecked.Text);
            }
        }
        issuesList.EndUpdate();
    }

    /// <summary>
    /// Matches localized display text, not an identifier, so a translation change must keep these
    /// strings identical to the menu item texts.
    /// </summary>
    public static SavapiHelper.CleanAction ParseAction(string actionName)
    {
        // For example, the quarantine menu text gives Quarantine, and GetActionName(Quarantine)
        // returns that same text.
        if (actionName == StringResources.LocalizedText286())
        {
            // -1 is a sentinel meaning "use the default action"; it is not a named CleanAction
            // value.
            return (SavapiHelper.CleanAction)(-1);
        }
        if (actionName == StringResources.LocalizedText257())
        {
            return SavapiHelper.CleanAction.Quarantine;
        }
        if (actionName == StringResources.LocalizedText284())
        {
            return SavapiHelper.CleanAction.DELETE;
        }
        if (actionName == StringResources.LocalizedText056())
        {
            return SavapiHelper.CleanAction.LOGS_ONLY;
        }
        if (actionName == StringResources.LocalizedText285())
        {
            return SavapiHelper.CleanAction.IGNORE;
        }
        // Unknown text falls back to the same sentinel as the default entry.
        return (SavapiHelper.CleanAction)(-1);
    }

    /// <summary>
    /// Inverse of ParseAction; any value it does not list throws ArgumentOutOfRangeException.
    /// </summary>
    public static string GetActionName(SavapiHelper.CleanAction action)
    {
        switch (action)
        {
            case (SavapiHelper.CleanAction)(-1):
                return StringResources.LocalizedText286();
            case SavapiHelper.CleanAction.Quarantine:
                return StringResources.LocalizedText257();
            case SavapiHelper.CleanAction.DELETE:
                return StringResources.LocalizedText284();
            case SavapiHelper.CleanAction.LOGS_ONLY:
                return StringResources.LocalizedText056();
            case SavapiHelper.CleanAction.IGNORE:
                return StringResources.LocalizedText285();
            default:
                throw new ArgumentOutOfRangeException($"{StringTable.GetString(679421231)}{action}");
        }
    }

    /// <summary>
    /// Runs the clean-up through a modal dialog and then switches the view to its post-clean state.
    /// </summary>
    private void OnCleanClick(object sender, EventArgs e)
    {
        // The button stays disabled for the whole run; it is hidden afterwards instead of being
        // re-enabled.
        cleanButton.Enabled = false;
        SetBusy(true);
        // The overlay covers the main form until the dialog has closed and the view has been
        // refreshed.
        GetMainForm().ShowWaitOverlay();
        base.Cursor = Cursors.WaitCursor;
        // The dialog is kept between clicks and rebuilt only when it has never been made or has
        // been disposed.
        if (cleanProgressForm == null || cleanProgressForm.IsDisposed)
        {
            cleanProgressForm = new CleanProgressForm(this);
        }
        // ShowDialog blocks until the dialog closes, normally through FinishCleanDialog, so
        // everything below runs only after cleaning has finished.
        cleanProgressForm.ShowDialog();
        // Passing true hides the check boxes and action controls and takes the cleaned count from
        // the history file.
        RefreshResults(true);
        // These lines run even when RefreshResults has logged a failure, so the post-clean state
        // is still applied.
        SetBusy(false);
        SetResultsShown(true);
        statusLabel.Text = StringResources.LocalizedText287();
        cleanButton.Visible = false;
        selectAllButton.Visible = false;
        base.Cursor = Cursors.Default;
        GetMainForm().HideWaitOverlay();
        actionDropButton.Visible = false;
        actionHintLabel.Visible = false;
        // Lets the overview panel update its own status from the clean just done.
        GetMainForm()?.OverviewPanel.RefreshStatus();
        // A DELETE result on any issue makes the follow-up dialog appear.
        if (HasBannedIssues())
        {
            GetMainForm()?.ShowAboutDialog();
        }
    }

    /// <summary>
    /// Hides the check boxes, writes each issue's CleanResult into the action column, counts the
    /// cleaned issues and closes the clean dialog; OnCleanClick then continues.
    /// </summary>
    public void FinishCleanDialog()
    {
        int num = 0;
        issuesList.BeginUpdate();
        // Hidden here as well as by RefreshResults(true), so rows cannot be re-checked while the
        // dialog is still closing.
        issuesList.Columns.GetColumn(0).CheckBoxes = false;
        for (int i = 0; i < issuesList.Items.Count; i++)
        {
            // Rows are matched to FoundIssues by position, so this relies on PopulateIssues having
            // added one row per issue in list order.
            SavapiHelper.CleanAction action = Global.Proxy.FoundIssues[i].CleanResult;
            // An issue counts as cleaned unless its result is DELETE or IGNORE; for example
            // QUARANTINE, DELETE and IGNORE give a count of 1.
            if (action != SavapiHelper.CleanAction.DELETE && action != SavapiHelper.CleanAction.IGNORE)
            {
                num++;
            }
            // Sub-item 5 is the last column added in the constructor, the action column.
            issuesList.Items[i].SubItems.GetSubItem(5).Text = GetActionText(action);
        }
        issuesList.EndUpdate();
        cleanedCountLabel.Text = num.ToString();
        // Setting DialogResult closes the modal clean dialog, so OnCleanClick resumes after its
        // ShowDialog call.
        cleanProgressForm.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Keeps the clean and action buttons and each issue's Checked flag in step with the list's
    /// check boxes.
    /// </summary>
    private void OnItemChanged(object sender, ListViewCellEventArgs e)
    {
        // Only the END change is handled, so each check toggle is processed once.
        if (e.GetOwner() == ItemChangeKind.END)
        {
            // The clean and action buttons are enabled together whenever at least one row is
            // checked.
            bool flag2 = (cleanButton.Enabled = GlacialListExtensions.CountChecked(issuesList) > 0);
            actionDropButton.Enabled = flag2;
            ((FileStatusData)e.GetItem().Tag).Checked = GlacialListExtensions.IsChecked(e.GetItem());
            UpdateButtons(false);
        }
    }

    /// <summary>
    /// A true argument counts as a selection without asking the list; false falls back to the
    /// list's current selection.
    /// </summary>
    private void UpdateButtons(bool hasSelection)
    {
        try
        {
            // The checked count drives both the select-all text and the clean button.
            int num = GlacialListExtensions.CountChecked(issuesList);
            selectAllButton.Enabled = issuesList.Items.Count > 0;
            // The button offers "unselect" only when the list has rows and all of them are
            // checked; an empty list keeps "select all".
            selectAllButton.Text = ((issuesList.Items.Count <= 0 || issuesList.Items.Count != num) ? StringResources.LocalizedText310() : StringResources.LocalizedText041());
            // An empty list or no checked rows disables the clean button.
            cleanButton.Enabled = num > 0;
            if (!hasSelection)
            {
                hasSelection = issuesList.SelectedItems.Count > 0;
            }
            detailsButton.Enabled = hasSelection;
        }
        catch (Exception ex)
        {
            Logger.AppendLine(ex.ToString(), StringTable.GetString(679449711), true);
        }
    }

    /// <summary>
    /// The help label opens the main form's tray menu rather than a help page.
    /// </summary>
    private void OnHelpClick(object sender, EventArgs e)
    {
        GetMainForm().ShowTrayMenu();
    }

    private void OnSelectedIndexChanged(object sender, SelectionChangedEventArgs e)
    {
        // An index of -1 means the selection was cleared.
        UpdateButtons(e.GetFirstValue() != -1);
    }

    /// <summary>
    /// Does nothing for registered users; an expired trial always gets the registration dialog.
    /// </summary>
    public void CheckTrialStatus()
    {
        if (!Global.IsRegistered)
        {
            if (Global.TrialExpired)
            {
                GetMainForm().ShowRegistrationDialog();
            }
            else if (!Global.DelayTrialPopup || (Global.DelayTrialPopup && Global.DelayTrialPopupByDays < Helper.Helper.TrialDays()))
            {
                // The email dialog appears when no delay is set, or when the delay in days is
                // below TrialDays(); for example a delay of 7 with TrialDays() at 10 shows it,
                // while a delay of 14 does not.
                GetMainForm().ShowEmailDialog(false);
            }
        }
    }

    /// <summary>
    /// All four menu entries share this handler; the clicked entry's text becomes the drop button
    /// text that ApplySelectedAction reads.
    /// </summary>
    private void OnActionMenuItemClick(object sender, EventArgs e)
    {
        actionDropButton.Text = (sender as ToolStripMenuItem).Text;
        ApplySelectedAction();
    }

    /// <summary>
    /// Picks the action text shown for an issue before the user changes it.
    /// </summary>
    public static string GetDefaultAction(FileStatusData issue)
    {
        // Issues of one type whose name has a given ending are judged by where the file lives
        // rather than by removability.
        if (issue.MalwareInfo.Type == StringTable.GetString(679447788) && issue.MalwareInfo.Name.EndsWith(StringTable.GetString(679447766)))
        {
            string text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // When the Program Files path ends with this suffix, its last six characters are
            // removed so the prefix test below also matches the shorter path.
            if (text.EndsWith(StringTable.GetString(679447745)))
            {
                text = text.Remove(text.Length - 6);
            }
            // The prefix test ignores case, as Windows paths do.
            if (issue.FileDetails.Name.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
            {
                // Files under the trimmed Program Files path get the ignore text, and all others
                // get the log-only text.
                return StringResources.LocalizedText285();
            }
            return StringResources.LocalizedText056();
        }
        // Only a Removable value of exactly 1 gives the remove action; every other value falls to
        // quarantine.
        if (issue.MalwareInfo.Removable == 1)
        {
            // This is the text ParseAction turns into DELETE; for example a Removable of 0 or 2
            // gives the quarantine text instead.
            return StringResources.LocalizedText284();
        }
        return StringResources.LocalizedText257();
    }

    /// <summary>
    /// Selected and ScanStick share one label; any other value throws ArgumentException.
    /// </summary>
    public static string GetScanTypeText(ScanTypes scanType)
    {
        switch (scanType)
        {
            default:
                // An unlisted value throws, which RefreshResults catches and logs.
                throw new ArgumentException($"{StringTable.GetString(679421296)}{scanType}");
            case ScanTypes.NoScan:
                return StringResources.LocalizedText262();
            case ScanTypes.Smart:
                return StringResources.LocalizedText054();
            case ScanTypes.Full:
                return StringResources.LocalizedText051();
            case ScanTypes.Selected:
            case ScanTypes.ScanStick:
                return StringResources.LocalizedText004();
        }
    }
    /// <summary>
    /// The list is built here rather than in InitializeComponent; its location and sizes are scaled
    /// by BaseForm.dpiScale.
    /// </summary>
    private void InitializeIssuesList()
    {
        // The list is built here by hand, so its events are also wired at the end of this method.
        issuesList = new GlacialList();
        issuesList.AllowColumnResize = true;
        // Single selection keeps OnDetailsClick unambiguous when it reads SelectedItems[0].
        issuesList.AllowMultiselect = false;
        issuesList.AlternateBackground = Color.FromArgb(224, 224, 224);
        issuesList.AlternatingColors = false;
        issuesList.AutoHeight = false;
        issuesList.BackColor = Color.White;
        issuesList.BackgroundStretchToFit = true;
        issuesList.BorderColor = Color.Black;
        issuesList.BorderStyle = FlatStyle.Standard;
        issuesList.BorderWidth = 0;
        issuesList.CheckBoxChecked = ImageResources.BitmapResource35();
        issuesList.CheckBoxUnchecked = ImageResources.BitmapResource36();
        issuesList.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
        issuesList.ControlStyle = GLControlStyles.XP;
        issuesList.ForeColor = Color.Black;
        issuesList.FullRowSelect = true;
        issuesList.GridColor = Color.FromArgb(240, 240, 240);
        issuesList.GridLines = GLGridLines.gridVertical;
        issuesList.GridLinesInHeader = false;
        issuesList.GridLineStyle = GLGridLineStyles.gridSolid;
        issuesList.GridLineWidth = 1f;
        issuesList.GridTypes = GLGridTypes.gridNormal;
        issuesList.HeaderFont = new Font(StringTable.GetString(679449310), 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
        issuesList.Font = new Font(StringTable.GetString(679449310), 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
        issuesList.HeaderHeight = (int)(BaseForm.dpiScale * 22f);
        issuesList.HeaderVisible = true;
        issuesList.HeaderWordWrap = false;
        issuesList.HotColumnTracking = false;
        issuesList.HotItemTracking = true;
        issuesList.HotTrackingColor = Color.SlateGray;
        issuesList.HoverEvents = false;
        issuesList.HoverTime = 1;
        issuesList.ImageColumnAccending = ImageResources.BitmapResource142();
        issuesList.ImageColumnDescending = ImageResources.BitmapResource141();
        issuesList.ItemHeight = (int)(BaseForm.dpiScale * 24f);
        issuesList.ItemWordWrap = false;
        // At scale 1.0 the list sits at 35, 294, under the two info tables that the designer
        // places at y 211.
        issuesList.Location = new Point((int)(BaseForm.dpiScale * 35f), (int)(BaseForm.dpiScale * 294f));
        issuesList.Name = StringTable.GetString(679449147);
        issuesList.RadioButton = false;
        issuesList.RadioChecked = null;
        issuesList.RadioUnchecked = null;
        issuesList.RadioUncheckedDisabled = null;
        issuesList.Selectable = true;
        issuesList.SelectedTextColor = Color.Black;
        issuesList.SelectionColor = Color.Lavender;
        issuesList.ShowBorder = false;
        issuesList.ShowFocusRect = false;
        // At scale 1.0 the list is 780 by 166 pixels.
        issuesList.Size = new Size((int)(BaseForm.dpiScale * 780f), (int)(BaseForm.dpiScale * 166f));
        issuesList.SortType = SortTypes.InsertionSort;
        issuesList.SuperFlatClickedColor = Color.LightBlue;
        issuesList.SuperFlatHeaderColor = Color.White;
        issuesList.TabIndex = 325;
        issuesList.Text = StringTable.GetString(679449147);
        issuesList.Padding = new Padding((int)(BaseForm.dpiScale * 5f), 0, 0, 0);
        // Check changes, double-click details and selection changes are wired here because the
        // list is not designer-built.
        issuesList.ItemChangedEvent += OnItemChanged;
        issuesList.DoubleClick += OnDetailsClick;
        issuesList.SelectedIndexChanged += OnSelectedIndexChanged;
        // SuspendLayout and ResumeLayout wrap the add so the view lays itself out only once.
        SuspendLayout();
        base.Controls.Add(issuesList);
        ResumeLayout();
    }

    /// <summary>
    /// Releases the designer components container, which owns the action menu.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only the components container is released here; the controls are disposed through the
        // base class.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places every designer control in unscaled pixels, which AutoScaleMode.Dpi with a
    /// 96 base then scales. The action menu gets four entries and no delete entry, even though
    /// ParseAction also knows the delete text. The view's MouseDown passes the mouse event to the
    /// main form's DragWindow.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        statusLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        summaryLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        scanInfoHeaderLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        scanDateLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        scanTypeCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        durationCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        scannedCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        foundCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        cleanedCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        foundCountLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        scannedCountLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        resultsHeaderLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        scanTypeLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        durationLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        cleanedCountLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        actionHintLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        helpLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        contextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
        actionDropButton = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
        actionMenu = new System.Windows.Forms.ContextMenuStrip(components);
        defaultActionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        quarantineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        logOnlyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        ignoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        definitionsCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        definitionsVersionLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        cleanButton = new ScanButton();
        selectAllButton = new ScanButton();
        detailsButton = new ScanButton();
        backButton = new ScanButton();
        forceExitButton = new ActionButtonControl();
        closeButton = new ActionButtonControl();
        resultsTable = new DoubleBufferedTablePanel();
        scanInfoTable = new DoubleBufferedTablePanel();
        headerLayout = new GridLayoutPanel();
        headerFlow = new FlowPanel();
        logoPicture = new System.Windows.Forms.PictureBox();
        headingLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        copyrightLabel = new System.Windows.Forms.Label();
        actionMenu.SuspendLayout();
        resultsTable.SuspendLayout();
        scanInfoTable.SuspendLayout();
        headerLayout.SuspendLayout();
        headerFlow.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(logoPicture)).BeginInit();
        SuspendLayout();
        // 
        // statusLabel
        // 
        statusLabel.AutoEllipsis = true;
        statusLabel.AutoSize = false;
        statusLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        statusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
        statusLabel.Location = new System.Drawing.Point(125, 80);
        statusLabel.Name = StringTable.GetString(679421291);
        statusLabel.Size = new System.Drawing.Size(600, 24);
        statusLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        statusLabel.StateCommon.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
        statusLabel.Text = StringTable.GetString(679421278);
        statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // summaryLabel
        // 
        summaryLabel.AutoEllipsis = true;
        summaryLabel.AutoSize = false;
        summaryLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        summaryLabel.ForeColor = System.Drawing.Color.White;
        summaryLabel.Location = new System.Drawing.Point(0, 114);
        summaryLabel.Name = StringTable.GetString(679470594);
        summaryLabel.Size = new System.Drawing.Size(850, 36);
        summaryLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        summaryLabel.StateCommon.TextColor = System.Drawing.Color.White;
        summaryLabel.Text = StringTable.GetString(679421106);
        summaryLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // scanInfoHeaderLabel
        // 
        scanInfoHeaderLabel.AutoEllipsis = true;
        scanInfoHeaderLabel.AutoSize = false;
        scanInfoHeaderLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scanInfoHeaderLabel.ForeColor = System.Drawing.Color.White;
        scanInfoHeaderLabel.Location = new System.Drawing.Point(38, 169);
        scanInfoHeaderLabel.Name = StringTable.GetString(679474845);
        scanInfoHeaderLabel.Size = new System.Drawing.Size(280, 18);
        scanInfoHeaderLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scanInfoHeaderLabel.StateCommon.TextColor = System.Drawing.Color.White;
        scanInfoHeaderLabel.Text = StringTable.GetString(679474929);
        scanInfoHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // scanDateLabel
        // 
        scanDateLabel.AutoEllipsis = true;
        scanDateLabel.AutoSize = false;
        scanDateLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scanDateLabel.ForeColor = System.Drawing.Color.White;
        scanDateLabel.Location = new System.Drawing.Point(38, 190);
        scanDateLabel.Name = StringTable.GetString(679420984);
        scanDateLabel.Size = new System.Drawing.Size(140, 18);
        scanDateLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scanDateLabel.StateCommon.TextColor = System.Drawing.Color.White;
        scanDateLabel.Text = StringTable.GetString(679420972);
        scanDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // scanTypeCaptionLabel
        // 
        scanTypeCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        scanTypeCaptionLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scanTypeCaptionLabel.ForeColor = System.Drawing.Color.White;
        scanTypeCaptionLabel.Location = new System.Drawing.Point(3, 2);
        scanTypeCaptionLabel.Name = StringTable.GetString(679475538);
        scanTypeCaptionLabel.Size = new System.Drawing.Size(75, 18);
        scanTypeCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scanTypeCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        scanTypeCaptionLabel.Text = StringTable.GetString(679474732);
        scanTypeCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // durationCaptionLabel
        // 
        durationCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        durationCaptionLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        durationCaptionLabel.ForeColor = System.Drawing.Color.White;
        durationCaptionLabel.Location = new System.Drawing.Point(3, 24);
        durationCaptionLabel.Name = StringTable.GetString(679475650);
        durationCaptionLabel.Size = new System.Drawing.Size(68, 18);
        durationCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        durationCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        durationCaptionLabel.Text = StringTable.GetString(679475509);
        durationCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // scannedCaptionLabel
        // 
        scannedCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        scannedCaptionLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scannedCaptionLabel.ForeColor = System.Drawing.Color.White;
        scannedCaptionLabel.Location = new System.Drawing.Point(3, 2);
        scannedCaptionLabel.Name = StringTable.GetString(679475704);
        scannedCaptionLabel.Size = new System.Drawing.Size(97, 18);
        scannedCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scannedCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        scannedCaptionLabel.Text = StringTable.GetString(679475695);
        // 
        // foundCaptionLabel
        // 
        foundCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        foundCaptionLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        foundCaptionLabel.ForeColor = System.Drawing.Color.White;
        foundCaptionLabel.Location = new System.Drawing.Point(3, 24);
        foundCaptionLabel.Name = StringTable.GetString(679475623);
        foundCaptionLabel.Size = new System.Drawing.Size(115, 18);
        foundCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        foundCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        foundCaptionLabel.Text = StringTable.GetString(679475587);
        // 
        // cleanedCaptionLabel
        // 
        cleanedCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        cleanedCaptionLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        cleanedCaptionLabel.ForeColor = System.Drawing.Color.White;
        cleanedCaptionLabel.Location = new System.Drawing.Point(3, 47);
        cleanedCaptionLabel.Name = StringTable.GetString(679474867);
        cleanedCaptionLabel.Size = new System.Drawing.Size(97, 18);
        cleanedCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        cleanedCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        cleanedCaptionLabel.Text = StringTable.GetString(679474854);
        cleanedCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // foundCountLabel
        // 
        foundCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        foundCountLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        foundCountLabel.ForeColor = System.Drawing.Color.White;
        foundCountLabel.Location = new System.Drawing.Point(124, 24);
        foundCountLabel.Name = StringTable.GetString(679474766);
        foundCountLabel.Size = new System.Drawing.Size(13, 18);
        foundCountLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        foundCountLabel.StateCommon.TextColor = System.Drawing.Color.White;
        foundCountLabel.Text = StringTable.GetString(679452186);
        foundCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // scannedCountLabel
        // 
        scannedCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        scannedCountLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scannedCountLabel.ForeColor = System.Drawing.Color.White;
        scannedCountLabel.Location = new System.Drawing.Point(124, 2);
        scannedCountLabel.Name = StringTable.GetString(679474774);
        scannedCountLabel.Size = new System.Drawing.Size(13, 18);
        scannedCountLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scannedCountLabel.StateCommon.TextColor = System.Drawing.Color.White;
        scannedCountLabel.Text = StringTable.GetString(679452186);
        scannedCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // resultsHeaderLabel
        // 
        resultsHeaderLabel.AutoEllipsis = true;
        resultsHeaderLabel.AutoSize = false;
        resultsHeaderLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        resultsHeaderLabel.ForeColor = System.Drawing.Color.White;
        resultsHeaderLabel.Location = new System.Drawing.Point(423, 169);
        resultsHeaderLabel.Name = StringTable.GetString(679474914);
        resultsHeaderLabel.Size = new System.Drawing.Size(280, 18);
        resultsHeaderLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        resultsHeaderLabel.StateCommon.TextColor = System.Drawing.Color.White;
        resultsHeaderLabel.Text = StringTable.GetString(679474909);
        resultsHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // scanTypeLabel
        // 
        scanTypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        scanTypeLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scanTypeLabel.ForeColor = System.Drawing.Color.White;
        scanTypeLabel.Location = new System.Drawing.Point(142, 2);
        scanTypeLabel.Name = StringTable.GetString(679474800);
        scanTypeLabel.Size = new System.Drawing.Size(75, 18);
        scanTypeLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        scanTypeLabel.StateCommon.TextColor = System.Drawing.Color.White;
        scanTypeLabel.Text = StringTable.GetString(679474732);
        scanTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // durationLabel
        // 
        durationLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        durationLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        durationLabel.ForeColor = System.Drawing.Color.White;
        durationLabel.Location = new System.Drawing.Point(142, 24);
        durationLabel.Name = StringTable.GetString(679474744);
        durationLabel.Size = new System.Drawing.Size(75, 18);
        durationLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        durationLabel.StateCommon.TextColor = System.Drawing.Color.White;
        durationLabel.Text = StringTable.GetString(679474732);
        durationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cleanedCountLabel
        // 
        cleanedCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        cleanedCountLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        cleanedCountLabel.ForeColor = System.Drawing.Color.White;
        cleanedCountLabel.Location = new System.Drawing.Point(124, 47);
        cleanedCountLabel.Name = StringTable.GetString(679475525);
        cleanedCountLabel.Size = new System.Drawing.Size(13, 18);
        cleanedCountLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        cleanedCountLabel.StateCommon.TextColor = System.Drawing.Color.White;
        cleanedCountLabel.Text = StringTable.GetString(679452186);
        cleanedCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // actionHintLabel
        // 
        actionHintLabel.AutoEllipsis = true;
        actionHintLabel.AutoSize = false;
        actionHintLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        actionHintLabel.ForeColor = System.Drawing.Color.White;
        actionHintLabel.Location = new System.Drawing.Point(285, 472);
        actionHintLabel.Name = StringTable.GetString(679420930);
        actionHintLabel.Size = new System.Drawing.Size(280, 20);
        actionHintLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        actionHintLabel.StateCommon.TextColor = System.Drawing.Color.White;
        actionHintLabel.Text = StringTable.GetString(679421043);
        actionHintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // helpLabel
        // 
        helpLabel.AutoSize = false;
        helpLabel.Cursor = System.Windows.Forms.Cursors.Hand;
        helpLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        helpLabel.ForeColor = System.Drawing.Color.White;
        helpLabel.Location = new System.Drawing.Point(640, 515);
        helpLabel.Name = StringTable.GetString(679449538);
        helpLabel.Size = new System.Drawing.Size(60, 30);
        helpLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        helpLabel.StateCommon.TextColor = System.Drawing.Color.White;
        helpLabel.Text = StringTable.GetString(679454416);
        helpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        helpLabel.Click += OnHelpClick;
        // 
        // actionDropButton
        // 
        actionDropButton.ContextMenuStrip = actionMenu;
        actionDropButton.Enabled = false;
        actionDropButton.Location = new System.Drawing.Point(347, 499);
        actionDropButton.Name = StringTable.GetString(679461836);
        actionDropButton.OverrideDefault.Back.Color1 = System.Drawing.Color.Gray;
        actionDropButton.OverrideDefault.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right))));
        actionDropButton.OverrideDefault.Border.Rounding = 0;
        actionDropButton.OverrideDefault.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        actionDropButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        actionDropButton.Size = new System.Drawing.Size(159, 21);
        actionDropButton.Splitter = false;
        actionDropButton.StateCommon.Back.Color1 = System.Drawing.Color.Gray;
        actionDropButton.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right))));
        actionDropButton.StateCommon.Border.Rounding = 0;
        actionDropButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
        actionDropButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Black;
        actionDropButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font(StringTable.GetString(679453168), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        actionDropButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
        actionDropButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
        actionDropButton.StateTracking.Back.Color1 = System.Drawing.Color.Gray;
        actionDropButton.StateTracking.Border.Color1 = System.Drawing.Color.Gray;
        actionDropButton.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right))));
        actionDropButton.StateTracking.Border.Rounding = 0;
        actionDropButton.TabIndex = 347;
        actionDropButton.Values.Text = string.Empty;
        // 
        // actionMenu
        // 
        actionMenu.AutoSize = false;
        actionMenu.Font = new System.Drawing.Font(StringTable.GetString(679452607), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        actionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        defaultActionMenuItem,
        quarantineMenuItem,
        logOnlyMenuItem,
        ignoreMenuItem});
        actionMenu.Name = StringTable.GetString(679454364);
        actionMenu.ShowImageMargin = false;
        actionMenu.Size = new System.Drawing.Size(169, 136);
        // 
        // defaultActionMenuItem
        // 
        defaultActionMenuItem.Name = StringTable.GetString(679421019);
        defaultActionMenuItem.Size = new System.Drawing.Size(168, 22);
        defaultActionMenuItem.Tag = StringTable.GetString(679476479);
        defaultActionMenuItem.Text = StringResources.LocalizedText286();
        defaultActionMenuItem.Click += OnActionMenuItemClick;
        // 
        // quarantineMenuItem
        // 
        quarantineMenuItem.Name = StringTable.GetString(679421874);
        quarantineMenuItem.Size = new System.Drawing.Size(168, 22);
        quarantineMenuItem.Tag = StringTable.GetString(679447098);
        quarantineMenuItem.Text = StringResources.LocalizedText257();
        quarantineMenuItem.Click += OnActionMenuItemClick;
        // 
        // logOnlyMenuItem
        // 
        logOnlyMenuItem.Name = StringTable.GetString(679421869);
        logOnlyMenuItem.Size = new System.Drawing.Size(168, 22);
        logOnlyMenuItem.Tag = StringTable.GetString(679474011);
        logOnlyMenuItem.Text = StringResources.LocalizedText056();
        logOnlyMenuItem.Click += OnActionMenuItemClick;
        // 
        // ignoreMenuItem
        // 
        ignoreMenuItem.Name = StringTable.GetString(679421828);
        ignoreMenuItem.Size = new System.Drawing.Size(168, 22);
        ignoreMenuItem.Tag = StringTable.GetString(679421951);
        ignoreMenuItem.Text = StringResources.LocalizedText285();
        ignoreMenuItem.Click += OnActionMenuItemClick;
        // 
        // definitionsCaptionLabel
        // 
        definitionsCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        definitionsCaptionLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        definitionsCaptionLabel.ForeColor = System.Drawing.Color.White;
        definitionsCaptionLabel.Location = new System.Drawing.Point(3, 47);
        definitionsCaptionLabel.Name = StringTable.GetString(679421927);
        definitionsCaptionLabel.Size = new System.Drawing.Size(133, 18);
        definitionsCaptionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        definitionsCaptionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        definitionsCaptionLabel.Text = StringTable.GetString(679475481);
        definitionsCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // definitionsVersionLabel
        // 
        definitionsVersionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        definitionsVersionLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        definitionsVersionLabel.ForeColor = System.Drawing.Color.White;
        definitionsVersionLabel.Location = new System.Drawing.Point(142, 47);
        definitionsVersionLabel.Name = StringTable.GetString(679474788);
        definitionsVersionLabel.Size = new System.Drawing.Size(75, 18);
        definitionsVersionLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        definitionsVersionLabel.StateCommon.TextColor = System.Drawing.Color.White;
        definitionsVersionLabel.Text = StringTable.GetString(679474732);
        definitionsVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cleanButton
        // 
        cleanButton.SetTextColor(System.Drawing.Color.White);
        cleanButton.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        cleanButton.Enabled = false;
        cleanButton.Font = new System.Drawing.Font(StringTable.GetString(679453168), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        cleanButton.SetDisabledImage(ImageResources.BitmapResource117());
        cleanButton.SetNormalImage(ImageResources.BitmapResource18());
        cleanButton.SetPressedImage(ImageResources.BitmapResource19());
        cleanButton.SetTrackingImage(ImageResources.BitmapResource20());
        cleanButton.Location = new System.Drawing.Point(575, 470);
        cleanButton.Name = StringTable.GetString(679421907);
        cleanButton.Size = new System.Drawing.Size(100, 25);
        cleanButton.TabIndex = 240;
        cleanButton.AddBtnClickHandler(OnCleanClick);
        // 
        // selectAllButton
        // 
        selectAllButton.SetTextColor(System.Drawing.Color.White);
        selectAllButton.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        selectAllButton.Enabled = false;
        selectAllButton.Font = new System.Drawing.Font(StringTable.GetString(679453168), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        selectAllButton.SetDisabledImage(ImageResources.BitmapResource117());
        selectAllButton.SetNormalImage(ImageResources.BitmapResource18());
        selectAllButton.SetPressedImage(ImageResources.BitmapResource19());
        selectAllButton.SetTrackingImage(ImageResources.BitmapResource20());
        selectAllButton.Location = new System.Drawing.Point(175, 470);
        selectAllButton.Name = StringTable.GetString(679450939);
        selectAllButton.Size = new System.Drawing.Size(100, 25);
        selectAllButton.TabIndex = 239;
        selectAllButton.AddBtnClickHandler(OnSelectAllClick);
        // 
        // detailsButton
        // 
        detailsButton.SetTextColor(System.Drawing.Color.White);
        detailsButton.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        detailsButton.Font = new System.Drawing.Font(StringTable.GetString(679453168), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        detailsButton.SetDisabledImage(ImageResources.BitmapResource117());
        detailsButton.SetNormalImage(ImageResources.BitmapResource18());
        detailsButton.SetPressedImage(ImageResources.BitmapResource19());
        detailsButton.SetTrackingImage(ImageResources.BitmapResource20());
        detailsButton.Location = new System.Drawing.Point(35, 470);
        detailsButton.Name = StringTable.GetString(679450322);
        detailsButton.Size = new System.Drawing.Size(100, 25);
        detailsButton.TabIndex = 219;
        detailsButton.AddBtnClickHandler(OnDetailsClick);
        // 
        // backButton
        // 
        backButton.SetTextColor(System.Drawing.Color.White);
        backButton.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
        backButton.Font = new System.Drawing.Font(StringTable.GetString(679453168), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        backButton.SetDisabledImage(ImageResources.BitmapResource117());
        backButton.SetNormalImage(ImageResources.BitmapResource18());
        backButton.SetPressedImage(ImageResources.BitmapResource19());
        backButton.SetTrackingImage(ImageResources.BitmapResource20());
        backButton.Location = new System.Drawing.Point(715, 470);
        backButton.Name = StringTable.GetString(679421889);
        backButton.Size = new System.Drawing.Size(100, 25);
        backButton.TabIndex = 199;
        backButton.AddBtnClickHandler(OnBackClick);
        // 
        // forceExitButton
        // 
        forceExitButton.BackColor = System.Drawing.Color.Transparent;
        forceExitButton.Cursor = System.Windows.Forms.Cursors.Hand;
        forceExitButton.Location = new System.Drawing.Point(775, 0);
        forceExitButton.Name = StringTable.GetString(679449431);
        forceExitButton.Size = new System.Drawing.Size(30, 20);
        forceExitButton.TabIndex = 11;
        forceExitButton.AddBtnClickHandler((object sender, EventArgs e) => GetMainForm().ForceExit());
        // 
        // closeButton
        // 
        closeButton.BackColor = System.Drawing.Color.Transparent;
        closeButton.Cursor = System.Windows.Forms.Cursors.Hand;
        closeButton.Location = new System.Drawing.Point(805, 0);
        closeButton.Name = StringTable.GetString(679449410);
        closeButton.Size = new System.Drawing.Size(45, 20);
        closeButton.TabIndex = 10;
        closeButton.AddBtnClickHandler((object sender, EventArgs e) => GetMainForm().OnExitRequested());
        // 
        // resultsTable
        // 
        resultsTable.BackColor = System.Drawing.Color.Transparent;
        resultsTable.ColumnCount = 2;
        resultsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        resultsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        resultsTable.Controls.Add(scannedCaptionLabel, 0, 0);
        resultsTable.Controls.Add(foundCaptionLabel, 0, 1);
        resultsTable.Controls.Add(cleanedCaptionLabel, 0, 2);
        resultsTable.Controls.Add(cleanedCountLabel, 1, 2);
        resultsTable.Controls.Add(scannedCountLabel, 1, 0);
        resultsTable.Controls.Add(foundCountLabel, 1, 1);
        resultsTable.Location = new System.Drawing.Point(420, 211);
        resultsTable.Name = StringTable.GetString(679451407);
        resultsTable.RowCount = 3;
        resultsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        resultsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        resultsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        resultsTable.Size = new System.Drawing.Size(395, 68);
        resultsTable.TabIndex = 368;
        // 
        // scanInfoTable
        // 
        scanInfoTable.BackColor = System.Drawing.Color.Transparent;
        scanInfoTable.ColumnCount = 2;
        scanInfoTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        scanInfoTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        scanInfoTable.Controls.Add(scanTypeCaptionLabel, 0, 0);
        scanInfoTable.Controls.Add(durationCaptionLabel, 0, 1);
        scanInfoTable.Controls.Add(definitionsCaptionLabel, 0, 2);
        scanInfoTable.Controls.Add(scanTypeLabel, 1, 0);
        scanInfoTable.Controls.Add(durationLabel, 1, 1);
        scanInfoTable.Controls.Add(definitionsVersionLabel, 1, 2);
        scanInfoTable.Location = new System.Drawing.Point(35, 211);
        scanInfoTable.Name = StringTable.GetString(679452428);
        scanInfoTable.RowCount = 3;
        scanInfoTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        scanInfoTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        scanInfoTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        scanInfoTable.Size = new System.Drawing.Size(379, 68);
        scanInfoTable.TabIndex = 383;
        // 
        // headerLayout
        // 
        headerLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        headerLayout.AutoSize = true;
        headerLayout.BackColor = System.Drawing.Color.Transparent;
        headerLayout.ColumnCount = 1;
        headerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        headerLayout.Controls.Add(headerFlow, 0, 0);
        headerLayout.Controls.Add(copyrightLabel, 0, 1);
        headerLayout.Location = new System.Drawing.Point(435, 10);
        headerLayout.Margin = new System.Windows.Forms.Padding(0);
        headerLayout.Name = StringTable.GetString(679449266);
        headerLayout.RowCount = 2;
        headerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        headerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        headerLayout.Size = new System.Drawing.Size(340, 40);
        headerLayout.TabIndex = 436;
        // 
        // headerFlow
        // 
        headerFlow.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        headerFlow.AutoSize = true;
        headerFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        headerFlow.BackColor = System.Drawing.Color.Transparent;
        headerFlow.Controls.Add(logoPicture);
        headerFlow.Controls.Add(headingLabel);
        headerFlow.Location = new System.Drawing.Point(0, 0);
        headerFlow.Margin = new System.Windows.Forms.Padding(0);
        headerFlow.Name = StringTable.GetString(679449243);
        headerFlow.Size = new System.Drawing.Size(340, 20);
        headerFlow.TabIndex = 412;
        // 
        // logoPicture
        // 
        logoPicture.Image = ImageResources.BitmapResource79();
        logoPicture.Location = new System.Drawing.Point(0, 0);
        logoPicture.Margin = new System.Windows.Forms.Padding(0);
        logoPicture.Name = StringTable.GetString(679449224);
        logoPicture.Size = new System.Drawing.Size(20, 20);
        logoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        logoPicture.TabIndex = 0;
        logoPicture.TabStop = false;
        // 
        // headingLabel
        // 
        headingLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        headingLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        headingLabel.ForeColor = System.Drawing.Color.White;
        headingLabel.Location = new System.Drawing.Point(20, 0);
        headingLabel.Margin = new System.Windows.Forms.Padding(0);
        headingLabel.Name = StringTable.GetString(679449334);
        headingLabel.Size = new System.Drawing.Size(0, 20);
        headingLabel.StateCommon.Font = new System.Drawing.Font(StringTable.GetString(679453168), 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        headingLabel.StateCommon.TextColor = System.Drawing.Color.White;
        headingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // copyrightLabel
        // 
        copyrightLabel.AutoSize = true;
        copyrightLabel.Font = new System.Drawing.Font(StringTable.GetString(679453168), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        copyrightLabel.ForeColor = System.Drawing.Color.White;
        copyrightLabel.Location = new System.Drawing.Point(20, 20);
        copyrightLabel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
        copyrightLabel.Name = StringTable.GetString(679449316);
        copyrightLabel.Size = new System.Drawing.Size(0, 18);
        copyrightLabel.TabIndex = 413;
        // 
        // ScanResultsView
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource77();
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        Controls.Add(headerLayout);
        Controls.Add(scanInfoTable);
        Controls.Add(resultsTable);
        Controls.Add(actionDropButton);
        Controls.Add(helpLabel);
        Controls.Add(actionHintLabel);
        Controls.Add(cleanButton);
        Controls.Add(selectAllButton);
        Controls.Add(resultsHeaderLabel);
        Controls.Add(detailsButton);
        Controls.Add(backButton);
        Controls.Add(scanDateLabel);
        Controls.Add(scanInfoHeaderLabel);
        Controls.Add(summaryLabel);
        Controls.Add(statusLabel);
        Controls.Add(forceExitButton);
        Controls.Add(closeButton);
        DoubleBuffered = true;
        Name = StringTable.GetString(679421903);
        Size = new System.Drawing.Size(850, 550);
        MouseDown += (object sender, System.Windows.Forms.MouseEventArgs e) => GetMainForm().DragWindow(e);
        actionMenu.ResumeLayout(false);
        resultsTable.ResumeLayout(false);
        resultsTable.PerformLayout();
        scanInfoTable.ResumeLayout(false);
        scanInfoTable.PerformLayout();
        headerLayout.ResumeLayout(false);
        headerLayout.PerformLayout();
        headerFlow.ResumeLayout(false);
        headerFlow.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(logoPicture)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
