using System;
using System.Drawing;
using System.Windows.Forms;
using AvSrvEngine;
using ComponentFactory.Krypton.Toolkit;
using Helper;

namespace AV
{
    /// <summary>
    /// The settings dialog: real-time protection, what to do with a detection, scanning inserted
    /// drives, archives and file types, and how the program starts and closes. Save writes the
    /// values to Global.Settings in one batch and hands the file to the service. While open, the
    /// main form knows it (SetPopSettings), so the tray's protection switch can keep it in step.
    /// </summary>
    public sealed class popSettings : Form
    {
        private static readonly SavapiHelper.CleanAction[] CleanActions =
        {
            SavapiHelper.CleanAction.Quarantine, SavapiHelper.CleanAction.DELETE,
            SavapiHelper.CleanAction.LOGS_ONLY, SavapiHelper.CleanAction.IGNORE,
        };

        private readonly BaseForm mainForm;
        private System.ComponentModel.IContainer components;
        private KryptonWrapLabel titleLabel;
        private ActionButtonControl closeButton;
        private KryptonCheckBox protectionCheckBox;
        private KryptonCheckBox automaticActionCheckBox;
        private ComboBox cleanActionComboBox;
        private KryptonCheckBox scanUsbCheckBox;
        private KryptonCheckBox scanArchiveCheckBox;
        private KryptonCheckBox scanAllFilesCheckBox;
        private ScanButton extensionsButton;
        private KryptonCheckBox runAtStartupCheckBox;
        private KryptonCheckBox exitOnCloseCheckBox;
        private KryptonCheckBox expNotificationCheckBox;
        private ScanButton saveButton;
        private ScanButton cancelButton;
        private ScanButton helpButton;
        private Extensions extensions;

        /// <summary>
        /// ownerPanel is the panel the dialog was opened from, null from the main window itself.
        /// </summary>
        public popSettings(Control ownerPanel, BaseForm mainForm)
        {
            this.mainForm = mainForm;
            InitializeComponent();
            Icon = ImageResources.IconResource59();
            cancelButton.Text = StringResources.LocalizedText042();
            saveButton.Text = StringResources.LocalizedText148();
            helpButton.Text = StringResources.LocalizedText035();
            foreach (SavapiHelper.CleanAction action in CleanActions)
            {
                cleanActionComboBox.Items.Add(ScanResultsView.GetActionText(action));
            }

            protectionCheckBox.Checked = Global.Settings.ApEnabled;
            automaticActionCheckBox.Checked = Global.Settings.AutomaticAction;
            // An action outside the list shows the first one, which Save then stores.
            cleanActionComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(CleanActions, Global.Settings.CleanAction));
            cleanActionComboBox.Enabled = automaticActionCheckBox.Checked;
            scanUsbCheckBox.Checked = Global.Settings.ScanUsbOnInsertation;
            scanArchiveCheckBox.Checked = Global.Settings.ScanArchive;
            scanAllFilesCheckBox.Checked = Global.Settings.ScanAllFiles;
            extensionsButton.Enabled = !scanAllFilesCheckBox.Checked;
            extensions = Global.Settings.Extensions;
            runAtStartupCheckBox.Checked = Global.Settings.RunAtSystemStartup;
            exitOnCloseCheckBox.Checked = Global.Settings.ExitOnClose;
            expNotificationCheckBox.Checked = Global.Settings.ExpNotification;
            mainForm?.SetPopSettings(this);
        }

        /// <summary>
        /// Shows a protection state switched elsewhere (the tray menu); it is already saved.
        /// </summary>
        public void ShowProtectionState(bool value)
        {
            protectionCheckBox.Checked = value;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= BaseForm.NativeWindowMethods.WsExComposited;
                return cp;
            }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            bool protectionChanged = protectionCheckBox.Checked != Global.Settings.ApEnabled;
            Global.Settings.BeginUpdate();
            Global.Settings.ApEnabled = protectionCheckBox.Checked;
            Global.Settings.AutomaticAction = automaticActionCheckBox.Checked;
            Global.Settings.CleanAction = CleanActions[cleanActionComboBox.SelectedIndex];
            Global.Settings.ScanUsbOnInsertation = scanUsbCheckBox.Checked;
            Global.Settings.ScanArchive = scanArchiveCheckBox.Checked;
            Global.Settings.ScanAllFiles = scanAllFilesCheckBox.Checked;
            Global.Settings.Extensions = extensions;
            Global.Settings.RunAtSystemStartup = runAtStartupCheckBox.Checked;
            Global.Settings.ExitOnClose = exitOnCloseCheckBox.Checked;
            Global.Settings.ExpNotification = expNotificationCheckBox.Checked;
            Global.Settings.EndUpdate();
            if (Global.Proxy != null)
            {
                Global.Proxy.SetOptions(Global.Settings.Path);
                // Switching protection here does what the overview's switch does.
                if (protectionChanged)
                {
                    Global.Proxy.SetApEnable(Global.Settings.ApEnabled);
                    mainForm?.GetClientHost().SetProtectionState(Global.Settings.ApEnabled);
                    mainForm?.GetClientHost().ShowBalloon(Global.Settings.ApEnabled ? StringResources.LocalizedText370() : StringResources.LocalizedText369());
                }
            }
            mainForm?.RegisterStartup();
            mainForm?.OverviewPanel.RefreshStatus();
            DialogResult = DialogResult.OK;
        }

        private void OnExtensionsClick(object sender, EventArgs e)
        {
            using (ExtensionsForm form = new ExtensionsForm(extensions))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    extensions = form.GetExtensions();
                }
            }
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnHelpClick(object sender, EventArgs e)
        {
            BaseForm.OpenSupportPage();
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            mainForm?.SetPopSettings(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static KryptonCheckBox NewCheckBox(string name, string text, int top)
        {
            KryptonCheckBox checkBox = new KryptonCheckBox();
            checkBox.AutoSize = false;
            checkBox.Images.CheckedDisabled = ImageResources.BitmapResource119();
            checkBox.Images.CheckedNormal = ImageResources.BitmapResource118();
            checkBox.Images.CheckedPressed = ImageResources.BitmapResource118();
            checkBox.Images.CheckedTracking = ImageResources.BitmapResource118();
            checkBox.Images.UncheckedDisabled = ImageResources.BitmapResource121();
            checkBox.Images.UncheckedNormal = ImageResources.BitmapResource120();
            checkBox.Images.UncheckedPressed = ImageResources.BitmapResource120();
            checkBox.Images.UncheckedTracking = ImageResources.BitmapResource120();
            checkBox.LabelStyle = LabelStyle.NormalControl;
            checkBox.Location = new Point(40, top);
            checkBox.Name = name;
            checkBox.PaletteMode = PaletteMode.Global;
            checkBox.Size = new Size(360, 22);
            checkBox.StateCommon.ShortText.Color1 = Color.White;
            checkBox.StateCommon.ShortText.Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            checkBox.Text = text;
            checkBox.Values.Text = text;
            return checkBox;
        }

        private static ScanButton NewButton(string name, int left, int top, EventHandler click)
        {
            ScanButton button = new ScanButton();
            button.SetTextColor(Color.Black);
            button.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            button.SetDisabledImage(ImageResources.BitmapResource117());
            button.SetNormalImage(ImageResources.BitmapResource18());
            button.SetPressedImage(ImageResources.BitmapResource19());
            button.SetTrackingImage(ImageResources.BitmapResource20());
            button.Location = new Point(left, top);
            button.Name = name;
            button.Size = new Size(100, 25);
            button.AddBtnClickHandler(click);
            return button;
        }

        private void InitializeComponent()
        {
            titleLabel = new KryptonWrapLabel();
            closeButton = new ActionButtonControl();
            protectionCheckBox = NewCheckBox("protectionCheckBox", "Real-time protection", 60);
            automaticActionCheckBox = NewCheckBox("automaticActionCheckBox", "Act on detections automatically:", 90);
            cleanActionComboBox = new ComboBox();
            scanUsbCheckBox = NewCheckBox("scanUsbCheckBox", "Offer to scan inserted drives", 150);
            scanArchiveCheckBox = NewCheckBox("scanArchiveCheckBox", "Scan inside archives", 180);
            scanAllFilesCheckBox = NewCheckBox("scanAllFilesCheckBox", "Scan all files", 210);
            extensionsButton = NewButton("extensionsButton", 300, 208, OnExtensionsClick);
            runAtStartupCheckBox = NewCheckBox("runAtStartupCheckBox", "Start with the system", 250);
            exitOnCloseCheckBox = NewCheckBox("exitOnCloseCheckBox", "Exit when the window is closed", 280);
            expNotificationCheckBox = NewCheckBox("expNotificationCheckBox", "Remind me before the licence expires", 310);
            saveButton = NewButton("saveButton", 30, 355, OnSaveClick);
            cancelButton = NewButton("cancelButton", 150, 355, OnCloseClick);
            helpButton = NewButton("helpButton", 270, 355, OnHelpClick);
            SuspendLayout();
            titleLabel.AutoSize = false;
            titleLabel.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            titleLabel.ForeColor = Color.White;
            titleLabel.Location = new Point(40, 20);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(300, 30);
            titleLabel.StateCommon.Font = titleLabel.Font;
            titleLabel.StateCommon.TextColor = Color.White;
            titleLabel.Text = "Settings";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            closeButton.BackColor = Color.Transparent;
            closeButton.Cursor = Cursors.Hand;
            closeButton.Location = new Point(354, 1);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(45, 20);
            closeButton.AddBtnClickHandler(OnCloseClick);
            automaticActionCheckBox.CheckedChanged += (sender, e) => cleanActionComboBox.Enabled = automaticActionCheckBox.Checked;
            cleanActionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cleanActionComboBox.Location = new Point(70, 118);
            cleanActionComboBox.Name = "cleanActionComboBox";
            cleanActionComboBox.Size = new Size(200, 22);
            scanAllFilesCheckBox.Size = new Size(250, 22);
            scanAllFilesCheckBox.CheckedChanged += (sender, e) => extensionsButton.Enabled = !scanAllFilesCheckBox.Checked;
            extensionsButton.Text = "...";
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackgroundImage = ImageResources.BitmapResource86();
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(400, 400);
            Controls.Add(titleLabel);
            Controls.Add(closeButton);
            Controls.Add(protectionCheckBox);
            Controls.Add(automaticActionCheckBox);
            Controls.Add(cleanActionComboBox);
            Controls.Add(scanUsbCheckBox);
            Controls.Add(scanArchiveCheckBox);
            Controls.Add(scanAllFilesCheckBox);
            Controls.Add(extensionsButton);
            Controls.Add(runAtStartupCheckBox);
            Controls.Add(exitOnCloseCheckBox);
            Controls.Add(expNotificationCheckBox);
            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            Controls.Add(helpButton);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "popSettings";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "popSettings";
            FormClosed += OnFormClosed;
            ResumeLayout(false);
        }
    }
}
