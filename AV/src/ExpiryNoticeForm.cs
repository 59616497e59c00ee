/*
 * Shows a small borderless notice with an alert image, a close button and one message chosen from
 * a result code. For one code, the message also includes a formatted time. The constructor builds
 * the controls and then sets the label text. A non-empty code goes through ShowResult, while an
 * empty or null one gets a fixed localized message. ApplyTheme runs last, so only the text colour
 * changes after the text is chosen.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Helper;

public sealed class ExpiryNoticeForm : Form
{
    private System.ComponentModel.IContainer components;
    private PictureBox alertPictureBox;
    private KryptonWrapLabel resultLabel;
    private ActionButtonControl closeButton;

    public ExpiryNoticeForm(AV.BaseForm parent, string result, double unixTimestamp)
    {
        InitializeComponent();
        Icon = ImageResources.IconResource59();
        if (!String.IsNullOrEmpty(result))
            ShowResult(result, unixTimestamp);
        else
            resultLabel.Text = StringResources.LocalizedText202();
        ApplyTheme();
    }

    private void ShowResult(string result, double unixTimestamp)
    {
        // The timestamp is converted and formatted before the switch, even though only the
        // "noactionany" case puts it into the text.
        var date = Helper.Helper.UnixTimeStampToDateTime(unixTimestamp);
        var dateTime = FormatDate(date);

        // Each case checks the hash first and then the exact string, so only the listed codes
        // change the text. Any other code keeps the designer text set in InitializeComponent.
        // Several codes share one message; for example, "cleanany" and "cleandir" both show
        // LocalizedText204.
        switch (HashHelper.ComputeHash(result))
        {
            case 221638202:
                if (result == "virus")
                    resultLabel.Text = StringResources.LocalizedText205();
                break;
            case 1184447657:
                if (result == "noactionnodir")
                    resultLabel.Text = StringResources.LocalizedText204();
                break;
            case 1261375850:
                if (result == "cleanany")
                    resultLabel.Text = StringResources.LocalizedText204();
                break;
            case 1598343913:
                if (result == "cleandir")
                    resultLabel.Text = StringResources.LocalizedText204();
                break;
            case 2165713047:
                if (result == "noaction")
                    resultLabel.Text = StringResources.LocalizedText205();
                break;
            case 2468650806:
                if (result == "noactionany")
                    resultLabel.Text = string.Format(StringResources.LocalizedText203(), dateTime);
                break;
            case 3019866284:
                if (result == "cleanuser")
                    resultLabel.Text = StringResources.LocalizedText206();
                break;
            case 3111477227:
                if (result == "cleanfile")
                    resultLabel.Text = StringResources.LocalizedText204();
                break;
        }
    }

    protected override CreateParams CreateParams
    {
        get
        {
            var cp = base.CreateParams;
            // WS_EX_COMPOSITED makes Windows paint the form and its child controls with double
            // buffering, which reduces flicker over the stretched background image.
            cp.ExStyle |= AV.BaseForm.NativeWindowMethods.WsExComposited;
            return cp;
        }
    }

    private void ApplyTheme()
    {
        resultLabel.StateCommon.TextColor = ThemeColors.TealHighlight;
    }

    private string FormatDate(DateTime dt)
    {
        // The month name comes from the Turkish culture whatever the current thread culture is.
        // The pattern gives a two-digit day, the full month name, a four-digit year and 24-hour
        // time with seconds.
        var culture = new CultureInfo("tr-TR", true);
        return dt.ToString("dd MMMM yyyy HH:mm:ss", culture);
    }

    protected override void Dispose(bool o)
    {
        if (o && components != null)
            components.Dispose();
        base.Dispose(o);
    }

    /// <summary>
    /// The layout is built for 96 DPI with AutoScaleMode.Dpi, so positions scale on higher-DPI
    /// screens. The close button's handler only closes the form.
    /// </summary>
    private void InitializeComponent()
    {
        alertPictureBox = new PictureBox();
        resultLabel = new KryptonWrapLabel();
        closeButton = new ActionButtonControl ();

        ((System.ComponentModel.ISupportInitialize) (alertPictureBox)).BeginInit();
        SuspendLayout();

        alertPictureBox.BackColor = Color.Transparent;
        alertPictureBox.Image = ImageResources.BitmapResource3();
        alertPictureBox.Location = new Point(35, 60);
        alertPictureBox.Name = "pbAlert";
        alertPictureBox.Size = new Size(60, 60);
        alertPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        alertPictureBox.TabIndex = 3;
        alertPictureBox.TabStop = false;
        resultLabel.AutoEllipsis = true;
        resultLabel.AutoSize = false;
        resultLabel.Font = new Font("Arial", 11F, FontStyle.Bold,
            GraphicsUnit.Point, ((byte) (0)));
        resultLabel.ForeColor = Color.FromArgb(255, 84, 84);
        resultLabel.Location = new Point(98, 30);
        resultLabel.Name = "textResult";
        resultLabel.Size = new Size(280, 120);
        resultLabel.StateCommon.Font = new Font("Arial", 11F, FontStyle.Bold,
            GraphicsUnit.Point, ((byte) (0)));
        resultLabel.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        resultLabel.Text = "Scanning complete without threats.";
        resultLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // closeButton
        // 
        closeButton.BackColor = Color.Transparent;
        closeButton.Cursor = Cursors.Hand;
        closeButton.Location = new Point(354, 1);
        closeButton.Name = "Close";
        closeButton.Size = new Size(45, 20);
        closeButton.TabIndex = 249;
        closeButton.AddBtnClickHandler((sender, e) => { Close(); });
        // 
        // ScanCompletedForm
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource114();
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(400, 150);
        Controls.Add(closeButton);
        Controls.Add(resultLabel);
        Controls.Add(alertPictureBox);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = "ScannedCompletedForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "ScanCompletedForm";
        ((System.ComponentModel.ISupportInitialize) (alertPictureBox)).EndInit();
        ResumeLayout(false);
    }
}
