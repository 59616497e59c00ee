using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Setup;
using Helper;

/// <summary>
/// Application about dialog form.
/// </summary>
public sealed class RegistrationInfoForm : Form
{
  #region PUBLIC METHODS

  /// <summary>
  /// Default constructor.
  /// </summary>
  public RegistrationInfoForm(AV.BaseForm avForm)
  {
    InitializeComponent();

    // With a null avForm the dialog keeps its designer text, colours and start position; avForm is
    // not used in any other way.
    if (avForm == null)
    {
      return;
    }
    StartPosition = FormStartPosition.CenterParent;
    UpdateColor();
    /* Update UI*/
    lblMacaddresstitle.Text = StringResources.LocalizedText172() + StringTable.Get(679456115);
    // Each title is a localized text with the same StringTable entry appended.
    lblDurationtitle.Text = StringResources.LocalizedText170() + StringTable.Get(679456115);
    lblActivationdatetitle.Text = StringResources.LocalizedText168() + StringTable.Get(679456115);
    lblLicencetitle.Text = StringResources.LocalizedText171() + StringTable.Get(679456115);

    lblProductName.Text = GetProductName();
    string legalCopyRight = GetLegalCopyRight();
    lblLegalCopyRight.Text = string.Format(StringTable.Get(679452232), legalCopyRight, StringResources.LocalizedText169());
    // Each value label is set only when its source is non-empty; otherwise it keeps its designer
    // state.
    if (!string.IsNullOrEmpty(Bo.Reviver.GetMacFromRegistry))
    {
      lblMacaddress.Text = Bo.Reviver.GetMacFromRegistry;
    }
    if (!string.IsNullOrEmpty(Bo.Written.Duration))
    {
      lblDuration.Text = GetDuration(Bo.Written.Duration);
    }
    if (!string.IsNullOrEmpty(Bo.Written.ActivationDate))
    {
      DateTime dtExpired = Helper.Helper.UnixTimeStampToDateTime(Convert.ToDouble(Bo.Written.ActivationDate));
      lblActivationdate.Text = GetUpdateDate(dtExpired);
    }
    if (!string.IsNullOrEmpty(Bo.Reviver.GetKeyFromRegister))
    {
      lblLicensekey.Text = Bo.Reviver.GetKeyFromRegister;
    }
  }
  #endregion

  #region PRIVATE METHODS

  /// <summary>
  /// Update theme color
  /// </summary>
  private void UpdateColor()
  {
    lblProductName.ForeColor = lblLegalCopyRight.ForeColor = ThemeColors.DarkSlate;
    lblMacaddress.ForeColor = lblLicensekey.ForeColor = lblDuration.ForeColor = lblActivationdate.ForeColor = Color.White;
    lblMacaddresstitle.ForeColor = lblLicencetitle.ForeColor = lblDurationtitle.ForeColor = lblActivationdatetitle.ForeColor = ThemeColors.DarkSlate;
  }

  /// <summary>
  /// Get duration from string
  /// </summary>
  /// <param name="yearStr">Duration string to display</param>
  /// <returns>Duration text to display</returns>
  private string GetDuration(string yearStr)
  {
    // The "unlimited" match ignores case and skips the numeric parse below.
    if (string.Equals(yearStr, "unlimited", StringComparison.InvariantCultureIgnoreCase))
    {
      return StringResources.LocalizedText165();
    }

    // The value counts months and must be numeric. For example, 24 gives year 2 and month 0, so it
    // shows "2" with the plural year title. 18 gives month 6, so it shows the full "18" with the
    // plural month title.
    int duration = Convert.ToInt32(yearStr);
    int year = duration / 12;
    int month = duration % 12;
    string yearTitle = (year == 1) ? StringResources.LocalizedText173() : StringResources.LocalizedText174();
    string montTitle = (month == 1) ? StringResources.LocalizedText166() : StringResources.LocalizedText167();

    if (month == 0)
    {
      yearStr = string.Format("{0} {1}", year, yearTitle);
    }
    else
    {
      yearStr = string.Format("{0} {1}", duration, montTitle);
    }
    return yearStr;
  }

  /// <summary>
  /// Get display date.
  /// </summary>
  /// <param name="dtExpired">Datetime expire</param>
  /// <returns>Date to display</returns>
  private string GetUpdateDate(DateTime dtExpired)
  {
    // A fixed en-US culture makes the "/" in the format always print as a slash, whatever the
    // user's culture.
    IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);

    return dtExpired.ToString("yyyy/MM/dd", culture);
  }

  /// <summary>
  /// Get product legal copy right.
  /// </summary>
  /// <returns>Product legal copy right</returns>
  private static string GetLegalCopyRight()
  {
    // If the version info cannot be read, the fallback is "AVL" followed by the current year.
    try
    {
      return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).LegalCopyright;
    }
    catch (Exception)
    {
      return string.Format("{0} {1}", "AVL", DateTime.Now.Year);
    }
  }

  /// <summary>
  /// Get product name.
  /// </summary>
  /// <returns>Product name</returns>
  private string GetProductName()
  {
    // The format takes the version, the registered or unregistered text and the setup label name,
    // in that order.
    return string.Format(StringTable.Get(679469559), Helper.Helper.ApplicationVersionStr, Helper.Global.IsRegistered ? StringResources.LocalizedText017() : StringResources.LocalizedText018(), Setup.LabelSetup.LabelName);
  }

  /// <summary>
  /// On form dispose.
  /// </summary>
  /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
  protected override void Dispose(bool disposing)
  {
    // Only a disposing call releases the designer container.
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
  #region Private methods
  /// <summary>
  /// Initialize component for this form.
  /// </summary>
  void InitializeComponent()
  {
    this.lblProductName = new Label();
    this.lblMacaddress = new Label();
    this.lblDuration = new Label();
    this.lblActivationdate = new Label();
    this.lblLegalCopyRight = new Label();
    this.lblMacaddresstitle = new Label();
    this.lblDurationtitle = new Label();
    this.lblActivationdatetitle = new Label();
    this.lblLicencetitle = new Label();
    this.btnOPP = new ActionButtonControl();
    this.lblLicensekey = new WpfTextBoxHost();
    this.SuspendLayout();

    this.lblProductName.BackColor = Color.Transparent;
    this.lblProductName.Font = new Font("Calibri", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
    this.lblProductName.ForeColor = Color.White;
    this.lblProductName.Location = new Point(0, 30);
    this.lblProductName.Name = "lblProductName";
    this.lblProductName.Size = new Size(550, 23);
    this.lblProductName.TabIndex = 6;
    this.lblProductName.TextAlign = ContentAlignment.MiddleCenter;

    this.lblMacaddress.BackColor = Color.Transparent;
    this.lblMacaddress.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
    this.lblMacaddress.ForeColor = Color.White;
    this.lblMacaddress.Location = new Point(49, 183);
    this.lblMacaddress.Name = "lblMacaddress";
    this.lblMacaddress.Size = new Size(140, 22);
    this.lblMacaddress.TabIndex = 7;
    this.lblMacaddress.TextAlign = ContentAlignment.MiddleCenter;

    this.lblDuration.BackColor = Color.Transparent;
    this.lblDuration.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
    this.lblDuration.ForeColor = Color.White;
    this.lblDuration.Location = new Point(202, 183);
    this.lblDuration.Name = "lblDuration";
    this.lblDuration.Size = new Size(140, 22);
    this.lblDuration.TabIndex = 8;
    this.lblDuration.TextAlign = ContentAlignment.MiddleCenter;

    this.lblActivationdate.BackColor = Color.Transparent;
    this.lblActivationdate.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
    this.lblActivationdate.ForeColor = Color.White;
    this.lblActivationdate.Location = new Point(354, 183);
    this.lblActivationdate.Name = "lblActivationdate";
    this.lblActivationdate.Size = new Size(140, 22);
    this.lblActivationdate.TabIndex = 9;
    this.lblActivationdate.TextAlign = ContentAlignment.MiddleCenter;

    this.lblLegalCopyRight.BackColor = Color.Transparent;
    this.lblLegalCopyRight.Font = new Font("Calibri", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
    this.lblLegalCopyRight.ForeColor = Color.White;
    this.lblLegalCopyRight.Location = new Point(0, 300);
    this.lblLegalCopyRight.Name = "lblLegalCopyRight";
    this.lblLegalCopyRight.Size = new Size(550, 22);
    this.lblLegalCopyRight.TabIndex = 11;
    this.lblLegalCopyRight.Text = "{0} {1}. All Rights Reserved.";
    this.lblLegalCopyRight.TextAlign = ContentAlignment.MiddleCenter;

    this.lblMacaddresstitle.BackColor = Color.Transparent;
    this.lblMacaddresstitle.Font = new Font("Calibri", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
    this.lblMacaddresstitle.ForeColor = Color.FromArgb(92, 171, 255);
    this.lblMacaddresstitle.Location = new Point(44, 157);
    this.lblMacaddresstitle.Name = "lblMacaddresstitle";
    this.lblMacaddresstitle.Size = new Size(150, 18);
    this.lblMacaddresstitle.TabIndex = 12;
    this.lblMacaddresstitle.Text = "MAC Address";
    this.lblMacaddresstitle.TextAlign = ContentAlignment.MiddleCenter;

    this.lblDurationtitle.BackColor = Color.Transparent;
    this.lblDurationtitle.Font = new Font("Calibri", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
    this.lblDurationtitle.ForeColor = Color.FromArgb(92, 171, 255);
    this.lblDurationtitle.Location = new Point(197, 157);
    this.lblDurationtitle.Name = "lblDurationtitle";
    this.lblDurationtitle.Size = new Size(150, 18);
    this.lblDurationtitle.TabIndex = 13;
    this.lblDurationtitle.Text = "Duration";
    this.lblDurationtitle.TextAlign = ContentAlignment.MiddleCenter;

    this.lblActivationdatetitle.BackColor = Color.Transparent;
    this.lblActivationdatetitle.Font = new Font("Calibri", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
    this.lblActivationdatetitle.ForeColor = Color.FromArgb(92, 171, 255);
    this.lblActivationdatetitle.Location = new Point(354, 157);
    this.lblActivationdatetitle.Name = "lblActivationdatetitle";
    this.lblActivationdatetitle.Size = new Size(150, 18);
    this.lblActivationdatetitle.TabIndex = 14;
    this.lblActivationdatetitle.Text = "Activation Date";
    this.lblActivationdatetitle.TextAlign = ContentAlignment.MiddleCenter;

    this.lblLicencetitle.BackColor = Color.Transparent;
    this.lblLicencetitle.Font = new Font("Calibri", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
    this.lblLicencetitle.ForeColor = Color.FromArgb(92, 171, 255);
    this.lblLicencetitle.Location = new Point(125, 224);
    this.lblLicencetitle.Name = "lblLicencetitle";
    this.lblLicencetitle.Size = new Size(290, 18);
    this.lblLicencetitle.TabIndex = 15;
    this.lblLicencetitle.Text = "License Key";
    this.lblLicencetitle.TextAlign = ContentAlignment.MiddleCenter;

    this.btnOPP.BackColor = Color.Transparent;
    this.btnOPP.Cursor = Cursors.Hand;
    this.btnOPP.Location = new Point(505, 0);
    this.btnOPP.Name = "btnOPP";
    this.btnOPP.Size = new Size(45, 20);
    this.btnOPP.TabIndex = 249;
    this.btnOPP.AddBtnClickHandler(new EventHandler(delegate { Close();}));

    this.lblLicensekey.BackColor = Color.Transparent;
    this.lblLicensekey.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
    this.lblLicensekey.ForeColor = Color.White;
    this.lblLicensekey.Location = new Point(125, 249);
    this.lblLicensekey.Name = "lblLicensekey";
    this.lblLicensekey.Size = new Size(290, 22);
    this.lblLicensekey.TabIndex = 10;

    this.AutoScaleDimensions = new SizeF(96F, 96F);
    this.AutoScaleMode = AutoScaleMode.Dpi;
    this.BackgroundImage = ((Image)(ImageResources.BitmapResource94()));
    this.BackgroundImageLayout = ImageLayout.Stretch;
    this.ClientSize = new Size(550, 350);
    this.Controls.Add(this.btnOPP);
    this.Controls.Add(this.lblLicencetitle);
    this.Controls.Add(this.lblActivationdatetitle);
    this.Controls.Add(this.lblDurationtitle);
    this.Controls.Add(this.lblMacaddresstitle);
    this.Controls.Add(this.lblLegalCopyRight);
    this.Controls.Add(this.lblLicensekey);
    this.Controls.Add(this.lblActivationdate);
    this.Controls.Add(this.lblDuration);
    this.Controls.Add(this.lblMacaddress);
    this.Controls.Add(this.lblProductName);
    this.FormBorderStyle = FormBorderStyle.None;
    this.Name = "ExceptionsForm";
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.Text = "ExceptionsForm";
    this.ResumeLayout(false);
  }
  /// <summary>
  /// Members
  /// </summary>
  private System.ComponentModel.IContainer components;
  private Label lblProductName;
  private Label lblMacaddress;
  private Label lblDuration;
  private Label lblActivationdate;
  private Label lblLegalCopyRight;
  private Label lblMacaddresstitle;
  private Label lblDurationtitle;
  private Label lblActivationdatetitle;
  private Label lblLicencetitle;
  /// <summary>
  /// The close button's click handler, added in InitializeComponent, closes this form.
  /// </summary>
  private ActionButtonControl btnOPP;
  /// <summary>
  /// The licence key is shown in a WpfTextBoxHost rather than a Label.
  /// </summary>
  private WpfTextBoxHost lblLicensekey;
  #endregion
}
