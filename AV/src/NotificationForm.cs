/*
 * A borderless, topmost pop-up that shows a file name and location, sits at the bottom-right of
 * the primary screen, and reports the user's choice through ResultHandler when it closes. Create
 * it, call SetContent and assign ResultHandler, then show it. On Load, a ten-second timer starts
 * that closes the form the same way OK does. A separate static class computes table-driven CRC-16
 * checksums; its table is built once in the static constructor and read by ComputeCrc16.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using System.Globalization;
using Helper;

public sealed class NotificationForm : Form
{
    /// <summary>
    /// Set by SetContent and passed to TrayIcon.GetInstance in OnFormLoad, so SetContent has to run
    /// before the form is shown.
    /// </summary>
    private AV.BaseForm ownerForm;
    private Timer closeTimer;
    /// <summary>
    /// A public delegate field rather than an event, so each assignment replaces the previous
    /// handler instead of adding one.
    /// </summary>
    public CloseCallback ResultHandler;
    /// <summary>
    /// Stays false unless OK or the timer sets it, so Delete or a direct CloseForm call reports
    /// false.
    /// </summary>
    private bool acknowledged;

    private IContainer components;

    private KryptonWrapLabel titleLabel;

    private KryptonWrapLabel messageLabel;

    private KryptonWrapLabel fileNameLabel;

    private DoubleBufferedTablePanel buttonPanel;

    private KryptonButton deleteButton;

    private KryptonButton okButton;

    private KryptonWrapLabel locationLabel;

    private KryptonTextBox fileNameTextBox;
    private KryptonTextBox locationTextBox;

    public NotificationForm()
    {
        InitializeComponent();
        Icon = ImageResources.IconResource59();
        // The culture is set before any localized text is read, so every string below comes from
        // the same culture.
        StringResources.SetCulture(new CultureInfo(Helper.Helper.MyCultureInfo()));
        // Runs after InitializeComponent, because the controls must exist; these texts replace the
        // designer's English defaults.
        titleLabel.Text = StringResources.LocalizedText208();
        okButton.Text = StringResources.LocalizedText046();
        deleteButton.Text = StringResources.LocalizedText211();
        messageLabel.Text = StringResources.LocalizedText451();
        fileNameLabel.Text = StringResources.LocalizedText212();
        locationLabel.Text = StringResources.LocalizedText210();

        // Only created here; the interval and the Tick handler are set in OnFormLoad.
        closeTimer = new Timer();

        // Subscribed once here so the callback fires however the form is closed.
        Closed += OnFormClosed;
        acknowledged = false;
        ApplyTheme();
    }

    private void ApplyTheme()
    {
        messageLabel.StateCommon.TextColor = fileNameLabel.StateCommon.TextColor = ThemeColors.DarkSlate;
        deleteButton.StateCommon.Content.ShortText.Color1 = okButton.StateCommon.Content.ShortText.Color1 = ThemeColors.ButtonWhite;
    }

    /// <summary>
    /// The file name set here is the text later passed to ResultHandler.
    /// </summary>
    public void SetContent(string fileName, string location, AV.BaseForm owner)
    {
        ownerForm = owner;
        fileNameTextBox.Text = fileName;
        locationTextBox.Text = location;
        TopMost = true;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // The taskbar height is the gap between screen bounds and working area; with a 1080-pixel
        // screen and 1040-pixel working area it is 40.
        int taskbarHeight = Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;

        // Places the pop-up 10 pixels from the right edge and 10 pixels above the taskbar of the
        // primary screen.
        DesktopLocation =
        new Point(Screen.PrimaryScreen.Bounds.Width - this.Width - 10,
        Screen.PrimaryScreen.Bounds.Height - taskbarHeight - this.Height - 10);

        TrayIcon.GetInstance(ownerForm).SetMenuEnabled(false, true);
        // Read-only from Load onward, so the text reported on close is the one SetContent
        // supplied.
        fileNameTextBox.ReadOnly = true;
        locationTextBox.ReadOnly = true;
        // Ten seconds in milliseconds; a Windows Forms timer ticks on the UI thread, so closing
        // from the handler needs no marshalling.
        closeTimer.Interval = 10000;
        closeTimer.Enabled = true;
        // The timeout counts as acknowledged, so only the Delete button reports false to the
        // caller.
        closeTimer.Tick += (tickSender, tickArgs) => { acknowledged = true; CloseForm(); };
        closeTimer.Start();
    }

    private void OnMouseMoveDrag(object sender, MouseEventArgs e)
    {
        WindowHelper.DragWindow(Handle, e.X, e.Y);
    }

    /// <summary>
    /// Windows Forms reads this when it creates the window handle, so the extra style applies from
    /// the first paint.
    /// </summary>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams createParams;
            createParams = base.CreateParams;
            // WS_EX_COMPOSITED paints the window and its children bottom-up in one pass, reducing
            // flicker on the borderless, image-backed form.
            createParams.ExStyle |= AV.BaseForm.NativeWindowMethods.WsExComposited;
            return createParams;
        }
    }

    /// <summary>
    /// Leaves acknowledged unchanged, which is false unless the timer has already fired.
    /// </summary>
    private void OnDeleteClick(object sender, EventArgs e)
    {
        CloseForm();
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        acknowledged = true;
        CloseForm();
    }

    /// <summary>
    /// Public, so the caller can dismiss the pop-up; the callback then still fires, through Closed.
    /// </summary>
    public void CloseForm()
    {
        // Stopping first keeps a pending tick from calling Close a second time.
        closeTimer.Stop();
        closeTimer.Enabled = false;
        Close();
    }

    private void OnFormClosed(object sender, EventArgs e)
    {
        // ResultHandler must be set before the form closes; it receives true for OK or timeout and
        // false for Delete, plus the displayed file name.
        ResultHandler(acknowledged, fileNameTextBox.Text);
    }



    /// <summary>
    /// The signature that ResultHandler must match: the acknowledgement flag, then the file name.
    /// </summary>
    public delegate void CloseCallback(bool acknowledged, string fileName);
    /// <summary>
    /// The designer container is released only on an explicit Dispose, not from a finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while the controls are configured and added, then resumed once, so it is
    /// calculated only after everything is in place.
    /// </summary>
    private void InitializeComponent()
    {
        titleLabel = new KryptonWrapLabel();
        messageLabel = new KryptonWrapLabel();
        fileNameLabel = new KryptonWrapLabel();
        locationLabel = new KryptonWrapLabel();
        okButton = new KryptonButton();
        deleteButton = new KryptonButton();
        fileNameTextBox = new KryptonTextBox();
        locationTextBox = new KryptonTextBox();
        buttonPanel = new DoubleBufferedTablePanel();
        buttonPanel.SuspendLayout();
        SuspendLayout();
        //
        // titleLabel
        //
        titleLabel.AutoEllipsis = true;
        titleLabel.AutoSize = false;
        titleLabel.Font = new Font(Helper.Helper.MyFontName(), 13F, FontStyle.Bold, GraphicsUnit.Point, 238);
        titleLabel.ForeColor = Color.FromArgb(255, 84, 84);
        titleLabel.Image = ImageResources.BitmapResource2();
        titleLabel.ImageAlign = ContentAlignment.MiddleRight;
        titleLabel.Location = new Point(197, 21);
        titleLabel.Name = "b";
        titleLabel.Size = new Size(190, 23);
        titleLabel.StateCommon.Font = new Font(Helper.Helper.MyFontName(),13F, FontStyle.Bold, GraphicsUnit.Point, 238);
        titleLabel.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        titleLabel.Text = @"Virus(es) Detected!";
        titleLabel.TextAlign = ContentAlignment.MiddleLeft;
        titleLabel.MouseMove += OnMouseMoveDrag;
        //
        // messageLabel
        //
        messageLabel.AutoEllipsis = true;
        messageLabel.AutoSize = false;
        messageLabel.Font = new Font(Helper.Helper.MyFontName(),10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        messageLabel.ForeColor = Color.White;
        messageLabel.Location = new Point(10, 60);
        messageLabel.Name = "f";
        messageLabel.Size = new Size(377, 58);
        messageLabel.StateCommon.Font = new Font(Helper.Helper.MyFontName(),10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        messageLabel.StateCommon.TextColor = Color.White;
        messageLabel.Text = @"The following file(s) detected as infected that the action cannot be completed:";
        messageLabel.TextAlign = ContentAlignment.TopCenter;
        //
        // fileNameLabel
        //
        fileNameLabel.AutoEllipsis = true;
        fileNameLabel.AutoSize = false;
        fileNameLabel.Font = new Font(Helper.Helper.MyFontName(),9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        fileNameLabel.ForeColor = Color.White;
        fileNameLabel.Location = new Point(7, 128);
        fileNameLabel.Name = "g";
        fileNameLabel.Size = new Size(91, 34);
        fileNameLabel.StateCommon.Font = new Font(Helper.Helper.MyFontName(),9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        fileNameLabel.StateCommon.TextColor = Color.White;
        fileNameLabel.Text = @"File Name:";
        fileNameLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // locationLabel
        //
        locationLabel.AutoEllipsis = true;
        locationLabel.AutoSize = false;
        locationLabel.Font = new Font(Helper.Helper.MyFontName(),9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        locationLabel.ForeColor = Color.White;
        locationLabel.Location = new Point(7, 162);
        locationLabel.Name = "h";
        locationLabel.Size = new Size(77, 34);
        locationLabel.StateCommon.Font = new Font(Helper.Helper.MyFontName(),9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        locationLabel.StateCommon.TextColor = Color.White;
        locationLabel.Text = @"Location:";
        locationLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // okButton
        //
        okButton.Anchor = AnchorStyles.None;
        okButton.AutoSize = true;
        okButton.Location = new Point(128, 7);
        okButton.MinimumSize = new Size(90, 25);
        okButton.Name = "i";
        okButton.Size = new Size(90, 25);
        okButton.StateCommon.Content.ShortText.Font = new Font(Helper.Helper.MyFontName(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
        okButton.StateNormal.Back.Image = ImageResources.BitmapResource7();
        okButton.StatePressed.Back.Image = ImageResources.BitmapResource8();
        okButton.StateTracking.Back.Image = ImageResources.BitmapResource5();
        okButton.TabIndex = 373;
        okButton.Values.Text = @"&OK";
        okButton.Click += OnOkClick;
        //
        // deleteButton
        //
        deleteButton.Anchor = AnchorStyles.Right;
        deleteButton.AutoSize = true;
        deleteButton.Location = new Point(14, 7);
        deleteButton.MinimumSize = new Size(90, 25);
        deleteButton.Name = "j";
        deleteButton.Size = new Size(108, 25);
        deleteButton.StateCommon.Content.ShortText.Font = new Font(Helper.Helper.MyFontName(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
        deleteButton.StateNormal.Back.Image = ImageResources.BitmapResource7();
        deleteButton.StatePressed.Back.Image = ImageResources.BitmapResource8();
        deleteButton.StateTracking.Back.Image = ImageResources.BitmapResource5();
        deleteButton.TabIndex = 373;
        deleteButton.Values.Text = @"&Delete Files";
        deleteButton.Click += OnDeleteClick;
        //
        // fileNameTextBox
        //
        fileNameTextBox.BackColor = Color.FromArgb(28, 38, 48);
        fileNameTextBox.Font = new Font(Helper.Helper.MyFontName(),9F);
        fileNameTextBox.ForeColor = Color.White;
        fileNameTextBox.Location = new Point(90, 137);
        fileNameTextBox.Name = "l";
        fileNameTextBox.Size = new Size(297, 20);
        fileNameTextBox.StateCommon.Back.Color1 = Color.FromArgb(28, 38, 48);
        fileNameTextBox.StateCommon.Border.Color1 = Color.Transparent;
        fileNameTextBox.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        fileNameTextBox.StateCommon.Content.Color1 = Color.White;
        fileNameTextBox.TabIndex = 381;
        fileNameTextBox.Text = @" - None - ";
        //
        // locationTextBox
        //
        locationTextBox.BackColor = Color.FromArgb(28, 38, 48);
        locationTextBox.Font = new Font(Helper.Helper.MyFontName(),9F);
        locationTextBox.ForeColor = Color.White;
        locationTextBox.Location = new Point(91, 169);
        locationTextBox.Name = "k";
        locationTextBox.Size = new Size(297, 20);
        locationTextBox.StateCommon.Back.Color1 = Color.FromArgb(28, 38, 48);
        locationTextBox.StateCommon.Border.Color1 = Color.Transparent;
        locationTextBox.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        locationTextBox.StateCommon.Content.Color1 = Color.White;
        locationTextBox.TabIndex = 382;
        locationTextBox.Text = @" - None - ";
        //
        // buttonPanel
        //
        buttonPanel.AutoSize = true;
        buttonPanel.BackColor = Color.Transparent;
        buttonPanel.ColumnCount = 2;
        buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        buttonPanel.ColumnStyles.Add(new ColumnStyle());
        buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        buttonPanel.Controls.Add(okButton, 1, 0);
        buttonPanel.Controls.Add(deleteButton, 0, 0);
        buttonPanel.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
        buttonPanel.Location = new Point(80, 198);
        buttonPanel.Name = "m";
        buttonPanel.RowCount = 1;
        buttonPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        buttonPanel.Size = new Size(221, 40);
        buttonPanel.TabIndex = 367;
        //
        // Beta
        //
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackgroundImage = ImageResources.BitmapResource82();
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(400, 250);
        Controls.Add(locationTextBox);
        Controls.Add(fileNameTextBox);
        Controls.Add(locationLabel);
        Controls.Add(fileNameLabel);
        Controls.Add(messageLabel);
        Controls.Add(titleLabel);
        Controls.Add(buttonPanel);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = @"Beta";
        StartPosition = FormStartPosition.Manual;
        Text = @"Virus Detected!";
        TopMost = true;
        Load += OnFormLoad;
        MouseMove += OnMouseMoveDrag;
        buttonPanel.ResumeLayout(false);
        buttonPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}

/// <summary>
/// Provides a set of static methods for calculating CRC-16 hashes.
/// </summary>
public static class Crc16
{
    /// <summary>
    /// One precomputed remainder for each of the 256 possible byte values.
    /// </summary>
    static readonly ushort[] table;

    static Crc16()
    {
        table = new ushort[256];

        // The counter is a ushort, so it can reach 256 and end the loop.
        for (ushort index = 0; index < table.Length; index++)
        {
            // For index 0 no bit is ever set, so table[0] stays 0.
            ushort value = 0;
            ushort current = index;

            for (byte bit = 0; bit < 8; bit++)
            {
                // Reflected CRC-16 with polynomial 0xA001; the low bit decides whether the shifted
                // value is XORed with it.
                if (((value ^ current) & 0x01) != 0)
                {
                    value = (ushort)((value >> 1) ^ 0xA001);
                }
                else
                {
                    value = (ushort)(value >> 1);
                }

                // Moves the next input bit of the index into the low position for the test above.
                current = (ushort)(current >> 1);
            }

            table[index] = value;
        }
    }

    /// <summary>
    /// CRC-16 calculation, not taking into account potential Endian issues,
    /// not requiring the length to be specified.
    /// </summary>
    /// <param name="bytes">The bytes.</param>
    public static ushort ComputeCrc16(byte[] bytes)
    {
        // Starts at zero, so an empty array returns 0 and a null array throws.
        ushort crc = 0;

        for (int index = 0; index < bytes.Length; index++)
        {
            // Only the low byte of the running CRC selects the table entry; the high byte shifts
            // down.
            byte tableIndex = (byte)(crc ^ bytes[index]);
            // Combines the shifted-out high byte with the table remainder, processing a whole byte
            // per step instead of eight single-bit steps.
            crc = (ushort)((crc >> 8) ^ table[tableIndex]);
        }

        return crc;
    }
}
