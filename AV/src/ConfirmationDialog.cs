/*
 * Shows a borderless modal prompt asking whether detected junk files should be uploaded, with Yes
 * and No buttons and a "don't ask again" checkbox. The constructor builds the controls, then
 * replaces their text with localized strings and applies the theme colour. Yes sets
 * DialogResult.Yes, which closes the dialog, and the caller then reads IsRememberChecked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Dialog asking whether the detected junk files should be uploaded.
/// </summary>
public sealed class ConfirmationDialog : Form
{
  #region PUBLIC METHODS

  /// <summary>
  /// Default constructor.
  /// </summary>
  public ConfirmationDialog(int totalJunks)
  {
    // InitializeComponent creates every control, so it must run before any line below touches
    // them, or those lines throw NullReferenceException.
    InitializeComponent();
    Icon = ImageResources.IconResource59();

    // A count of zero or one takes the singular message; anything larger takes the plural one.
    if (totalJunks <= 1)
    {
      lblAlert.Text = StringResources.LocalizedText010();
    }
    else
    {
      lblAlert.Text = StringResources.LocalizedText011();
    }

    chkNotAskAgain.Text = StringResources.LocalizedText144();
    btnYes.Text = StringResources.LocalizedText454();
    btnNo.Text = StringResources.LocalizedText042();

    // Runs last so the theme colour replaces the White text colours set in InitializeComponent.
    UpdateColor();
  }

  /// <summary>
  /// Detect if the user does not want to be asked again.
  /// </summary>
  public bool IsRememberChecked()
  {
    // Only meaningful after the dialog has been shown; the caller reads it after ShowDialog
    // returns.
    return chkNotAskAgain.Checked;
  }
  #endregion

  #region PROTECTED METHODS

  protected override CreateParams CreateParams
  {
    get
    {
      // Starting from the base parameters keeps the standard styles, and the OR only adds the
      // composited flag.
      CreateParams cp = base.CreateParams;
      // 0x02000000 is WS_EX_COMPOSITED, which paints the form and its children together in one
      // buffered pass and reduces flicker over the stretched background image.
      cp.ExStyle |= AV.BaseForm.NativeWindowMethods.WsExComposited;
      return cp;
    }
  }

  /// <summary>
  /// On form dispose.
  /// </summary>
  /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      if (components != null)
      {
        components.Dispose();
      }
    }
    base.Dispose(disposing);
  }
  #endregion

  #region PRIVATE METHODS

  /// <summary>
  /// Update theme color
  /// </summary>
  private void UpdateColor()
  {
    lblAlert.StateCommon.TextColor = ThemeColors.DarkSlate;
    // Copies the label colour so the checkbox text always follows the theme colour set just above.
    chkNotAskAgain.StateCommon.ShortText.Color1 = lblAlert.StateCommon.TextColor;
  }

  void BtnYesSelectedNeedUpload(object sender, EventArgs e)
  {
    // Assigning DialogResult on a modally shown form closes it, and ShowDialog returns this value.
    DialogResult = DialogResult.Yes;
  }

  void BtnNoSelectedNotUpload(object sender, EventArgs e)
  {
    // No returns Cancel rather than No, so callers testing for DialogResult.No will never see it.
    DialogResult = DialogResult.Cancel;
  }
  #endregion

  /// <summary>
  /// The text set here for the label, checkbox and buttons is overwritten with localized strings by
  /// the constructor, so only the layout and images take effect.
  /// </summary>
  void InitializeComponent()
  {
    this.lblAlert = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
    this.btnYes = new ScanButton();
    this.btnNo = new ScanButton();
    this.chkNotAskAgain = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
    this.SuspendLayout();

    this.lblAlert.AutoEllipsis = true;
    this.lblAlert.AutoSize = false;
    this.lblAlert.Font = new Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
    this.lblAlert.ForeColor = Color.White;
    this.lblAlert.Location = new Point(30, 41);
    this.lblAlert.Name = "lblAlert";
    this.lblAlert.Size = new Size(350, 36);
    this.lblAlert.StateCommon.Font = new Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
    this.lblAlert.StateCommon.TextColor = Color.White;
    this.lblAlert.Text = "Junk file(s) has been detected and not yet uploaded.";
    this.lblAlert.TextAlign = ContentAlignment.MiddleLeft;

    this.btnYes.SetTextColor(Color.Black);
    this.btnYes.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
    this.btnYes.SetDisabledImage(ImageResources.BitmapResource117());
    this.btnYes.SetNormalImage(ImageResources.BitmapResource18());
    this.btnYes.SetPressedImage(ImageResources.BitmapResource19());
    this.btnYes.SetTrackingImage(ImageResources.BitmapResource20());
    this.btnYes.Location = new Point(154, 113);
    this.btnYes.Name = "btnYes";
    this.btnYes.Size = new Size(110, 25);
    this.btnYes.TabIndex = 6;
    this.btnYes.AddBtnClickHandler(new EventHandler(BtnYesSelectedNeedUpload));

    this.btnNo.SetTextColor(Color.Black);
    this.btnNo.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
    this.btnNo.SetDisabledImage(ImageResources.BitmapResource117());
    this.btnNo.SetNormalImage(ImageResources.BitmapResource18());
    this.btnNo.SetPressedImage(ImageResources.BitmapResource19());
    this.btnNo.SetTrackingImage(ImageResources.BitmapResource20());
    this.btnNo.Location = new Point(274, 113);
    this.btnNo.Name = "btnNo";
    this.btnNo.Size = new Size(110, 25);
    this.btnNo.TabIndex = 7;
    this.btnNo.AddBtnClickHandler(new EventHandler(this.BtnNoSelectedNotUpload));

    this.chkNotAskAgain.AutoSize = false;
    this.chkNotAskAgain.Images.CheckedDisabled = ((Image)(ImageResources.BitmapResource119()));
    this.chkNotAskAgain.Images.CheckedNormal = ((Image)(ImageResources.BitmapResource118()));
    this.chkNotAskAgain.Images.CheckedPressed = ((Image)(ImageResources.BitmapResource118()));
    this.chkNotAskAgain.Images.CheckedTracking = ((Image)(ImageResources.BitmapResource118()));
    this.chkNotAskAgain.Images.UncheckedDisabled = ((Image)(ImageResources.BitmapResource121()));
    this.chkNotAskAgain.Images.UncheckedNormal = ((Image)(ImageResources.BitmapResource120()));
    this.chkNotAskAgain.Images.UncheckedPressed = ((Image)(ImageResources.BitmapResource120()));
    this.chkNotAskAgain.Images.UncheckedTracking = ((Image)(ImageResources.BitmapResource120()));
    this.chkNotAskAgain.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
    this.chkNotAskAgain.Location = new Point(30, 80);
    this.chkNotAskAgain.Name = "chkNotAskAgain";
    this.chkNotAskAgain.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
    this.chkNotAskAgain.Size = new Size(350, 22);
    this.chkNotAskAgain.StateCommon.Padding = new System.Windows.Forms.Padding(10, -1, -1, -1);
    this.chkNotAskAgain.StateCommon.ShortText.Color1 = Color.White;
    this.chkNotAskAgain.StateCommon.ShortText.Color2 = Color.White;
    this.chkNotAskAgain.StateCommon.ShortText.Font = new Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
    this.chkNotAskAgain.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
    this.chkNotAskAgain.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
    this.chkNotAskAgain.TabIndex = 234;
    this.chkNotAskAgain.Text = "Don’t ask me again";
    this.chkNotAskAgain.Values.Text = "Don’t ask me again";

    this.AutoScaleDimensions = new SizeF(96F, 96F);
    this.AutoScaleMode = AutoScaleMode.Dpi;
    this.BackgroundImage = ((Image)(ImageResources.BitmapResource113()));
    this.BackgroundImageLayout = ImageLayout.Stretch;
    this.ClientSize = new Size(400, 150);
    this.Controls.Add(this.chkNotAskAgain);
    this.Controls.Add(this.btnNo);
    this.Controls.Add(this.btnYes);
    this.Controls.Add(this.lblAlert);
    this.DoubleBuffered = true;
    this.FormBorderStyle = FormBorderStyle.None;
    this.Name = "CloudUploadAlertForm";
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterParent;
    this.Text = "CloudUploadAlertForm";
    this.ResumeLayout(false);
  }

  private System.ComponentModel.IContainer components;
  private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblAlert;
  private ScanButton btnYes;
  private ScanButton btnNo;
  private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkNotAskAgain;
}
