using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 1591

/// <summary>
/// Button close : uses dark red color when mouse hover.
/// Click notifies the subscribers.
/// </summary>
[DefaultEvent("BtnClick")]
public sealed class ActionButtonControl : UserControl
{
  #region PUBLIC METHODS

  /// <summary>
  /// Instansiate.
  /// </summary>
  public ActionButtonControl()
  {
    // The inner button is docked to fill, so every click on the control lands on it and reaches
    // the subscribers.
    InitializeComponent();
  }

  /// <summary>
  /// Add subscriber
  /// </summary>
  /// <param name="eventHandler">subscriber</param>
  public void AddBtnClickHandler(EventHandler eventHandler)
  {
    // Subscribers are called with the inner Krypton button as sender and null event args, so they
    // must not rely on either being this control or non-null.
    _btnClick += eventHandler;
  }

  /// <summary>
  /// Remove subscriber
  /// </summary>
  /// <param name="eventHandler">subscriber</param>
  public void RemoveBtnClickHandler(EventHandler eventHandler)
  {
    // Removing a handler that was never added leaves the list unchanged.
    _btnClick -= eventHandler;
  }
  #endregion

  #region PROPERTIES

  /// <summary>
  /// Get or set user control text value.
  /// </summary>
  public override string Text
  {
    // Text is forwarded to the inner button because the docked button covers the whole control and
    // draws the caption.
    get { return btn.Text; }
    set { btn.Text = value; }
  }
  #endregion

  #region PROTECTED METHODS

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

  /// <summary>
  /// Initialize components.
  /// </summary>
  void InitializeComponent()
  {
    this.btn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
    this.SuspendLayout();

    this.btn.Dock = DockStyle.Fill;
    this.btn.Location = new Point(0, 0);
    this.btn.Name = "btnOPPMenu";
    this.btn.Size = new Size(46, 20);
    this.btn.StateCommon.Back.Color1 = Color.Transparent;
    this.btn.StateCommon.Back.Color2 = Color.Transparent;
    this.btn.StateCommon.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
    this.btn.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
    this.btn.StateCommon.Border.Color1 = Color.Transparent;
    this.btn.StateCommon.Border.Color2 = Color.Transparent;
    this.btn.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
    this.btn.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
    this.btn.StateCommon.Border.Rounding = 0;
    this.btn.StateTracking.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
    this.btn.StateTracking.Border.Color1 = Color.DarkRed;
    this.btn.StateTracking.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
    this.btn.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
    this.btn.StateTracking.Border.Rounding = 0;
    this.btn.StateTracking.Border.Width = 20;
    this.btn.TabIndex = 1;
    this.btn.Values.Text = "";
    this.btn.Click += delegate
    {
      if (_btnClick != null)
      {
        _btnClick(btn, null);
      }
    };

    this.AutoScaleDimensions = new SizeF(6F, 13F);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.BackColor = Color.Transparent;
    this.Controls.Add(btn);
    this.Cursor = Cursors.Hand;
    this.Name = "btnOPP";
    this.Size = new Size(46, 20);

    this.ResumeLayout(false);
  }
  #endregion

  #region STATIC, CONST, READONLY

  /// <summary>
  /// Event happens when the button is clicked.
  /// </summary>
  private EventHandler _btnClick;

  /// <summary>
  /// Members.
  /// </summary>
  private IContainer components;
  private ComponentFactory.Krypton.Toolkit.KryptonButton btn;
  #endregion
}
