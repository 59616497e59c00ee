/*
 * Topmost borderless popup that shows a localized service message with scan and finish buttons,
 * and places itself near the bottom-right of the primary screen on load. SetParentForm and
 * SetMessage must be called first: scanning closes the popup and, unless the engine is updating,
 * scans the folder from GetMessage in the parent window.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AV;
using Helper;

public sealed class ScanResultPopup : Form
{
    private BaseForm _parentForm;

    public ScanResultPopup(string service)
    {
        this.Icon = ImageResources.IconResource59();

        // Set before the localized texts below are read, so they use the culture from
        // Helper.MyCultureInfo.
        StringResources.SetCulture(new CultureInfo(Helper.Helper.MyCultureInfo()));

        InitializeComponent();
        ApplyTheme();
        btnScan.Text = StringResources.LocalizedText454();
        btnFinish.Text = StringResources.LocalizedText146();

        if (!string.IsNullOrEmpty(service))
        {
            // A non-empty service name is inserted into a localized template; otherwise a fixed
            // localized message is used.
            lblService.Text = string.Format(StringResources.LocalizedText449(), service);
        }
        else
        {
            lblService.Text = string.Format(StringResources.LocalizedText448());
        }
    }


    #region Property

    public BaseForm GetParentForm()
    {
        return _parentForm;
    }

    public void SetParentForm(BaseForm value)
    {
        _parentForm = value;
    }

    #endregion Property

    #region Method

    protected override CreateParams CreateParams
    {
        get
        {
            // WS_EX_COMPOSITED makes Windows paint the form and its child controls together with
            // double buffering, which reduces flicker over the background image.
            const int WS_EX_COMPOSITED = 0x02000000;
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= WS_EX_COMPOSITED;
            return cp;
        }
    }

    private void ApplyTheme()
    {
        lblService.StateCommon.TextColor = ThemeColors.BackgroundWhite;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.btnFinish = new ScanButton();
        this.btnScan = new ScanButton();
        this.lblService = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        this.SuspendLayout();
        // 
        // btnFinish
        // 
        this.btnFinish.SetTextColor(System.Drawing.Color.White);
        this.btnFinish.SetDisabledTextColor(System.Drawing.Color.Silver);
        this.btnFinish.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnFinish.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnFinish.SetNormalImage(ImageResources.BitmapResource18());
        this.btnFinish.SetPressedImage(ImageResources.BitmapResource19());
        this.btnFinish.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnFinish.Location = new System.Drawing.Point(275, 110);
        this.btnFinish.Name = "btnFinish";
        this.btnFinish.Size = new System.Drawing.Size(110, 25);
        this.btnFinish.TabIndex = 12;
        this.btnFinish.AddBtnClickHandler(new System.EventHandler(this.btn_Close_Click));
        // 
        // btnScan
        // 
        this.btnScan.SetTextColor(System.Drawing.Color.White);
        this.btnScan.SetDisabledTextColor(System.Drawing.Color.Silver);
        this.btnScan.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnScan.SetDisabledImage(ImageResources.BitmapResource117());
        this.btnScan.SetNormalImage(ImageResources.BitmapResource18());
        this.btnScan.SetPressedImage(ImageResources.BitmapResource19());
        this.btnScan.SetTrackingImage(ImageResources.BitmapResource20());
        this.btnScan.Location = new System.Drawing.Point(155, 110);
        this.btnScan.Name = "btnScan";
        this.btnScan.Size = new System.Drawing.Size(110, 25);
        this.btnScan.TabIndex = 19;
        this.btnScan.AddBtnClickHandler(new System.EventHandler(this.btn_Scan_Click));
        // 
        // lblService
        // 
        this.lblService.AutoEllipsis = true;
        this.lblService.AutoSize = false;
        this.lblService.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblService.ForeColor = System.Drawing.Color.White;
        this.lblService.Location = new System.Drawing.Point(25, 48);
        this.lblService.Name = "lblService";
        this.lblService.StateCommon.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblService.Size = new System.Drawing.Size(350, 54);
        this.lblService.StateCommon.TextColor = System.Drawing.Color.White;
        this.lblService.Text = "";
        this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // ServiceInfo_Form
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackgroundImage = ImageResources.BitmapResource113();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(400, 150);
        this.Controls.Add(this.lblService);
        this.Controls.Add(this.btnScan);
        this.Controls.Add(this.btnFinish);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "ServiceInfo_Form";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "";
        this.TopMost = true;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServiceInfo_Form_FormClosing);
        this.Load += new System.EventHandler(this.ServiceInfo_Form_Load);
        this.Shown += new System.EventHandler(this.ServiceInfo_Form_Shown);
        this.ResumeLayout(false);

    }

    #endregion Method

    #region UI_Object

    private System.ComponentModel.IContainer components;

    private ScanButton btnFinish;

    private ScanButton btnScan;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblService;

    #endregion UI_Object

    #region Variables

    private string _path;

    #endregion Variables

    #region Event

    private void ServiceInfo_Form_Load(object sender, EventArgs e)
    {
        // Screen height minus working-area height, the space taken by a bottom taskbar; e.g.
        // 1920x1080 with a working height of 1040 gives 40, so a 400x150 form lands at x =
        // 1920-400-10 = 1510, y = 1080-40-150-10 = 880.
        var borderHeight = Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
        DesktopLocation = new Point(Screen.PrimaryScreen.Bounds.Width - Width - 10,
                Screen.PrimaryScreen.Bounds.Height - borderHeight - Height - 10);
    }

    private void btn_Scan_Click(object sender, EventArgs e)
    {
        Close();
        new Action<string>(path =>
        {
            if (Global.Proxy.AvState == AvSrvEngine.SavapiHelper.SavapiState.Updating) return;

            var scanType = new ScanType(AvSrvEngine.ScanTypes.Selected);
            scanType.Folders.Clear();
            scanType.Folders.Add(path);

            // A hidden or minimized parent is brought back before the scan starts, and its
            // progress view is then shown.
            if (!GetParentForm().Visible || GetParentForm().WindowState == FormWindowState.Minimized)
                GetParentForm().SetMinimizedState(false, true);

            GetParentForm().ScanInProgressPanel.StartScan(scanType, AvSrvEngine.RunTypes.NormalScan);
            GetParentForm().ShowView(NavigationTarget.ScanInProgress);
        })(GetMessage());
    }

    private void btn_Close_Click(object sender, EventArgs e)
    {
        Close();
    }

    public string GetMessage()
    {
        return _path;
    }

    public void SetMessage(string value)
    {
        _path = value;
    }


    private void ServiceInfo_Form_Shown(object sender, EventArgs e)
    {
    }

    private void ServiceInfo_Form_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    #endregion Event
}
