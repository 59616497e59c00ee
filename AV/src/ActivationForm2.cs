using AV;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using Newtonsoft.Json;
using Setup;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

public sealed partial class ActivationForm2 : Form
{
    ActivationForm successForm = null;
    string clipboardText = null;
    BaseForm parentForm = null;
    private ActionButtonControl closeButton;
    private KryptonWrapLabel kryptonWrapLabel7;
    private KryptonWrapLabel kryptonWrapLabel9;
    private KryptonWrapLabel kryptonWrapLabel5;
    private PictureBox pictureBox8;
    private KryptonWrapLabel kryptonWrapLabel1;
    private KryptonWrapLabel kryptonWrapLabel8;
    private ThemedButton kryptonButton2;
    private ActionButton kryptonButton1;
    private KryptonWrapLabel kryptonWrapLabel6;
    private KryptonTextBox textBox5;
    private KryptonWrapLabel kryptonWrapLabel4;
    private KryptonWrapLabel kryptonWrapLabel3;
    private KryptonWrapLabel kryptonWrapLabel2;
    private KryptonTextBox tb4;
    private KryptonTextBox tb3;
    private KryptonTextBox tb2;
    private KryptonTextBox tb1;
    private BackgroundWorker bw_check;
    private System.Windows.Forms.Timer showed_timer;
    private System.Windows.Forms.Timer t_clipboard;

    /// <summary>
    /// Initializes a new instance of the <see cref="ActivationForm2"/> class.
    /// </summary>
    /// <param name="p">The parent form.</param>
    public ActivationForm2(BaseForm p)
    {
        // The parent is stored before InitializeComponent, because the Load handler wired there
        // reads it.
        SetParentForm(p);
        InitializeComponent();

        Icon = ImageResources.IconResource59();
        KeyPreview = true;

        kryptonWrapLabel9.Text = StringResources.LocalizedText264();
        kryptonWrapLabel8.Text = StringResources.LocalizedText216();
        kryptonWrapLabel1.Text = StringResources.LocalizedText217();
        kryptonWrapLabel7.Text = string.Format(StringResources.LocalizedText214(), LabelSetup.LabelName);
        kryptonWrapLabel5.Text = string.Format(StringResources.LocalizedText215(), LabelSetup.LabelName);
        kryptonButton2.Text = StringResources.LocalizedText264();
        kryptonButton1.Text = StringResources.LocalizedText020();
        StartPosition = FormStartPosition.CenterParent;

        tb1.Focus();
        // Clipboard polling starts here, so a key copied before the dialog opens is picked up
        // while the form is open.
        t_clipboard.Start();

        #region KeyDown
        this.textBox5.KeyDown += (s, e) => check_key_down(s, e);
        this.tb4.KeyDown += (s, e) => check_key_down(s, e);
        this.tb3.KeyDown += (s, e) => check_key_down(s, e);
        this.tb2.KeyDown += (s, e) => check_key_down(s, e);
        this.tb1.KeyDown += (s, e) => check_key_down(s, e);
        #endregion

        string m = Helper.Helper.MyCultureInfo();
        kryptonWrapLabel9.Visible = false;
        // All three branches set the same DPI-scaled position; 567 and 100 are in 96-DPI units.
        if (m == "en")
        {
            kryptonWrapLabel9.Location = new Point((int)(567f * BaseForm.dpiScale), (int)(100f * BaseForm.dpiScale));
        }
        else if (m == "jp")
        {
            kryptonWrapLabel9.Location = new Point((int)(567f * BaseForm.dpiScale), (int)(100f * BaseForm.dpiScale));
        }
        else
        {
            kryptonWrapLabel9.Location = new Point((int)(567f * BaseForm.dpiScale), (int)(100f * BaseForm.dpiScale));
        }

        ApplyThemeColors();
    }

    private void ApplyThemeColors()
    {
        kryptonWrapLabel1.StateCommon.TextColor = ThemeColors.TealHighlight;
        var l_lbl_fix = this.kryptonWrapLabel7.StateCommon;
        var l_info_fix = this.kryptonWrapLabel9.StateCommon;
        var c_info_fix = this.kryptonWrapLabel5.StateCommon;
        var t_lbl_fix = this.kryptonWrapLabel8.StateCommon;
        var p_lbl_mess = this.kryptonWrapLabel6.StateCommon;
        var t_lbl = this.kryptonWrapLabel4.StateCommon;
        kryptonWrapLabel3.StateCommon.TextColor = kryptonWrapLabel2.StateCommon.TextColor = ThemeColors.BackgroundWhite;
        // All labels except the buy link share one text colour.
        t_lbl.TextColor = p_lbl_mess.TextColor = t_lbl_fix.TextColor = c_info_fix.TextColor = l_info_fix.TextColor = l_lbl_fix.TextColor = ThemeColors.BackgroundWhite;
        kryptonButton1.SetTextColor(ThemeColors.PanelWhite);
    }

    private BaseForm GetParentForm()
    {
        return parentForm;
    }

    private void SetParentForm(BaseForm p)
    {
        parentForm = p;
    }

    private void OnBuyClick(object sender, EventArgs e)
    {
        GetParentForm().OpenBuyPage();
    }

    private void OnActivateClick(object sender, EventArgs e)
    {
        // Exit if Backgroundworker is busy
        if (bw_check.IsBusy)
            return;

        try
        {
            // Current cursor will be displayed as the WailCursor
            this.Cursor = Cursors.WaitCursor;

            // Start the Asynchronous operation
            bw_check.RunWorkerAsync(GetEnteredKey());

            // Wait for the Asynchronous operation to complete
            while (bw_check.IsBusy)
            {
                // Keep UI messages moving, so the form remains 
                // responsive during the asynchronous operation
                Application.DoEvents();
                // The click handler polls the worker and pumps messages with DoEvents, so it
                // returns only after CheckKey_Completed has run; the 50 ms sleep keeps the loop
                // from spinning a core while the online check runs.
                Thread.Sleep(50);
            }
        }
        finally
        {
            // Set the cursor back to the default
            this.Cursor = Cursors.Default;
        }
    }

    private void OnFormShown(object sender, EventArgs e)
    {
        tb1.Focus();
    }

    bool TryFillFromClipboard()
    {
        // A pasted or copied key fills all five fields at once when the clipboard text, polled
        // every 500 ms by t_clipboard, passes the format check.
        if (clipboardText != null
            && Bo.Registration.CheckKeyFormat(clipboardText)
            && FillKeyFields(clipboardText))
        {
                // The cached text and the clipboard are cleared so the same key is not filled in
                // again on the next edit; clipboard access can throw when another process holds
                // it, and that failure is ignored.
                clipboardText = null;
                try
                {
                    System.Windows.Forms.Clipboard.Clear();
                }
                catch (Exception) { }
                
                return true;
        }
        return false;
    }

    bool FillKeyFields(string key, bool showError = false)
    {
        if (Bo.Registration.CheckKeyFormat(key))
        {
            var Seperators = key.Split('-');

            //Untick UI
            this.tb1.TextChanged -= new EventHandler(tb1_TextChanged);
            this.tb2.TextChanged -= new EventHandler(tb2_TextChanged);
            this.tb3.TextChanged -= new EventHandler(tb3_TextChanged);
            this.tb4.TextChanged -= new EventHandler(tb4_TextChanged);

            // CheckKeyFormat must guarantee at least five dash-separated parts, or these indexes
            // throw.
            tb1.Text = Seperators[0];
            tb2.Text = Seperators[1];
            tb3.Text = Seperators[2];
            tb4.Text = Seperators[3];
            textBox5.Text = Seperators[4];

            this.tb1.TextChanged += new EventHandler(tb1_TextChanged);
            this.tb2.TextChanged += new EventHandler(tb2_TextChanged);
            this.tb3.TextChanged += new EventHandler(tb3_TextChanged);
            this.tb4.TextChanged += new EventHandler(tb4_TextChanged);

            return true;
        }
        else if (showError)
        {
            MessageBox.Show(StringResources.LocalizedText084());
        }
        return false;
    }

    private void CheckKey_DoWork(object sender, DoWorkEventArgs e)
    {
        // Defaults to (null, -1) when the key is empty, so the completed handler always receives a
        // tuple and takes the failure path.
        var response = new Tuple<string, double>(null, -1);
        var key = e.Argument as string;
        if (!string.IsNullOrEmpty(key))
        {
            response = Bo.Registration.OnlineCheckKey(key);
        }
        e.Result = response;
    }

    private string GetEnteredKey()
    {
        return string.Format("{0}-{1}-{2}-{3}-{4}", tb1.Text, tb2.Text, tb3.Text, tb4.Text, textBox5.Text);
    }

    private void CheckKey_Completed(object sender, RunWorkerCompletedEventArgs e)
    {
        var response = e.Result as Tuple<string, double>;
        // Any result other than "success" is passed to the notice form along with its number, and
        // nothing is saved or enabled.
        if (response.Item1 != "success")
        {
            ExpiryNoticeForm k = new ExpiryNoticeForm(GetParentForm(), response.Item1, response.Item2);
            k.ShowDialog();
            return;
        }

        // The assignment is intentional: Global.IsRegistered takes the result of SaveRegistration,
        // which is then tested.
        if (Global.IsRegistered = SaveRegistration(GetEnteredKey()))
        {
            successForm = new ActivationForm(GetParentForm()) { StartPosition = FormStartPosition.Manual };
            if (GetParentForm().Visible)
            { WindowHelper.CenterToParent(successForm, GetParentForm()); }
            else { WindowHelper.CenterToScreen(successForm); }

            // Starts the timer that closes the success dialog after 10 seconds (10000 ms) if the
            // user has not closed it.
            showed_timer.Enabled = true;
            showed_timer.Start();
            // ShowDialog blocks, so the steps below run only after the success dialog is closed.
            successForm.ShowDialog();
        }
        else
        {
            ExpiryNoticeForm k = new ExpiryNoticeForm(GetParentForm(), StringResources.aoq(), -1);
            k.ShowDialog();
            return;
        }

        // These steps run only after a key has been saved and enabled: the labels are refreshed,
        // the configuration is reloaded and real-time protection is switched on in both the
        // settings and the service.
        GetParentForm().RefreshLabelTexts();
        Bo.Reviver.GetReviverConfig();
        Global.Settings.ApEnabled = true;
        Global.Proxy.SetApEnable(true);

        GetParentForm().GetClientHost().SetProtectionState(true);

        ScheduledTasks.CreatePopupTask(Global.SplashPopupTime, null, !Global.IsRegistered && Global.Settings.ExpNotification);

        // The overview is not shown when the engine reports a system-check mismatch.
        if (Global.Proxy.AvState != AvSrvEngine.SavapiHelper.SavapiState.SYSCHK_MISMATCH)
        {
            GetParentForm().ShowView(NavigationTarget.Overview);
        }
        Close();
        // The timer is stopped after Close so a pending tick cannot close a success dialog that is
        // already gone.
        showed_timer.Stop();
    }

    /// <summary>
    /// Writes the key, and its hash bound to this computer's id, where Registration reads them at
    /// the next start. The result comes only from EnableKey; the writes before it log their errors
    /// and do not affect it.
    /// </summary>
    private bool SaveRegistration(string key)
    {
        string computerId = Helper.Helper.ComputerId;
        var hash = Bo.Registration.CreateHash(key, computerId);

        // Save to backup registry
        Bo.Registration.SaveRegisterKey(key);

        // Save to setting file
        Bo.Registration.SaveRegisterHash(Bo.Registration.ByteArrToString(hash));

        // Mark offline
        Helper.Helper.SaveRegistrationOffline(true);

        return Bo.Registration.EnableKey(key, false);
    }

    private static void SaveValueToFile(string key)
    {
        try
        {
            // Both save methods use the same per-user key under SOFTWARE; only the value name and
            // the file differ.
            Microsoft.Win32.RegistryKey key2 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(string.Format("SOFTWARE\\{0}", LabelSetup.LabelNameNoSpace));
            if (key2 != null)
            {
                key2.SetValue("_REG2NF", key);
                key2.Close();
            }

            using (var file = new StreamWriter(Path.Combine(Helper.Helper.AppData, "act.opt")))
            {
                file.Write(key);
            }
        }
        catch (Exception e)
        {
            Logger.AppendLine("Save registration2 error: " + e, string.Empty, false);
        }
    }

    private static void SaveValueToRegistry(string key)
    {
        try
        {
            Microsoft.Win32.RegistryKey key2 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(string.Format("SOFTWARE\\{0}", LabelSetup.LabelNameNoSpace));
            if (key2 != null)
            {
                key2.SetValue("Protect", key);
                key2.Close();
            }

            using (var file = new StreamWriter(Path.Combine(Helper.Helper.AppData, "act.inf")))
            {
                file.Write(key);
            }
        }
        catch (Exception e)
        {
            Logger.AppendLine("Save registration error: " + e, string.Empty, false);
        }
    }

    private void tb1_TextChanged(object sender, EventArgs e)
    {
        if (TryFillFromClipboard())
            return;

        // Focus moves on at exactly 5 characters, the MaxLength of each field, so typing runs on
        // through the parts.
        if (this.tb1.TextLength == 5)
        {
            this.tb2.Focus();
        }
    }

    private void tb2_TextChanged(object sender, EventArgs e)
    {
        if (TryFillFromClipboard())
            return;

        if (this.tb2.TextLength == 5)
        {
            this.tb3.Focus();
        }
    }

    private void tb3_TextChanged(object sender, EventArgs e)
    {
        if (TryFillFromClipboard())
            return;

        if (this.tb3.TextLength == 5)
        {
            this.tb4.Focus();
        }
    }

    private void tb4_TextChanged(object sender, EventArgs e)
    {
        if (TryFillFromClipboard())
            return;

        if (this.tb4.TextLength == 5)
        {
            this.textBox5.Focus();
        }
    }

    private void CenterOnLoad(object p1, EventArgs p2)
    {
        // The dialog is centred on the parent only when the parent is visible and not minimised or
        // maximised; otherwise it is centred on the screen.
        if (GetParentForm().Visible && GetParentForm().WindowState == FormWindowState.Normal)
        {
            WindowHelper.CenterToParent(this, GetParentForm());
            return;
        }
        WindowHelper.CenterToScreen(this);
    }

    protected override CreateParams CreateParams
    {
        get
        {
            var cp = base.CreateParams;
            // Adds WS_EX_COMPOSITED so the form and its child controls are painted together,
            // double-buffered, which reduces flicker on the borderless, image-backed form.
            cp.ExStyle = cp.ExStyle | BaseForm.NativeWindowMethods.WsExComposited;
            return cp;
        }
    }

    /// <summary>
    /// Checks the key down.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
    private void check_key_down(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Enter is suppressed because the fields are multiline, and a line break would become
            // part of the key.
            e.SuppressKeyPress = true;
        }
    }
}
