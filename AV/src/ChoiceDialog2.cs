using System;
using System.Windows.Forms;

namespace AV
{
    /// <summary>
    /// Borderless prompt an unregistered copy shows when the user exits: buy gives OK, enter a key
    /// gives Retry, the close icon gives Ignore (stay), and exit gives Abort.
    /// </summary>
    public sealed class ChoiceDialog2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label MessageLbl;
        private ScanButton KBuyBtn;
        private ScanButton KKeyBtn;
        private ScanButton KExitBtn;
        private ActionButtonControl closeIconButton;

        public ChoiceDialog2()
        {
            InitializeComponent();
            Icon = ImageResources.IconResource59();
            MessageLbl.Text = StringResources.LocalizedText247();
            KBuyBtn.Text = StringResources.LocalizedText264();
            KKeyBtn.Text = StringResources.LocalizedText045();
            KExitBtn.Text = string.Format(StringResources.LocalizedText322(), Setup.LabelSetup.LabelName);
            MessageLbl.ForeColor = ThemeColors.BackgroundWhite;
        }

        /// <summary>
        /// Set when the prompt is shown without the main window (hidden to the tray), so it does
        /// not stay above every other window.
        /// </summary>
        public bool SuppressTopMost
        {
            get
            {
                return !TopMost;
            }
            set
            {
                TopMost = !value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MessageLbl = new Label();
            this.KBuyBtn = new ScanButton();
            this.KKeyBtn = new ScanButton();
            this.KExitBtn = new ScanButton();
            this.closeIconButton = new ActionButtonControl();
            this.SuspendLayout();
            this.MessageLbl.AutoEllipsis = true;
            this.MessageLbl.BackColor = System.Drawing.Color.Transparent;
            this.MessageLbl.Font = new System.Drawing.Font(StringTable.aip(679453168), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.MessageLbl.ForeColor = System.Drawing.Color.White;
            this.MessageLbl.Location = new System.Drawing.Point(20, 40);
            this.MessageLbl.Size = new System.Drawing.Size(360, 60);
            this.MessageLbl.TabIndex = 0;
            ScanButton[] buttons = { this.KBuyBtn, this.KKeyBtn, this.KExitBtn };
            DialogResult[] results = { DialogResult.OK, DialogResult.Retry, DialogResult.Abort };
            for (int i = 0; i < buttons.Length; i++)
            {
                DialogResult result = results[i];
                buttons[i].SetTextColor(System.Drawing.Color.White);
                buttons[i].SetDisabledTextColor(System.Drawing.Color.Gainsboro);
                buttons[i].Font = new System.Drawing.Font(StringTable.aip(679453168), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                buttons[i].SetDisabledImage(ImageResources.BitmapResource117());
                buttons[i].SetNormalImage(ImageResources.BitmapResource18());
                buttons[i].SetPressedImage(ImageResources.BitmapResource19());
                buttons[i].SetTrackingImage(ImageResources.BitmapResource20());
                buttons[i].Location = new System.Drawing.Point(20 + i * 125, 110);
                buttons[i].Size = new System.Drawing.Size(110, 25);
                buttons[i].TabIndex = 1 + i;
                buttons[i].AddBtnClickHandler((sender, e) => { DialogResult = result; });
            }
            this.closeIconButton.BackColor = System.Drawing.Color.Transparent;
            this.closeIconButton.Cursor = Cursors.Hand;
            this.closeIconButton.Location = new System.Drawing.Point(355, 0);
            this.closeIconButton.Size = new System.Drawing.Size(45, 20);
            this.closeIconButton.TabIndex = 4;
            this.closeIconButton.AddBtnClickHandler((sender, e) => { DialogResult = DialogResult.Ignore; });
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImage = ImageResources.BitmapResource113();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(400, 150);
            this.Controls.Add(this.closeIconButton);
            this.Controls.Add(this.MessageLbl);
            this.Controls.Add(this.KBuyBtn);
            this.Controls.Add(this.KKeyBtn);
            this.Controls.Add(this.KExitBtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
