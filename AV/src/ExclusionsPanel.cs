/*
 * Declares the panel's controls and state, builds the panel and links it to its host form. The
 * default constructor runs InitializeComponent and then InitializeControls, so the list exists
 * before its columns are added. It then swaps in localized texts, adds three dpi-scaled columns
 * with checkboxes in the first, and applies theme colors. The second constructor adds extra
 * controls supplied by the caller. No constructor sets the parent, so SetParentForm must run
 * before any handler that calls GetParent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Helper;

using AV;
using AV.ListView;

using ComponentFactory.Krypton.Toolkit;
using AvSrvEngine;
using Setup;

public sealed partial class ExclusionsPanel : UserControl {

    private GlacialList lstAlwaysAllowed;
    /// <summary>
    /// True from opening an exclusion dialog until its callback runs.
    /// </summary>
    public bool addingItem = false;
    /// <summary>
    /// Replaced by a new dialog on every add or ShowDialogFor call.
    /// </summary>
    public ExclusionDialog ExclusionDialog;

    /// <summary>
    /// Set only by SetParentForm; overlays, navigation, dragging and exit all go through it.
    /// </summary>
    private BaseForm parent;
    private IContainer components;

    private ActionButtonControl hcbClose;   // Close
    private ActionButtonControl hcbOptions;

    private KryptonWrapLabel kwlblTitle;
    private KryptonWrapLabel kwlblTitle1;

    private ScanButton btnRemove;   // Remove
    private ScanButton btnRemoveAll;
    private ScanButton btnAdd;     // Add in entry list
    private ScanButton btnSelect;  // Select all

    private KryptonWrapLabel kwlblDescriptionLine1;
    private PictureBox picInformation;
    public KryptonWrapLabel linkLabel;
    private GridLayoutPanel tlpManual;
    private FlowPanel goInformationGreen;
    public PictureBox iconPicture;
    public KryptonWrapLabel subtitleLabel;
    public Label detailLabel;

    #region Ctor

    /// <summary>
    /// Default constructor, intialize component
    /// </summary>
    public ExclusionsPanel() {
        InitializeComponent();
        // Must follow InitializeComponent and precede the column setup below, which needs
        // lstAlwaysAllowed to exist.
        InitializeControls();

        // The format placeholder is filled with LabelSetup.LabelName.
        kwlblDescriptionLine1.Text = string.Format(StringResources.LocalizedText101(), LabelSetup.LabelName);

        kwlblTitle.Text = StringResources.LocalizedText102();
        kwlblTitle1.Text = StringResources.LocalizedText097();
        btnAdd.Text = StringResources.LocalizedText005();
        btnSelect.Text = StringResources.LocalizedText310();
        btnRemove.Text = StringResources.LocalizedText057();
        btnRemoveAll.Text = StringResources.LocalizedText013();
        linkLabel.Text = StringResources.LocalizedText035();

        // At scale 1 the widths total 544+110+110 = 764, inside the list's 780.
        lstAlwaysAllowed.Columns.Add(StringResources.LocalizedText360(), (int)(544 * BaseForm.dpiScale));
        lstAlwaysAllowed.Columns.Add(StringResources.LocalizedText444(), (int)(110 * BaseForm.dpiScale));
        lstAlwaysAllowed.Columns.Add(StringResources.LocalizedText052(), (int)(110 * BaseForm.dpiScale));
        // These checkboxes are what CountChecked and GetCheckedItems read.
        lstAlwaysAllowed.Columns[0].CheckBoxes = true;
        // Remove stays disabled until a row is checked.
        btnRemove.Enabled = false;
        SetForeColorUserControl();
    }
    public ExclusionsPanel(KryptonWrapLabel kwlblHeader, KryptonWrapLabel kwlblAUCtrl1, KryptonWrapLabel kwlblAUCtrl, KryptonWrapLabel kwlblAlwaysAllowed, KryptonWrapLabel kwlblAlwaysAllowedCtrl, KryptonWrapLabel kwlblSelectAll, KryptonWrapLabel kwlblSAACtrl, PictureBox picAlwaysAllowed, KryptonBorderEdge bottomBorderEdgeAlwaysAllowed, KryptonBorderEdge borderEdgeAlwaysAllowed)
        : this() {
        this.Controls.Add(kwlblHeader);
        this.Controls.Add(kwlblAUCtrl1);
        this.Controls.Add(kwlblAUCtrl);
        this.Controls.Add(kwlblAlwaysAllowed);
        this.Controls.Add(kwlblAlwaysAllowedCtrl);
        this.Controls.Add(kwlblSelectAll);
        this.Controls.Add(kwlblSAACtrl);
        this.Controls.Add(picAlwaysAllowed);
        this.Controls.Add(bottomBorderEdgeAlwaysAllowed);
        this.Controls.Add(borderEdgeAlwaysAllowed);
        // Added to the panel but kept hidden.
        kwlblAUCtrl1.Visible = false;
    }

    private void SetForeColorUserControl() {
        kwlblDescriptionLine1.StateCommon.TextColor = ThemeColors.AccentTeal;
        // Overrides the text colors set in InitializeComponent.
        kwlblTitle.StateCommon.TextColor = kwlblTitle1.StateCommon.TextColor = ThemeColors.DarkSlate;
    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets the parent
    /// </summary>
    private BaseForm GetParent() {
        // Returns null until SetParentForm has been called.
        return parent;
    }
    public void SetParentForm(BaseForm p) {
        parent = p;
    }
    #endregion

    #region Method

    private void btnClose_Click(object sender, EventArgs e) {
        // Close forces the host form to exit.
        GetParent().ForceExit();
    }

    #endregion
}
