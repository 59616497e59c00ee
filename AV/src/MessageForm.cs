using System;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using System.Globalization;
using AV;


public sealed class MessageForm : Form
{
   private BaseForm mw;
   private IContainer components;
   private ScanButton krypC;
   private KryptonWrapLabel lbConText;

   public MessageForm(string s, BaseForm f)
   {
      InitializeComponent();

      // With a null owner the form keeps only its designer defaults: no icon, no click handler on
      // the button, and the default text.
      if (f == null) return;

      Icon = ImageResources.IconResource59();
      SetOwner(f);
      StartPosition = FormStartPosition.CenterParent;

      // Without this handler the OK button would not close the borderless form.
      krypC.AddBtnClickHandler(new EventHandler(KrypClick));

      StringResources.SetCulture(new CultureInfo(Helper.Helper.MyCultureInfo()));

      Local();

      krypC.Text = StringResources.LocalizedText046();
      // An empty or null message falls back to a localized default text.
      if (string.IsNullOrEmpty(s))
      {
         lbConText.Text = StringResources.LocalizedText012();
         return;
      }

      lbConText.Text = s;
   }

   private void KrypClick(object sender, EventArgs e)
   {
      Close();
   }

   public BaseForm GetOwner()
   {
      return mw;
   }

   public void SetOwner(BaseForm f)
   {
      mw = f;
   }

   protected override CreateParams CreateParams
   {
      get
      {
         CreateParams cp = base.CreateParams;
         // WS_EX_COMPOSITED makes the window paint its child controls double-buffered, which
         // reduces flicker over the background image.
         cp.ExStyle |= 0x02000000;
         return cp;
      }
   }

   private void Local()
   {
      lbConText.StateCommon.TextColor = ThemeColors.BackgroundWhite;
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
      this.krypC = new ScanButton();
      this.lbConText = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
      this.SuspendLayout();
      // 
      // btnOk
      // 
      this.krypC.SetTextColor(System.Drawing.Color.White);
      this.krypC.SetDisabledTextColor(System.Drawing.Color.FromArgb(125, 141, 150));
      this.krypC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));

      this.krypC.SetDisabledImage(ImageResources.BitmapResource117());
      this.krypC.SetNormalImage(ImageResources.BitmapResource18());
      this.krypC.SetPressedImage(ImageResources.BitmapResource19());
      this.krypC.SetTrackingImage(ImageResources.BitmapResource20());


      this.krypC.Location = new System.Drawing.Point(275, 110);
      this.krypC.Name = "OkButton";
      this.krypC.Size = new System.Drawing.Size(110, 25);
      this.krypC.TabIndex = 12;
      // 
      // msgFormTextLabel
      // 

      this.lbConText.AutoEllipsis = true;
      this.lbConText.AutoSize = false;

      this.lbConText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lbConText.ForeColor = System.Drawing.Color.Black;
      this.lbConText.Location = new System.Drawing.Point(25, 48);
      this.lbConText.Name = "msgFormTextLabel";
      this.lbConText.Size = new System.Drawing.Size(350, 54);
      this.lbConText.StateCommon.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lbConText.StateCommon.TextColor = System.Drawing.Color.Black;
      this.lbConText.Text = "Warning: This will destroy all the files with same virus collected previously.\r\n\r\n" +
                                  "Continue?";

      this.lbConText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      // 
      // MsgBoxForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

      this.BackgroundImage = ImageResources.BitmapResource113();
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;


      this.ClientSize = new System.Drawing.Size(400, 150);

      this.Controls.Add(this.lbConText);
      this.Controls.Add(this.krypC);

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
