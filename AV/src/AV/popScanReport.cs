/*
 * Shows one saved scan as a modal report. The constructor first creates the designer controls and
 * then builds the issue list in code. It then sets the localized captions and a dark text color,
 * fills the summary labels from the HistoryFile and the global proxy, and adds one list row per
 * issue entry. Each row keeps its FileStatusData in Tag. Selecting a row enables the details
 * button, and that button or a double-click opens MalwareDetailsForm for the selected row. The
 * list columns are added after the rows, in the same order as each row's subitems.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AV.ListView;
using AvSrvEngine;
using Helper;

namespace AV
{
    /// <summary>
    /// Borderless dialog that shows one HistoryFile: summary labels at the top and one row per
    /// detected issue below. Opening details for a row needs that row selected.
    /// </summary>
    public sealed class popScanReport : Form
    {
        /// <summary>
        /// Built in InitializeControls, not in InitializeComponent, so it stays null until that
        /// call; PopulateScanTable and the column setup in the constructor both depend on it.
        /// </summary>
        GlacialList gl_IssueFiles;
        IContainer components;
        /// <summary>
        /// Opens the details dialog for the selected row. PopulateScanTable disables it after
        /// filling, and the list's selection handler enables it again.
        /// </summary>
        ScanButton kb_exporttiffastxt;
        ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label49;
        ColumnHeader gh_sfile;
        ColumnHeader gh_status5;
        ColumnHeader gh_status4;
        ColumnHeader gh_status3;
        ColumnHeader gh_status;
        ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label6;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel1;
        /// <summary>
        /// Closes the report; crystalPinButton1 is wired to the same click handler.
        /// </summary>
        private ScanButton kryptonButton1;
        /// <summary>
        /// Opens the support page and leaves the report open.
        /// </summary>
        private ScanButton kryptonButton2;
        private ActionButtonControl crystalPinButton1;
        /// <summary>
        /// The labels from here to lbl_resultsSuspiciousIssues, plus label13, receive values in
        /// PopulateReportInformation; the other labels receive captions in the constructor.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lbl_totalTimeTaken;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lbl_scanMode;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lbl_scanType;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lbl_definitionsversion;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lbl_resultsTotalItemsScanned;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lbl_resultsSuspiciousIssues;
        /// <summary>
        /// Holds a value rather than a caption: the count of issues whose action was neither allow
        /// nor whitelist.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label13;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label18;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label3;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label9;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label16;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label51;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label23;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label22;

        /// <summary>
        /// The historyFile must have IssueFiles set, since both populate steps and the issue counts
        /// read it.
        /// </summary>
        public popScanReport(HistoryFile historyFile)
        {
            // Must run first, because it creates every label and button that the text and color
            // assignments below write to.
            InitializeComponent();
            this.Icon = ImageResources.IconResource59();

            // Creates the issue list, so it must run before PopulateScanTable and before the
            // columns are added below.
            InitializeControls();
            label51.Text = StringResources.LocalizedText304();
            // Localized captions get a trailing colon appended here rather than in the resource
            // text.
            label23.Text = string.Format("{0}{1}", StringResources.LocalizedText281(), ":");
            label22.Text = string.Format("{0}{1}", StringResources.LocalizedText120(), ":");
            label6.Text = StringResources.LocalizedText294();
            kryptonWrapLabel1.Text = StringResources.LocalizedText293();
            label3.Text = StringResources.LocalizedText288();
            label49.Text = string.Format("{0}{1}", StringResources.LocalizedText119(), ":");
            this.label16.Text = string.Format("{0}{1}", StringResources.LocalizedText117(), ":");
            this.label9.Text = string.Format("{0}{1}", StringResources.LocalizedText118(), ":");
            this.label18.Text = StringResources.LocalizedText400();
            // Only the text is set here; the enabled state is decided later, in PopulateScanTable
            // and the selection handler.
            kb_exporttiffastxt.Text = StringResources.LocalizedText039();
            kryptonButton1.Text = StringResources.LocalizedText046();
            kryptonButton2.Text = StringResources.LocalizedText035();

            // Runs after InitializeComponent, because the labels must exist before their colors
            // are overridden.
            ApplyColors();

            // Reads historyFile.IssueFiles.Count, so a null collection throws here, before any
            // list row is added.
            PopulateReportInformation(historyFile);

            gh_sfile.Text = StringResources.LocalizedText048();
            gh_status3.Text = StringResources.LocalizedText271();
            gh_status4.Text = StringResources.LocalizedText265();

            gh_status5.Text = StringResources.LocalizedText270();
            gh_status.Text = StringResources.LocalizedText266();

            // Rows are added before any column exists. Each row's five subitems line up with the
            // five columns added next.
            PopulateScanTable(historyFile);

            // Column widths are given at 96 DPI and scaled by the current factor. For example, 150
            // at a scale of 1.5 gives 225 pixels. The order here sets the column order and must
            // match the order of the subitems added per row.
            gl_IssueFiles.Columns.Add(StringResources.LocalizedText270(), (int)(150f * BaseForm.dpiScale));
            gl_IssueFiles.Columns.Add(StringResources.LocalizedText265(), (int)(102f * BaseForm.dpiScale));
            gl_IssueFiles.Columns.Add(StringResources.LocalizedText266(), (int)(112f * BaseForm.dpiScale));
            gl_IssueFiles.Columns.Add(StringResources.LocalizedText360(), (int)(304f * BaseForm.dpiScale));
            // At 96 DPI the five widths sum to 760, which fits in the list's width of 776 less its
            // left padding of 5. At a scale of 1.5 this becomes 1140 against 1164.
            gl_IssueFiles.Columns.Add(StringResources.LocalizedText291(), (int)(92f * BaseForm.dpiScale));
        }

        /// <summary>
        /// Applies the text color to the report labels
        /// </summary>
        private void ApplyColors()
        {
            // Overrides the white text color set in InitializeComponent with the theme report
            // color. This must run after the labels are created.
            label6.StateCommon.TextColor =
                kryptonWrapLabel1.StateCommon.TextColor =
                label49.StateCommon.TextColor =
                lbl_totalTimeTaken.StateCommon.TextColor =
                lbl_scanMode.StateCommon.TextColor =
                lbl_scanType.StateCommon.TextColor =
                lbl_definitionsversion.StateCommon.TextColor =
                lbl_resultsTotalItemsScanned.StateCommon.TextColor =
                lbl_resultsSuspiciousIssues.StateCommon.TextColor =
                label18.StateCommon.TextColor =
                label3.StateCommon.TextColor =
                label9.StateCommon.TextColor =
                label16.StateCommon.TextColor =
                label22.StateCommon.TextColor =
                label23.StateCommon.TextColor =
                label13.StateCommon.TextColor =
                label51.StateCommon.TextColor = ThemeColors.DarkSlate;
        }

        /// <summary>
        /// Populates the top table in the report
        /// </summary>
        private void PopulateReportInformation(HistoryFile historyFile)
        {
            // Scan type and run mode text come from the same helpers the results and quarantine
            // views use, so the wording matches across screens.
            lbl_scanType.Text = ScanResultsView.GetScanTypeText(historyFile.ScanType);
            lbl_scanMode.Text = QuarantineHistoryControl.RunTypeText(historyFile.RunType);
            // Left empty when there is no proxy or its version string is blank, so the label never
            // shows a null or whitespace value.
            lbl_definitionsversion.Text = Global.Proxy != null && string.IsNullOrWhiteSpace(Global.Proxy.DefinitionsVersion) == false
                ? Global.Proxy.DefinitionsVersion : string.Empty;
            // The "hh" specifier shows only the hours within a day, not the days component. For
            // example, 26 h 5 min formats as "02:05:00".
            lbl_totalTimeTaken.Text = historyFile.Duration.ToString(@"hh\:mm\:ss");
            // This count and the two issue counts below come from the stored HistoryFile, not from
            // the list rows. They stay complete even if PopulateScanTable stops early on an
            // exception.
            lbl_resultsTotalItemsScanned.Text = historyFile.TotalScanned.ToString();
            // Counts every recorded issue, whatever action was taken on it.
            lbl_resultsSuspiciousIssues.Text = historyFile.IssueFiles.Count.ToString();
            // Counts the issues whose action was neither allow nor whitelist. For example, 5
            // issues with 2 allowed and 1 whitelisted show 3 here, while the issue label above
            // still shows 5.
            label13.Text = historyFile.IssueFiles.Where(i => i.CleanResult != SavapiHelper.CleanAction.IGNORE && i.CleanResult != SavapiHelper.CleanAction.CA_Whitelist).Count().ToString();
        }

        /// <summary>
        ///Populates the scan results list
        /// </summary>
        private void PopulateScanTable(HistoryFile historyData)
        {
            // Suspends repainting while rows are added, so the list redraws once at EndUpdate.
            gl_IssueFiles.BeginUpdate();

            try
            {
                // If one entry throws, the loop stops at that entry. The rows added before it stay
                // in the list, and the error is logged.
                foreach (var issueFile in historyData.IssueFiles)
                {
                    // Subitem order per row is detection name, type, severity, file name and
                    // action. It matches the column order added in the constructor.
                    var item = new GLItem();
                    // The detection name from MalwareInfo.Name fills the first column.
                    item.SubItems.Add(issueFile.MalwareInfo.Name);
                    // The type is uppercased before the display-name lookup, and the result is
                    // uppercased again, so the column always shows upper case.
                    item.SubItems.Add(ThreatClassifier.ResolveDisplayName(issueFile.MalwareInfo.Type.ToUpper()).ToUpper());
                    // Severity text and color are both derived from the raw Type, not from the
                    // uppercased value used for the display name. The exclusion flag keeps the
                    // severity color when the row is selected.
                    item.SubItems.Add(new GLSubItem
                    {
                        Text = ThreatClassifier.GetSeverityText(issueFile.MalwareInfo.Type),
                        ForeColor = ThreatClassifier.GetSeverityColor(issueFile.MalwareInfo.Type),
                        IsSubItemExcludedFromSelectedColorChange = true
                    });                    
                    // The file name goes to the widest column.
                    item.SubItems.Add(issueFile.FileDetails.Name);
                    // The same CleanResult value decides whether this issue counts toward label13.
                    item.SubItems.Add(ScanResultsView.GetActionText(issueFile.CleanResult));
                    // The row keeps its source entry so the details handler can cast it back to
                    // FileStatusData.
                    item.Tag = issueFile;

                    gl_IssueFiles.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // ToString includes the exception type, message and stack trace, which are logged
                // under the method name.
                Logger.AppendLine(ex.ToString(), @"PopulateScanTable", true);
            }

            // Runs after the catch as well, so the list always leaves update mode, even when
            // filling failed.
            gl_IssueFiles.EndUpdate();

            // Nothing is selected right after filling, so the details button starts disabled until
            // the selection handler enables it.
            kb_exporttiffastxt.Enabled = false;
        }        

        private void kb_exporttiffastxt_Click(object sender, EventArgs e)
        {
            // Reads the first selected row, so a row must be selected before this runs. The button
            // is enabled only while the list reports a selection, and the double-click path checks
            // the count first.
            FileStatusData fileChoice = (FileStatusData)gl_IssueFiles.SelectedItems[0].Tag;
            MalwareDetailsForm m = new MalwareDetailsForm(fileChoice);
            // Modal, so the report stays blocked until the details form closes. The dialog
            // receives the same object stored in the row's Tag.
            m.ShowDialog();
        }

        void kryptonButton1_Click(object sender, EventArgs e)
        {
           // Also wired to the pin button in the top corner, so both controls close the report.
           Close();
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            // Opens the support page. The report stays open.
            BaseForm.OpenSupportPage();
        }

        private void gl_histDetails_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no row selected does nothing, which keeps the SelectedItems[0]
            // read in the details handler within range.
            if (gl_IssueFiles.SelectedItems.Count != 0)
            {
                // Reuses the details button handler, which ignores its sender and arguments, so
                // nulls are passed.
                kb_exporttiffastxt_Click(null, null);
            }
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls()
        {
            // The list is built in code and positioned with DPI-scaled coordinates, unlike the
            // designer controls, which rely on the form's DPI auto-scaling.
            gl_IssueFiles = new ListView.GlacialList();
            // Users can drag column edges, so the widths given in the constructor are only
            // starting values.
            gl_IssueFiles.AllowColumnResize = true;
            // With single selection, SelectedItems[0] is the only selected row, and the selection
            // handler can treat -1 as the one "nothing selected" value.
            gl_IssueFiles.AllowMultiselect = false;
            gl_IssueFiles.AlternateBackground = System.Drawing.Color.FromArgb(224, 224, 224);
            gl_IssueFiles.AlternatingColors = false;
            gl_IssueFiles.AutoHeight = false;
            gl_IssueFiles.BackColor = System.Drawing.Color.White;
            gl_IssueFiles.BackgroundStretchToFit = true;
            gl_IssueFiles.BorderColor = System.Drawing.Color.Black;
            gl_IssueFiles.BorderStyle = System.Windows.Forms.FlatStyle.Standard;
            gl_IssueFiles.BorderWidth = 0;
            gl_IssueFiles.CheckBoxChecked = ImageResources.BitmapResource35();
            gl_IssueFiles.CheckBoxUnchecked = ImageResources.BitmapResource36();
            gl_IssueFiles.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
            gl_IssueFiles.ControlStyle = ListView.GLControlStyles.XP;
            gl_IssueFiles.ForeColor = System.Drawing.Color.Black;
            gl_IssueFiles.FullRowSelect = true;
            gl_IssueFiles.GridColor = System.Drawing.Color.FromArgb(240, 240, 240);
            gl_IssueFiles.GridLines = ListView.GLGridLines.gridVertical;
            gl_IssueFiles.GridLinesInHeader = false;
            gl_IssueFiles.GridLineStyle = ListView.GLGridLineStyles.gridSolid;
            gl_IssueFiles.GridLineWidth = 1F;
            gl_IssueFiles.GridTypes = ListView.GLGridTypes.gridNormal;
            gl_IssueFiles.HeaderFont = new System.Drawing.Font(@"Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            gl_IssueFiles.Font = new System.Drawing.Font(@"Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            // Header height 22 and item height 24 are values at 96 DPI. At a scale of 1.25 they
            // become 27 and 30, because the int cast truncates 27.5 to 27.
            gl_IssueFiles.HeaderHeight = (int)(BaseForm.dpiScale * 22f);
            gl_IssueFiles.HeaderVisible = true;
            gl_IssueFiles.HeaderWordWrap = false;
            gl_IssueFiles.HotColumnTracking = false;
            gl_IssueFiles.HotItemTracking = true;
            gl_IssueFiles.HotTrackingColor = System.Drawing.Color.SlateGray;
            gl_IssueFiles.HoverEvents = false;
            gl_IssueFiles.HoverTime = 1;
            gl_IssueFiles.ImageColumnAccending = ImageResources.BitmapResource142();
            gl_IssueFiles.ImageColumnDescending = ImageResources.BitmapResource141();
            gl_IssueFiles.ItemHeight = (int)(BaseForm.dpiScale * 24f);
            gl_IssueFiles.ItemWordWrap = false;
            // Placed at 12, 332 at 96 DPI, below the summary labels, whose lowest row starts at
            // 277 with height 36 and so ends at 313.
            gl_IssueFiles.Location = new System.Drawing.Point((int)(BaseForm.dpiScale * 12f), (int)(BaseForm.dpiScale * 332f));
            // The control name differs from the field name, and the double-click handler is named
            // after it.
            gl_IssueFiles.Name = "gl_histDetails";
            gl_IssueFiles.RadioButton = false;
            gl_IssueFiles.RadioChecked = null;
            gl_IssueFiles.RadioUnchecked = null;
            gl_IssueFiles.RadioUncheckedDisabled = null;
            gl_IssueFiles.Selectable = true;
            gl_IssueFiles.SelectedTextColor = System.Drawing.Color.Black;
            gl_IssueFiles.SelectionColor = System.Drawing.Color.Lavender;
            gl_IssueFiles.ShowBorder = false;
            gl_IssueFiles.ShowFocusRect = false;
            // The width of 776 matches label51, and with the left offset of 12 it leaves 12 pixels
            // on the right of the 800-wide client area. The top of 332 plus the height of 166
            // gives 498, just above the buttons at 504.
            gl_IssueFiles.Size = new System.Drawing.Size((int)(BaseForm.dpiScale * 776f), (int)(BaseForm.dpiScale * 166f));
            gl_IssueFiles.SortType = ListView.SortTypes.InsertionSort;
            gl_IssueFiles.SuperFlatClickedColor = System.Drawing.Color.LightBlue;
            gl_IssueFiles.SuperFlatHeaderColor = System.Drawing.Color.White;
            gl_IssueFiles.TabIndex = 325;
            gl_IssueFiles.Text = "gl_histDetails";
            // Left padding of 5 at 96 DPI, truncated after scaling. For example, 1.25 gives 6.25,
            // which becomes 6.
            gl_IssueFiles.Padding = new System.Windows.Forms.Padding((int)(BaseForm.dpiScale * 5f), 0, 0, 0);
            // Double-click opens details through gl_histDetails_DoubleClick, which checks for a
            // selection first.
            gl_IssueFiles.DoubleClick += new System.EventHandler(gl_histDetails_DoubleClick);
            // Enables the details button only while a row is selected.
            gl_IssueFiles.SelectedIndexChanged += delegate(object s, SelectionChangedEventArgs e)
                                                       {
                                                           // Multiselect is off, so -1 is the only value that
                                                           // means no row is selected.
                                                           kb_exporttiffastxt.Enabled = e.GetFirstValue() != -1;
                                                       };
            // Layout is suspended only while the list is added, so the form lays out once when
            // ResumeLayout runs.
            SuspendLayout();
            Controls.Add(gl_IssueFiles);

            ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The components container is disposed only on an explicit dispose, not from the
                // finalizer path.
                components.Dispose();
            }
            // Runs on both dispose paths. The base form disposes its child controls, including the
            // list added to Controls in InitializeControls.
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Initializes the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kb_exporttiffastxt = new ScanButton();
            this.label49 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.gh_sfile = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.gh_status5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.gh_status4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.gh_status3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.gh_status = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.label6 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonButton1 = new ScanButton();
            this.kryptonButton2 = new ScanButton();
            this.crystalPinButton1 = new ActionButtonControl();
            this.lbl_totalTimeTaken = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.lbl_scanMode = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.lbl_scanType = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.lbl_definitionsversion = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.lbl_resultsTotalItemsScanned = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.lbl_resultsSuspiciousIssues = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.label18 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.label9 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.label16 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.label22 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.label23 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.label13 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.label51 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.SuspendLayout();
            // 
            // kb_exportasxml
            // 
            this.kb_exporttiffastxt.SetTextColor(System.Drawing.Color.White);
            this.kb_exporttiffastxt.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
            this.kb_exporttiffastxt.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kb_exporttiffastxt.SetDisabledImage(ImageResources.BitmapResource117());
            this.kb_exporttiffastxt.SetNormalImage(ImageResources.BitmapResource18());
            this.kb_exporttiffastxt.SetPressedImage(ImageResources.BitmapResource19());
            this.kb_exporttiffastxt.SetTrackingImage(ImageResources.BitmapResource20());
            this.kb_exporttiffastxt.Location = new System.Drawing.Point(12, 504);
            this.kb_exporttiffastxt.Name = "kb_exportasxml";
            this.kb_exporttiffastxt.Size = new System.Drawing.Size(100, 25);
            this.kb_exporttiffastxt.TabIndex = 223;
            this.kb_exporttiffastxt.AddBtnClickHandler(new System.EventHandler(this.kb_exporttiffastxt_Click));
            // 
            // label49
            // 
            this.label49.AutoEllipsis = true;
            this.label49.AutoSize = false;
            this.label49.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label49.ForeColor = System.Drawing.Color.White;
            this.label49.Location = new System.Drawing.Point(394, 236);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(160, 36);
            this.label49.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label49.StateCommon.TextColor = System.Drawing.Color.White;
            this.label49.Text = "dit汧烮淉曦樉淅數采觞模毠牞緩睎櫁焽";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gh_sfile
            // 
            this.gh_sfile.Text = StringResources.LocalizedText221();
            this.gh_sfile.Width = 119;
            // 
            // gh_status5
            // 
            this.gh_status5.Text = StringResources.LocalizedText270();
            this.gh_status5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.gh_status5.Width = 110;
            // 
            // gh_status4
            // 
            this.gh_status4.Text = StringResources.LocalizedText265();
            this.gh_status4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.gh_status4.Width = 183;
            // 
            // gh_status3
            // 
            this.gh_status3.Text = StringResources.LocalizedText271();
            this.gh_status3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.gh_status3.Width = 116;
            // 
            // gh_status
            // 
            this.gh_status.Text = StringResources.LocalizedText266();
            this.gh_status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.gh_status.Width = 253;
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = false;
            this.label6.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(320, 18);
            this.label6.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label6.StateCommon.TextColor = System.Drawing.Color.White;
            this.label6.Text = "蘕蹃裈碗嵅厮苳";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.kryptonWrapLabel1.AutoEllipsis = true;
            this.kryptonWrapLabel1.AutoSize = false;
            this.kryptonWrapLabel1.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.White;
            this.kryptonWrapLabel1.Location = new System.Drawing.Point(320, 128);
            this.kryptonWrapLabel1.Name = "label7";
            this.kryptonWrapLabel1.Size = new System.Drawing.Size(320, 18);
            this.kryptonWrapLabel1.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.kryptonWrapLabel1.StateCommon.TextColor = System.Drawing.Color.White;
            this.kryptonWrapLabel1.Text = "彎殌寿NG";
            this.kryptonWrapLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kb_close
            // 
            this.kryptonButton1.SetTextColor(System.Drawing.Color.White);
            this.kryptonButton1.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
            this.kryptonButton1.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kryptonButton1.SetDisabledImage(ImageResources.BitmapResource117());
            this.kryptonButton1.SetNormalImage(ImageResources.BitmapResource18());
            this.kryptonButton1.SetPressedImage(ImageResources.BitmapResource19());
            this.kryptonButton1.SetTrackingImage(ImageResources.BitmapResource20());
            this.kryptonButton1.Location = new System.Drawing.Point(564, 504);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(100, 25);
            this.kryptonButton1.TabIndex = 274;
            this.kryptonButton1.AddBtnClickHandler(new System.EventHandler(this.kryptonButton1_Click));
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.SetTextColor(System.Drawing.Color.White);
            this.kryptonButton2.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
            this.kryptonButton2.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kryptonButton2.SetDisabledImage(ImageResources.BitmapResource117());
            this.kryptonButton2.SetNormalImage(ImageResources.BitmapResource18());
            this.kryptonButton2.SetPressedImage(ImageResources.BitmapResource19());
            this.kryptonButton2.SetTrackingImage(ImageResources.BitmapResource20());
            this.kryptonButton2.Location = new System.Drawing.Point(688, 504);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(100, 25);
            this.kryptonButton2.TabIndex = 275;
            this.kryptonButton2.AddBtnClickHandler(new System.EventHandler(this.kryptonButton2_Click));
            // 
            // crystalPinButton1
            // 
            this.crystalPinButton1.BackColor = System.Drawing.Color.Transparent;
            this.crystalPinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.crystalPinButton1.Location = new System.Drawing.Point(754, 1);
            this.crystalPinButton1.Name = "crystalPinButton1";
            this.crystalPinButton1.Size = new System.Drawing.Size(45, 20);
            this.crystalPinButton1.TabIndex = 302;
            this.crystalPinButton1.AddBtnClickHandler(new System.EventHandler(this.kryptonButton1_Click));
            // 
            // label2
            // 
            this.lbl_totalTimeTaken.AutoEllipsis = true;
            this.lbl_totalTimeTaken.AutoSize = false;
            this.lbl_totalTimeTaken.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_totalTimeTaken.ForeColor = System.Drawing.Color.White;
            this.lbl_totalTimeTaken.Location = new System.Drawing.Point(155, 277);
            this.lbl_totalTimeTaken.Name = "label2";
            this.lbl_totalTimeTaken.Size = new System.Drawing.Size(140, 36);
            this.lbl_totalTimeTaken.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbl_totalTimeTaken.StateCommon.TextColor = System.Drawing.Color.White;
            this.lbl_totalTimeTaken.Text = "脆樾窯";
            this.lbl_totalTimeTaken.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.lbl_scanMode.AutoEllipsis = true;
            this.lbl_scanMode.AutoSize = false;
            this.lbl_scanMode.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_scanMode.ForeColor = System.Drawing.Color.White;
            this.lbl_scanMode.Location = new System.Drawing.Point(155, 200);
            this.lbl_scanMode.Name = "label3";
            this.lbl_scanMode.Size = new System.Drawing.Size(140, 36);
            this.lbl_scanMode.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbl_scanMode.StateCommon.TextColor = System.Drawing.Color.White;
            this.lbl_scanMode.Text = "脆樾窯";
            this.lbl_scanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.lbl_scanType.AutoEllipsis = true;
            this.lbl_scanType.AutoSize = false;
            this.lbl_scanType.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_scanType.ForeColor = System.Drawing.Color.White;
            this.lbl_scanType.Location = new System.Drawing.Point(155, 164);
            this.lbl_scanType.Name = "label4";
            this.lbl_scanType.Size = new System.Drawing.Size(140, 36);
            this.lbl_scanType.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbl_scanType.StateCommon.TextColor = System.Drawing.Color.White;
            this.lbl_scanType.Text = "脆樾窯";
            this.lbl_scanType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.lbl_definitionsversion.AutoEllipsis = true;
            this.lbl_definitionsversion.AutoSize = false;
            this.lbl_definitionsversion.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_definitionsversion.ForeColor = System.Drawing.Color.White;
            this.lbl_definitionsversion.Location = new System.Drawing.Point(155, 236);
            this.lbl_definitionsversion.Name = "label5";
            this.lbl_definitionsversion.Size = new System.Drawing.Size(140, 36);
            this.lbl_definitionsversion.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbl_definitionsversion.StateCommon.TextColor = System.Drawing.Color.White;
            this.lbl_definitionsversion.Text = "脆樾窯";
            this.lbl_definitionsversion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label18.AutoEllipsis = true;
            this.label18.AutoSize = false;
            this.label18.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(394, 200);
            this.label18.Name = "label14";
            this.label18.Size = new System.Drawing.Size(160, 36);
            this.label18.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label18.StateCommon.TextColor = System.Drawing.Color.White;
            this.label18.Text = "汧烮淉曦樉淅舢";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label3.AutoEllipsis = true;
            this.label3.AutoSize = false;
            this.label3.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(394, 164);
            this.label3.Name = "label15";
            this.label3.Size = new System.Drawing.Size(180, 36);
            this.label3.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label3.StateCommon.TextColor = System.Drawing.Color.White;
            this.label3.Text = "轮漤棑氩梵唡";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label9.AutoEllipsis = true;
            this.label9.AutoSize = false;
            this.label9.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(12, 277);
            this.label9.Name = "label16";
            this.label9.Size = new System.Drawing.Size(140, 36);
            this.label9.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label9.StateCommon.TextColor = System.Drawing.Color.White;
            this.label9.Text = "裈檖欙棟";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label16.AutoEllipsis = true;
            this.label16.AutoSize = false;
            this.label16.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(12, 236);
            this.label16.Name = "label17";
            this.label16.Size = new System.Drawing.Size(140, 36);
            this.label16.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label16.StateCommon.TextColor = System.Drawing.Color.White;
            this.label16.Text = "傶貹夎榛";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label22.AutoEllipsis = true;
            this.label22.AutoSize = false;
            this.label22.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(12, 200);
            this.label22.Name = "label18";
            this.label22.Size = new System.Drawing.Size(140, 36);
            this.label22.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label22.StateCommon.TextColor = System.Drawing.Color.White;
            this.label22.Text = "暎栴曦";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label23.AutoEllipsis = true;
            this.label23.AutoSize = false;
            this.label23.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(12, 164);
            this.label23.Name = "label19";
            this.label23.Size = new System.Drawing.Size(140, 36);
            this.label23.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label23.StateCommon.TextColor = System.Drawing.Color.White;
            this.label23.Text = "脆樾窯";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label13.AutoEllipsis = true;
            this.label13.AutoSize = false;
            this.label13.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(574, 245);
            this.label13.Name = "label20";
            this.label13.Size = new System.Drawing.Size(140, 18);
            this.label13.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label13.StateCommon.TextColor = System.Drawing.Color.White;
            this.label13.Text = "寚幽";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label51.AutoEllipsis = true;
            this.label51.AutoSize = false;
            this.label51.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label51.ForeColor = System.Drawing.Color.White;
            this.label51.Location = new System.Drawing.Point(12, 71);
            this.label51.Name = "label21";
            this.label51.Size = new System.Drawing.Size(776, 54);
            this.label51.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label51.StateCommon.TextColor = System.Drawing.Color.White;
            this.label51.Text = "娽棃沿 檙櫓忔廴嵚扺艏燬碴畊刕娈蒮樸犈艬篋泤";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.lbl_resultsTotalItemsScanned.AutoEllipsis = true;
            this.lbl_resultsTotalItemsScanned.AutoSize = false;
            this.lbl_resultsTotalItemsScanned.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_resultsTotalItemsScanned.ForeColor = System.Drawing.Color.White;
            this.lbl_resultsTotalItemsScanned.Location = new System.Drawing.Point(574, 173);
            this.lbl_resultsTotalItemsScanned.Name = "label22";
            this.lbl_resultsTotalItemsScanned.Size = new System.Drawing.Size(90, 18);
            this.lbl_resultsTotalItemsScanned.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbl_resultsTotalItemsScanned.StateCommon.TextColor = System.Drawing.Color.White;
            this.lbl_resultsTotalItemsScanned.Text = "0";
            this.lbl_resultsTotalItemsScanned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.lbl_resultsSuspiciousIssues.AutoEllipsis = true;
            this.lbl_resultsSuspiciousIssues.AutoSize = false;
            this.lbl_resultsSuspiciousIssues.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_resultsSuspiciousIssues.ForeColor = System.Drawing.Color.White;
            this.lbl_resultsSuspiciousIssues.Location = new System.Drawing.Point(574, 209);
            this.lbl_resultsSuspiciousIssues.Name = "label23";
            this.lbl_resultsSuspiciousIssues.Size = new System.Drawing.Size(94, 18);
            this.lbl_resultsSuspiciousIssues.StateCommon.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbl_resultsSuspiciousIssues.StateCommon.TextColor = System.Drawing.Color.White;
            this.lbl_resultsSuspiciousIssues.Text = "0";
            this.lbl_resultsSuspiciousIssues.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // popScanReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = ((System.Drawing.Image)(ImageResources.BitmapResource90()));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lbl_totalTimeTaken);
            this.Controls.Add(this.lbl_scanMode);
            this.Controls.Add(this.lbl_scanType);
            this.Controls.Add(this.lbl_definitionsversion);
            this.Controls.Add(this.lbl_resultsTotalItemsScanned);
            this.Controls.Add(this.lbl_resultsSuspiciousIssues);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.crystalPinButton1);
            this.Controls.Add(this.kryptonButton2);
            this.Controls.Add(this.kryptonButton1);
            this.Controls.Add(this.kryptonWrapLabel1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.kb_exporttiffastxt);
            this.Controls.Add(this.label49);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "popScanReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "popScanReport";
            this.ResumeLayout(false);

        }
    }
}
