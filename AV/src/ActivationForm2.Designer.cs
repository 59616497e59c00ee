using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class ActivationForm2
{
    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            ((System.IDisposable)components).Dispose();
        }
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        this.kryptonWrapLabel7 = new KryptonWrapLabel();
        this.kryptonWrapLabel9 = new KryptonWrapLabel();
        this.kryptonWrapLabel5 = new KryptonWrapLabel();
        this.pictureBox8 = new PictureBox();
        this.kryptonWrapLabel1 = new KryptonWrapLabel();
        this.kryptonWrapLabel8 = new KryptonWrapLabel();
        this.kryptonWrapLabel6 = new KryptonWrapLabel();
        this.textBox5 = new KryptonTextBox();
        this.kryptonWrapLabel4 = new KryptonWrapLabel();
        this.kryptonWrapLabel3 = new KryptonWrapLabel();
        this.kryptonWrapLabel2 = new KryptonWrapLabel();
        this.tb4 = new KryptonTextBox();
        this.tb3 = new KryptonTextBox();
        this.tb2 = new KryptonTextBox();
        this.tb1 = new KryptonTextBox();
        this.bw_check = new System.ComponentModel.BackgroundWorker();
        this.showed_timer = new System.Windows.Forms.Timer(this.components);
        this.t_clipboard = new System.Windows.Forms.Timer(this.components);
        this.kryptonButton1 = new ActionButton();
        this.kryptonButton2 = new ThemedButton();
        this.closeButton = new ActionButtonControl();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
        this.SuspendLayout();
        //
        // kryptonWrapLabel7
        //
        this.kryptonWrapLabel7.AutoEllipsis = true;
        this.kryptonWrapLabel7.AutoSize = false;
        this.kryptonWrapLabel7.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel7.ForeColor = Color.White;
        this.kryptonWrapLabel7.Location = new Point(20, 100);
        this.kryptonWrapLabel7.Name = "kryptonWrapLabel7";
        this.kryptonWrapLabel7.Size = new Size(710, 72);
        this.kryptonWrapLabel7.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel7.StateCommon.TextColor = Color.White;
        this.kryptonWrapLabel7.Text = "The license for ESET Security or ESET Smart Security have expired. Please enter a valid license to proceed.";
        this.kryptonWrapLabel7.TextAlign = ContentAlignment.TopCenter;
        //
        // kryptonWrapLabel9
        //
        this.kryptonWrapLabel9.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel9.ForeColor = Color.White;
        this.kryptonWrapLabel9.Location = new Point(362, 100);
        this.kryptonWrapLabel9.Name = "kryptonWrapLabel9";
        this.kryptonWrapLabel9.Size = new Size(62, 18);
        this.kryptonWrapLabel9.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel9.StateCommon.TextColor = Color.White;
        this.kryptonWrapLabel9.Text = "Demo";
        this.kryptonWrapLabel9.TextAlign = ContentAlignment.MiddleLeft;
        //
        // kryptonWrapLabel5
        //
        this.kryptonWrapLabel5.AutoEllipsis = true;
        this.kryptonWrapLabel5.AutoSize = false;
        this.kryptonWrapLabel5.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel5.ForeColor = Color.White;
        this.kryptonWrapLabel5.Location = new Point(0, 315);
        this.kryptonWrapLabel5.Name = "kryptonWrapLabel5";
        this.kryptonWrapLabel5.Size = new Size(750, 18);
        this.kryptonWrapLabel5.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel5.StateCommon.TextColor = Color.White;
        this.kryptonWrapLabel5.Text = "If you do not have a product key, you can purchase one at our web store or contact your reseller.";
        this.kryptonWrapLabel5.TextAlign = ContentAlignment.MiddleCenter;
        //
        // pictureBox8
        //
        this.pictureBox8.BackColor = Color.Transparent;
        this.pictureBox8.Image = (Image)ImageResources.BitmapResource64();
        this.pictureBox8.Location = new Point(62, 273);
        this.pictureBox8.Name = "pictureBox8";
        this.pictureBox8.Size = new Size(626, 1);
        this.pictureBox8.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox8.TabIndex = 136;
        this.pictureBox8.TabStop = false;
        //
        // kryptonWrapLabel1
        //
        this.kryptonWrapLabel1.AutoEllipsis = true;
        this.kryptonWrapLabel1.AutoSize = false;
        this.kryptonWrapLabel1.Cursor = Cursors.Hand;
        this.kryptonWrapLabel1.Font = new Font("Segoe UI", 10F, FontStyle.Underline, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel1.ForeColor = Color.FromArgb(255, 84, 84);
        this.kryptonWrapLabel1.Location = new Point(175, 437);
        this.kryptonWrapLabel1.Name = "kryptonWrapLabel5";
        this.kryptonWrapLabel1.Size = new Size(400, 20);
        this.kryptonWrapLabel1.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Underline, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel1.StateCommon.TextColor = Color.FromArgb(255, 84, 84);
        this.kryptonWrapLabel1.Text = "Click Here to Buy a Product Key";
        this.kryptonWrapLabel1.TextAlign = ContentAlignment.MiddleCenter;
        this.kryptonWrapLabel1.Click += new System.EventHandler(this.OnBuyClick);
        //
        // kryptonWrapLabel8
        //
        this.kryptonWrapLabel8.AutoEllipsis = true;
        this.kryptonWrapLabel8.AutoSize = false;
        this.kryptonWrapLabel8.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel8.ForeColor = Color.White;
        this.kryptonWrapLabel8.Location = new Point(175, 364);
        this.kryptonWrapLabel8.Name = "kryptonWrapLabel8";
        this.kryptonWrapLabel8.Size = new Size(400, 18);
        this.kryptonWrapLabel8.StateCommon.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel8.StateCommon.TextColor = Color.White;
        this.kryptonWrapLabel8.Text = "Product key:";
        this.kryptonWrapLabel8.TextAlign = ContentAlignment.MiddleCenter;
        //
        // kryptonWrapLabel6
        //
        this.kryptonWrapLabel6.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel6.ForeColor = Color.White;
        this.kryptonWrapLabel6.Location = new Point(474, 395);
        this.kryptonWrapLabel6.Name = "kryptonWrapLabel6";
        this.kryptonWrapLabel6.Size = new Size(15, 20);
        this.kryptonWrapLabel6.StateCommon.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel6.StateCommon.TextColor = Color.White;
        this.kryptonWrapLabel6.Text = "-";
        this.kryptonWrapLabel6.TextAlign = ContentAlignment.MiddleLeft;
        //
        // textBox5
        //
        this.textBox5.Location = new Point(489, 395);
        this.textBox5.MaxLength = 5;
        this.textBox5.Multiline = true;
        this.textBox5.Name = "textBox5";
        this.textBox5.Size = new Size(55, 22);
        this.textBox5.StateCommon.Border.Color1 = Color.FromArgb(64, 64, 64);
        this.textBox5.StateCommon.Border.Draw = InheritBool.True;
        this.textBox5.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        this.textBox5.StateCommon.Content.Color1 = Color.Black;
        this.textBox5.StateCommon.Content.Font = new Font("Segoe UI", 10F);
        this.textBox5.TabIndex = 182;
        this.textBox5.TextAlign = HorizontalAlignment.Center;
        this.textBox5.WordWrap = false;
        //
        // kryptonWrapLabel4
        //
        this.kryptonWrapLabel4.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel4.ForeColor = Color.White;
        this.kryptonWrapLabel4.Location = new Point(403, 395);
        this.kryptonWrapLabel4.Name = "kryptonWrapLabel4";
        this.kryptonWrapLabel4.Size = new Size(15, 20);
        this.kryptonWrapLabel4.StateCommon.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel4.StateCommon.TextColor = Color.White;
        this.kryptonWrapLabel4.Text = "-";
        this.kryptonWrapLabel4.TextAlign = ContentAlignment.MiddleLeft;
        //
        // kryptonWrapLabel3
        //
        this.kryptonWrapLabel3.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel3.ForeColor = Color.White;
        this.kryptonWrapLabel3.Location = new Point(332, 395);
        this.kryptonWrapLabel3.Name = "kryptonWrapLabel3";
        this.kryptonWrapLabel3.Size = new Size(15, 20);
        this.kryptonWrapLabel3.StateCommon.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel3.StateCommon.TextColor = Color.White;
        this.kryptonWrapLabel3.Text = "-";
        this.kryptonWrapLabel3.TextAlign = ContentAlignment.MiddleLeft;
        //
        // kryptonWrapLabel2
        //
        this.kryptonWrapLabel2.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel2.ForeColor = Color.White;
        this.kryptonWrapLabel2.Location = new Point(261, 395);
        this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
        this.kryptonWrapLabel2.Size = new Size(15, 20);
        this.kryptonWrapLabel2.StateCommon.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.kryptonWrapLabel2.StateCommon.TextColor = Color.White;
        this.kryptonWrapLabel2.Text = "-";
        this.kryptonWrapLabel2.TextAlign = ContentAlignment.MiddleLeft;
        //
        // tb4
        //
        this.tb4.Location = new Point(418, 395);
        this.tb4.MaxLength = 5;
        this.tb4.Multiline = true;
        this.tb4.Name = "tb4";
        this.tb4.Size = new Size(55, 22);
        this.tb4.StateCommon.Border.Color1 = Color.FromArgb(64, 64, 64);
        this.tb4.StateCommon.Border.Draw = InheritBool.True;
        this.tb4.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        this.tb4.StateCommon.Content.Color1 = Color.Black;
        this.tb4.StateCommon.Content.Font = new Font("Segoe UI", 10F);
        this.tb4.TabIndex = 180;
        this.tb4.TextAlign = HorizontalAlignment.Center;
        this.tb4.WordWrap = false;
        this.tb4.TextChanged += new System.EventHandler(this.tb4_TextChanged);
        //
        // tb3
        //
        this.tb3.Location = new Point(347, 395);
        this.tb3.MaxLength = 5;
        this.tb3.Multiline = true;
        this.tb3.Name = "tb3";
        this.tb3.Size = new Size(55, 22);
        this.tb3.StateCommon.Border.Color1 = Color.FromArgb(64, 64, 64);
        this.tb3.StateCommon.Border.Draw = InheritBool.True;
        this.tb3.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        this.tb3.StateCommon.Content.Color1 = Color.Black;
        this.tb3.StateCommon.Content.Font = new Font("Segoe UI", 10F);
        this.tb3.TabIndex = 179;
        this.tb3.TextAlign = HorizontalAlignment.Center;
        this.tb3.WordWrap = false;
        this.tb3.TextChanged += new System.EventHandler(this.tb3_TextChanged);
        //
        // tb2
        //
        this.tb2.Location = new Point(276, 395);
        this.tb2.MaxLength = 5;
        this.tb2.Multiline = true;
        this.tb2.Name = "tb2";
        this.tb2.Size = new Size(55, 22);
        this.tb2.StateCommon.Border.Color1 = Color.FromArgb(64, 64, 64);
        this.tb2.StateCommon.Border.Draw = InheritBool.True;
        this.tb2.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        this.tb2.StateCommon.Content.Color1 = Color.Black;
        this.tb2.StateCommon.Content.Font = new Font("Segoe UI", 10F);
        this.tb2.TabIndex = 178;
        this.tb2.TextAlign = HorizontalAlignment.Center;
        this.tb2.WordWrap = false;
        this.tb2.TextChanged += new System.EventHandler(this.tb2_TextChanged);
        //
        // tb1
        //
        this.tb1.Location = new Point(205, 395);
        this.tb1.MaxLength = 5;
        this.tb1.Multiline = true;
        this.tb1.Name = "tb1";
        this.tb1.Size = new Size(55, 22);
        this.tb1.StateCommon.Border.Color1 = Color.FromArgb(64, 64, 64);
        this.tb1.StateCommon.Border.Draw = InheritBool.True;
        this.tb1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        this.tb1.StateCommon.Content.Color1 = Color.Black;
        this.tb1.StateCommon.Content.Font = new Font("Segoe UI", 10F);
        this.tb1.TabIndex = 177;
        this.tb1.TextAlign = HorizontalAlignment.Center;
        this.tb1.WordWrap = false;
        this.tb1.TextChanged += new System.EventHandler(this.tb1_TextChanged);
        //
        // bw_check
        //
        this.bw_check.DoWork += new DoWorkEventHandler(this.CheckKey_DoWork);
        this.bw_check.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CheckKey_Completed);
        //
        // showed_timer
        //
        this.showed_timer.Interval = 10000;
        this.showed_timer.Tick += (s, ee) =>
        {
            if (successForm != null)
            {
                showed_timer.Stop();
                successForm.Close();
            }
        };
        //
        // t_clipboard
        //
        this.t_clipboard.Enabled = true;
        this.t_clipboard.Interval = 500;
        this.t_clipboard.Tick += (s, ee) =>
        {
            try
            {
                clipboardText = Clipboard.GetText().Trim();
            }
            catch (Exception) { clipboardText = null; }
        };
        //
        // kryptonButton1
        //
        this.kryptonButton1.BackColor = Color.Transparent;
        this.kryptonButton1.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.kryptonButton1.SetAltMode(false);
        this.kryptonButton1.Location = new Point(275, 475);
        this.kryptonButton1.Name = "kryptonButton1";
        this.kryptonButton1.Size = new Size(200, 35);
        this.kryptonButton1.TabIndex = 163;
        this.kryptonButton1.SetTextColor(Color.White);
        this.kryptonButton1.AddBtnClickHandler(new EventHandler(this.OnActivateClick));
        //
        // kryptonButton2
        //
        this.kryptonButton2.BackColor = Color.Transparent;
        this.kryptonButton2.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.kryptonButton2.SetDisabledImage(null);
        this.kryptonButton2.SetNormalImage(ImageResources.BitmapResource105());
        this.kryptonButton2.SetPressedImage(ImageResources.BitmapResource106());
        this.kryptonButton2.SetTrackingImage(ImageResources.BitmapResource107());
        this.kryptonButton2.SetUseSecondaryClick(false);
        this.kryptonButton2.Location = new Point(275, 194);
        this.kryptonButton2.Name = "kryptonButton2";
        this.kryptonButton2.Size = new Size(200, 45);
        this.kryptonButton2.TabIndex = 152;
        this.kryptonButton2.SetTextColor(Color.White);
        this.kryptonButton2.AddClick(new EventHandler(this.OnBuyClick));
        //
        // closeButton
        //
        this.closeButton.BackColor = Color.Transparent;
        this.closeButton.Cursor = Cursors.Hand;
        this.closeButton.Location = new Point(704, 1);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new Size(45, 20);
        this.closeButton.TabIndex = 11;
        this.closeButton.AddBtnClickHandler(new EventHandler((s, ee) =>
        {
            showed_timer.Stop();
            Close();
        }));
        //
        // Form
        //
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackgroundImage = (Image)ImageResources.BitmapResource87();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new Size(750, 550);
        this.Controls.Add(this.kryptonWrapLabel6);
        this.Controls.Add(this.textBox5);
        this.Controls.Add(this.kryptonWrapLabel4);
        this.Controls.Add(this.kryptonWrapLabel3);
        this.Controls.Add(this.kryptonWrapLabel2);
        this.Controls.Add(this.tb4);
        this.Controls.Add(this.tb3);
        this.Controls.Add(this.tb2);
        this.Controls.Add(this.tb1);
        this.Controls.Add(this.kryptonButton1);
        this.Controls.Add(this.kryptonButton2);
        this.Controls.Add(this.kryptonWrapLabel8);
        this.Controls.Add(this.kryptonWrapLabel1);
        this.Controls.Add(this.pictureBox8);
        this.Controls.Add(this.kryptonWrapLabel5);
        this.Controls.Add(this.kryptonWrapLabel9);
        this.Controls.Add(this.kryptonWrapLabel7);
        this.Controls.Add(this.closeButton);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "RegistrationKey";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "RegistrationKey";
        this.Load += (s, ee) => CenterOnLoad(s, ee);
        this.Shown += (s, ee) => OnFormShown(s, ee);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
