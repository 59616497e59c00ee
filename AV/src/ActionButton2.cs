/*
 * Wraps a single Krypton image button that fills the control and forwards its clicks and hovers to
 * handler lists kept in private fields. A click is routed by btnScan_Click to the primary or the
 * secondary list according to the mode flag, which callers switch with SetSecondaryMode. Every
 * list is changed only through the paired Add and Remove methods, each using a compare-and-swap
 * loop. Text, Font and the text colour read and write the inner button's values, so the control
 * looks like the button itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using Bo;

/// <summary>
/// Image button that sends its click to one of two handler lists, depending on the secondary mode
/// flag.
/// </summary>
[DefaultEvent("BtnClick")]
public sealed class ActionButton2 : UserControl
{
    // Variables
    private EventHandler _btnClick;
    /// <summary>
    /// Secondary list, invoked only while _pauseBtnState is true; null while it has no handlers.
    /// </summary>
    private EventHandler _btnClickOnlyLeft;
    /// <summary>
    /// Hover list, raised before the tooltip is set up on each hover.
    /// </summary>
    private MouseEventHandler _onBtnHover;
    
    /// <summary>
    /// Created on the first hover, not in InitializeComponent, and disposed on its own in Dispose.
    /// </summary>
    private ToolTip _btnTip;
    /// <summary>
    /// Starts false, so clicks go to the primary list until SetSecondaryMode(true) is called.
    /// </summary>
    private bool _pauseBtnState;

    private IContainer components;
    private KryptonButton btnScan;

    public ActionButton2()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Lock-free add: if another thread changes the list between the read and the swap, the loop
    /// retries with the new list. The other add and remove methods work the same way.
    /// </summary>
    public void AddPrimaryClick(EventHandler value)
    {
        EventHandler eventHandler = _btnClick;
        EventHandler handler2;
        do
        {
            handler2 = eventHandler;
            var handler3 = (EventHandler)Delegate.Combine(handler2, value);
            // CompareExchange returns what the field held; if that equals handler2, the swap
            // happened and the loop ends, otherwise handler2 takes the newer list and the combine
            // is redone.
            eventHandler = System.Threading.Interlocked.CompareExchange(ref _btnClick, handler3, handler2);
        } while (eventHandler != handler2);
    }

    public void RemovePrimaryClick(EventHandler value)
    {
        EventHandler eventHandler = _btnClick;
        EventHandler handler2;
        do
        {
            handler2 = eventHandler;
            // Delegate.Remove returns null once the last handler is gone, and returns the list
            // unchanged if value is not in it.
            var handler3 = (EventHandler)Delegate.Remove(handler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref _btnClick, handler3, handler2);
        } while (eventHandler != handler2);
    }

    public void AddSecondaryClick(EventHandler value)
    {
        EventHandler eventHandler = _btnClickOnlyLeft;
        EventHandler handler2;
        do
        {
            handler2 = eventHandler;
            var handler3 = (EventHandler)Delegate.Combine(handler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref _btnClickOnlyLeft, handler3, handler2);
        } while (eventHandler != handler2);
    }

    public void RemoveSecondaryClick(EventHandler value)
    {
        EventHandler eventHandler = _btnClickOnlyLeft;
        EventHandler handler2;
        do
        {
            handler2 = eventHandler;
            var handler3 = (EventHandler)Delegate.Remove(handler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref _btnClickOnlyLeft, handler3, handler2);
        } while (eventHandler != handler2);
    }

    public void AddHover(MouseEventHandler value)
    {
        MouseEventHandler mouseEventHandler = _onBtnHover;
        MouseEventHandler handler2;
        do
        {
            handler2 = mouseEventHandler;
            var handler3 =
                (MouseEventHandler) Delegate.Combine(handler2, value);
            mouseEventHandler = System.Threading.Interlocked.CompareExchange(ref _onBtnHover, handler3, handler2);
        } while (mouseEventHandler != handler2);
    }

    public void RemoveHover(MouseEventHandler value)
    {
        MouseEventHandler mouseEventHandler = _onBtnHover;
        MouseEventHandler handler2;
        do
        {
            handler2 = mouseEventHandler;
            var handler3 =
                (MouseEventHandler) Delegate.Remove(handler2, value);
            mouseEventHandler = System.Threading.Interlocked.CompareExchange(ref _onBtnHover, handler3, handler2);
        } while (mouseEventHandler != handler2);
    }

    /// <summary>
    /// Only one list fires per click. Handlers get the inner button as sender and null event args.
    /// </summary>
    private void btnScan_Click(object sender, EventArgs e)
    {
        if (_pauseBtnState == false)
        {
            // A null field means no handler was ever added or all were removed, so the click does
            // nothing.
            if (_btnClick != null)
                _btnClick(btnScan, null);
        }
        else
        {
            if (_btnClickOnlyLeft != null)
                _btnClickOnlyLeft(btnScan, null);
        }
    }

    public override string Text
    {
        // Reading gives whatever the button shows, which at first is the localized text set in
        // InitializeComponent.
        get { return btnScan.Text; }
        set { btnScan.Text = value; }
    }

    public override Font Font
    {
        // The getter reads the inner button's font rather than base.Font.
        get { return btnScan.StateCommon.Content.ShortText.Font; }
        // The font is set on both the inner button text and the control, so layout and drawing
        // agree.
        set
        {
            btnScan.StateCommon.Content.ShortText.Font = value;
            base.Font = value;
        }
    }

    public Color GetShortTextColor()
    {
        // Color1 starts as white from InitializeComponent.
        return btnScan.StateCommon.Content.ShortText.Color1;
    }

    public void SetShortTextColor(Color value)
    {
        btnScan.StateCommon.Content.ShortText.Color1 = value;
    }

    public bool IsSecondaryMode()
    {
        return _pauseBtnState;
    }

    /// <summary>
    /// While this is set, clicks go to the secondary handlers instead of the primary ones.
    /// </summary>
    public void SetSecondaryMode(bool value)
    {
        _pauseBtnState = value;
    }

    /// <summary>
    /// The first hover creates the ToolTip showing the button text, and later hovers reuse it.
    /// Errors from it are ignored.
    /// </summary>
    private void btnScan_MouseHover(object sender, EventArgs e)
    {
        if (_onBtnHover != null)
            _onBtnHover(btnScan, null);
        try
        {
            // Reusing one ToolTip avoids creating a new component on every hover.
            _btnTip = _btnTip ?? new ToolTip();
            _btnTip.SetToolTip(btnScan, btnScan.Text);
            _btnTip.ShowAlways = true;
            _btnTip.Active = true;
        }
        catch
        {
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // The tooltip is not added to components, so it needs its own Dispose call here.
        if (disposing && _btnTip != null)
        {
            _btnTip.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The inner button docks to fill and uses the same 188 by 45 size as the control; click and
    /// hover are wired here, so no handler can fire before the constructor finishes.
    /// </summary>
    private void InitializeComponent()
    {
        btnScan = new KryptonButton();
        SuspendLayout();
        // 
        // btnScan
        // 
        btnScan.Dock = DockStyle.Fill;
        btnScan.Location = new Point(0, 0);
        btnScan.Name = "btnScan";
        btnScan.Size = new Size(188, 45);
        btnScan.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
        btnScan.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        btnScan.StateCommon.Border.Rounding = 0;
        btnScan.StateCommon.Border.Width = 0;
        btnScan.StateCommon.Content.ShortText.Color1 = Color.White;
        btnScan.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        btnScan.StateNormal.Back.Image = ImageResources.BitmapResource41();
        btnScan.StatePressed.Back.Image = ImageResources.BitmapResource42();
        btnScan.StateTracking.Back.Image = ImageResources.BitmapResource40();
        btnScan.TabIndex = 3;
        btnScan.Values.Text = StringResources.LocalizedText273();
        btnScan.Click += btnScan_Click;
        btnScan.MouseHover += btnScan_MouseHover;
        // 
        // ActionButton2
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.Transparent;
        Controls.Add(btnScan);
        Name = "ActionButton2";
        Size = new Size(188, 45);
        ResumeLayout(false);
    }
}
