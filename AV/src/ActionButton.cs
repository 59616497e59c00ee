using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

[DefaultEvent("BtnClick")]
public sealed class ActionButton : UserControl
{
    private IContainer components;

    private KryptonButton kryptonButton1;

    private EventHandler _BtnClick;

    private EventHandler _BtnEnterClick;

    private MouseEventHandler _OnMouseOver;

    private bool _OnHover;

    private ToolTip tool;

    public ActionButton()
    {
        this.InitializeComponent();
    }

    public void AddBtnClickHandler(EventHandler value)
    {
        EventHandler eventHandler = this._BtnClick;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler data = (EventHandler)Delegate.Combine(eventHandler2, value);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref this._BtnClick, data, eventHandler2);
        }
        while ((object)eventHandler != (object)eventHandler2);
    }

    public void RemoveBtnClickHandler(EventHandler value)
    {
        EventHandler eventHandler = this._BtnClick;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref this._BtnClick, value2, eventHandler2);
        }
        while ((object)eventHandler != (object)eventHandler2);
    }

    public void AddAltClickHandler(EventHandler value)
    {
        EventHandler eventHandler = this._BtnEnterClick;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref this._BtnEnterClick, value2, eventHandler2);
        }
        while ((object)eventHandler != (object)eventHandler2);
    }

    public void RemoveAltClickHandler(EventHandler value)
    {
        EventHandler eventHandler = this._BtnEnterClick;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref this._BtnEnterClick, value2, eventHandler2);
        }
        while ((object)eventHandler != (object)eventHandler2);
    }

    public void AddHoverHandler(MouseEventHandler value)
    {
        MouseEventHandler mouseEventHandler = this._OnMouseOver;
        MouseEventHandler mouseEventHandler2;
        do
        {
            mouseEventHandler2 = mouseEventHandler;
            MouseEventHandler mouseEventHandler3 = (MouseEventHandler)Delegate.Combine(mouseEventHandler2, value);
            mouseEventHandler = Interlocked.CompareExchange<MouseEventHandler>(ref this._OnMouseOver, mouseEventHandler3, mouseEventHandler2);
        }
        while ((object)mouseEventHandler != (object)mouseEventHandler2);
    }

    public void RemoveHoverHandler(MouseEventHandler value)
    {
        MouseEventHandler mouseEventHandler = this._OnMouseOver;
        MouseEventHandler mouseEventHandler2;
        do
        {
            mouseEventHandler2 = mouseEventHandler;
            MouseEventHandler mouseEventHandler3 = (MouseEventHandler)Delegate.Remove(mouseEventHandler2, value);
            mouseEventHandler = Interlocked.CompareExchange<MouseEventHandler>(ref this._OnMouseOver, mouseEventHandler3, mouseEventHandler2);
        }
        while ((object)mouseEventHandler != (object)mouseEventHandler2);
    }

    private void kryptonButton1_Click(object sender, EventArgs e)
    {
        if (!this.IsAltMode())
        {
            if (this._BtnClick != null)
            {
                this._BtnClick(this.kryptonButton1, null);
            }
        }
        else
        {
            if (this._BtnEnterClick != null)
            {
                this._BtnEnterClick(this.kryptonButton1, null);
            }
        }
    }

    public override string Text
    {
        get
        {
            return this.kryptonButton1.Text;
        }
        set
        {
            this.kryptonButton1.Text = value;
        }
    }

    public override Font Font
    {
        get
        {
            return this.kryptonButton1.StateCommon.Content.ShortText.Font;
        }
        set
        {
            this.kryptonButton1.StateCommon.Content.ShortText.Font = value;
            base.Font = value;
        }
    }

    public Color GetTextColor()
    {
        return this.kryptonButton1.StateCommon.Content.ShortText.Color1;
    }

    public void SetTextColor(Color color)
    {
        this.kryptonButton1.StateCommon.Content.ShortText.Color1 = color;
    }

    public bool IsAltMode()
    {
        return this._OnHover;
    }

    public void SetAltMode(bool value)
    {
        this._OnHover = value;
    }

    private void kryptonButton1_MouseHover(object sender, EventArgs e)
    {
        if (this._OnMouseOver != null)
        {
            this._OnMouseOver(this.kryptonButton1, null);
        }
        try
        {
            this.tool = this.tool ?? new ToolTip();
            this.tool.SetToolTip(this.kryptonButton1, this.kryptonButton1.Text);
            this.tool.ShowAlways = true;
            this.tool.Active = true;
        }
        catch
        {
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        if (disposing && this.tool != null)
        {
            this.tool.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.kryptonButton1 = new KryptonButton();
        base.SuspendLayout();
        this.kryptonButton1.Dock = DockStyle.Fill;
        this.kryptonButton1.Location = new Point(0, 0);
        this.kryptonButton1.Name = "kryptonButton1";
        this.kryptonButton1.Size = new Size(200, 35);
        this.kryptonButton1.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
        this.kryptonButton1.StateCommon.Border.DrawBorders = PaletteDrawBorders.Left | PaletteDrawBorders.Top | PaletteDrawBorders.Right | PaletteDrawBorders.Bottom;
        this.kryptonButton1.StateCommon.Border.Rounding = 0;
        this.kryptonButton1.StateCommon.Border.Width = 0;
        this.kryptonButton1.StateCommon.Content.ShortText.Color1 = Color.White;
        this.kryptonButton1.StateCommon.Content.ShortText.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.kryptonButton1.StateNormal.Back.Image = ImageResources.BitmapResource47();
        this.kryptonButton1.StatePressed.Back.Image = ImageResources.BitmapResource48();
        this.kryptonButton1.StateTracking.Back.Image = ImageResources.BitmapResource46();
        this.kryptonButton1.TabIndex = 3;
        this.kryptonButton1.Values.Text = StringResources.LocalizedText273();
        this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
        this.kryptonButton1.MouseHover += new EventHandler(this.kryptonButton1_MouseHover);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.Transparent;
        base.Controls.Add(this.kryptonButton1);
        base.Name = "KBtnGray";
        base.Size = new Size(200, 35);
        base.ResumeLayout(false);
    }
}
