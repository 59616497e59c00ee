using System;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;

[DefaultEvent("BtnClick")]
public sealed partial class ActionButton : UserControl
{
    #region Instance Fields

    /// <summary>
    /// Wraps a KryptonButton. Only Text is forwarded to it.
    /// </summary>
    private EventHandler btnClick;
    private IContainer components;
    private KryptonButton kryptonButton;

    #endregion

    #region Identity

    public ActionButton()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    #endregion

    #region Public

    /// <summary>
    /// Reads and writes the inner button's text instead of the UserControl's own.
    /// </summary>
    public override string Text
    {
        get { return kryptonButton.Text; }
        set { kryptonButton.Text = value; }
    }

    #endregion
}
