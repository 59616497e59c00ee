/*
 * Borderless, topmost dialog that shows one message with an OK button that closes it, owned by a
 * BaseForm and centred on it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using System.Globalization;
using AV;


public sealed class MessageForm : Form
{
   private BaseForm ownerForm;
   private IContainer components;
   private ScanButton okButton;
   private KryptonWrapLabel messageLabel;

   public MessageForm(string s, BaseForm f)
   {
      InitializeComponent();

      // Without an owner the form keeps only its designer setup: no icon, owner, localisation or
      // OK handler, and the designer's sample text stays.
      if (f == null) return;

      Icon = ImageResources.IconResource59();
      SetOwner(f);
      StartPosition = FormStartPosition.CenterParent;

      okButton.AddBtnClickHandler(new EventHandler(OnOkClick));

      // The culture must be set before the localized texts below are read.
      StringResources.SetCulture(new CultureInfo(Helper.Helper.MyCultureInfo()));

      ApplyTextColor();

      okButton.Text = StringResources.LocalizedText046();
      // A null or empty message falls back to a localized default text.
      if (string.IsNullOrEmpty(s))
      {
         messageLabel.Text = StringResources.LocalizedText012();
         return;
      }

      messageLabel.Text = s;
   }

   private void OnOkClick(object sender, EventArgs e)
   {
      Close();
   }

   public BaseForm GetOwner()
   {
      return ownerForm;
   }

   public void SetOwner(BaseForm f)
   {
      ownerForm = f;
   }

   protected override CreateParams CreateParams
   {
      get
      {
         CreateParams cp = base.CreateParams;
         // WS_EX_COMPOSITED makes the system paint the window and its children double-buffered,
         // which reduces flicker over the stretched background image.
         cp.ExStyle |= BaseForm.NativeWindowMethods.WsExComposited;
         return cp;
      }
   }

   private void ApplyTextColor()
   {
      messageLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
   }

   private void MsgBoxForm_Load(object sender, EventArgs e)
   {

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
      this.okButton = new ScanButton();
      this.messageLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
      this.SuspendLayout();
      // 
      // btnOk
      // 
      this.okButton.SetTextColor(System.Drawing.Color.White);
      this.okButton.SetDisabledTextColor(System.Drawing.Color.FromArgb(125, 141, 150));
      this.okButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));

      this.okButton.SetDisabledImage(ImageResources.BitmapResource117());
      this.okButton.SetNormalImage(ImageResources.BitmapResource18());
      this.okButton.SetPressedImage(ImageResources.BitmapResource19());
      this.okButton.SetTrackingImage(ImageResources.BitmapResource20());


      this.okButton.Location = new System.Drawing.Point(275, 110);
      this.okButton.Name = "OkButton";
      this.okButton.Size = new System.Drawing.Size(110, 25);
      this.okButton.TabIndex = 12;
      // 
      // msgFormTextLabel
      // 

      this.messageLabel.AutoEllipsis = true;
      this.messageLabel.AutoSize = false;

      this.messageLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.messageLabel.ForeColor = System.Drawing.Color.Black;
      this.messageLabel.Location = new System.Drawing.Point(25, 48);
      this.messageLabel.Name = "msgFormTextLabel";
      this.messageLabel.Size = new System.Drawing.Size(350, 54);
      this.messageLabel.StateCommon.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.messageLabel.StateCommon.TextColor = System.Drawing.Color.Black;
      this.messageLabel.Text = "Warning: This will destroy all the files with same virus collected previously.\r\n\r\n" +
                                  "Continue?";

      this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      // 
      // MsgBoxForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

      this.BackgroundImage = ImageResources.BitmapResource113();
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;


      this.ClientSize = new System.Drawing.Size(400, 150);

      this.Controls.Add(this.messageLabel);
      this.Controls.Add(this.okButton);

      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "MsgBoxForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "";
      this.TopMost = true;

      this.Load += new System.EventHandler(this.MsgBoxForm_Load);
      this.ResumeLayout(false);
   }
}
