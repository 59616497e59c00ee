/*
 * Wraps a themed button that fills this control and exposes its text, font, text colour and
 * per-state background images. A click on the inner button goes to one of two handler lists,
 * chosen at click time by the secondary-click flag. Hovering first calls the hover handlers and
 * then shows a tooltip with the button's current text. The Add and Remove methods update the three
 * delegate fields, and the inner button's event code reads them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EventHandler = System.EventHandler;

[DefaultEvent("BtnClick")]
public sealed class ThemedButton : UserControl
{
    /// <summary>
    /// These handlers run on a click while the secondary-click flag is false; each gets the inner
    /// button as sender and null event data.
    /// </summary>
    private EventHandler clickHandler;

    /// <summary>
    /// These handlers run instead of the primary ones while the flag is true, with the same sender
    /// and null data.
    /// </summary>
    private EventHandler secondaryClickHandler;

    /// <summary>
    /// Called on each hover of the inner button before the tooltip is shown, with a null
    /// MouseEventArgs, so handlers must not read its fields.
    /// </summary>
    private MouseEventHandler hoverHandler;

    /// <summary>
    /// Created on the first hover and reused after that; it is not in components, so Dispose
    /// releases it separately.
    /// </summary>
    private ToolTip toolTip;

    /// <summary>
    /// Read on every click, so changing it takes effect on the next click without re-wiring any
    /// handlers.
    /// </summary>
    private bool useSecondaryClick;

    private IContainer components;

    private KryptonButton button;

    public ThemedButton()
    {
        InitializeComponent();
    }

    public void AddClick(System.EventHandler handler)
    {
        // Lock-free update: take a snapshot, build the combined list from it, and store the result
        // only if the field still holds that snapshot. If another thread changed the field,
        // CompareExchange returns the newer value and the loop retries with it. The other Add and
        // Remove methods follow the same pattern.
        EventHandler eventHandler = clickHandler;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler eventHandler3 = (EventHandler)Delegate.Combine(eventHandler2, handler);
            eventHandler = Interlocked.CompareExchange(ref clickHandler, eventHandler3, eventHandler2);
        }
        while (!object.ReferenceEquals(eventHandler, eventHandler2));
    }

    public void RemoveClick(System.EventHandler handler)
    {
        EventHandler eventHandler = clickHandler;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            // Removing a handler that is not in the list leaves the list unchanged, and removing
            // the last one sets the field to null, which the event code checks before invoking.
            EventHandler eventHandler3 = (EventHandler)Delegate.Remove(eventHandler2, handler);
            eventHandler = Interlocked.CompareExchange(ref clickHandler, eventHandler3, eventHandler2);
        }
        while (!object.ReferenceEquals(eventHandler, eventHandler2));
    }

    public void AddSecondaryClick(System.EventHandler handler)
    {
        EventHandler eventHandler = secondaryClickHandler;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler eventHandler3 = (EventHandler)Delegate.Combine(eventHandler2, handler);
            eventHandler = Interlocked.CompareExchange(ref secondaryClickHandler, eventHandler3, eventHandler2);
        }
        while (!object.ReferenceEquals(eventHandler, eventHandler2));
    }

    public void RemoveSecondaryClick(System.EventHandler handler)
    {
        EventHandler eventHandler = secondaryClickHandler;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler eventHandler3 = (EventHandler)Delegate.Remove(eventHandler2, handler);
            eventHandler = Interlocked.CompareExchange(ref secondaryClickHandler, eventHandler3, eventHandler2);
        }
        while (!object.ReferenceEquals(eventHandler, eventHandler2));
    }

    public void AddHover(System.Windows.Forms.MouseEventHandler handler)
    {
        MouseEventHandler mouseEventHandler = hoverHandler;
        MouseEventHandler mouseEventHandler2;
        do
        {
            mouseEventHandler2 = mouseEventHandler;
            MouseEventHandler mouseEventHandler3 = (MouseEventHandler)Delegate.Combine(mouseEventHandler2, handler);
            mouseEventHandler = Interlocked.CompareExchange(ref hoverHandler, mouseEventHandler3, mouseEventHandler2);
        }
        while (!object.ReferenceEquals(mouseEventHandler, mouseEventHandler2));
    }

    public void RemoveHover(System.Windows.Forms.MouseEventHandler handler)
    {
        MouseEventHandler mouseEventHandler = hoverHandler;
        MouseEventHandler mouseEventHandler2;
        do
        {
            mouseEventHandler2 = mouseEventHandler;
            MouseEventHandler mouseEventHandler3 = (MouseEventHandler)Delegate.Remove(mouseEventHandler2, handler);
            mouseEventHandler = Interlocked.CompareExchange(ref hoverHandler, mouseEventHandler3, mouseEventHandler2);
        }
        while (!object.ReferenceEquals(mouseEventHandler, mouseEventHandler2));
    }

    public override string Text
    {
        get
        {
            return ((Control)button).Text;
        }
        set
        {
            ((Control)button).Text = value;
        }
    }

    public override Font Font
    {
        get
        {
            return button.StateCommon.Content.ShortText.Font;
        }
        set
        {
            button.StateCommon.Content.ShortText.Font = value;
            // Also sets the control's own font, which AutoScaleMode.Font uses when scaling this
            // control.
            base.Font = value;
        }
    }

    public Color GetTextColor()
    {
        return button.StateCommon.Content.ShortText.Color1;
    }

    public void SetTextColor(Color value)
    {
        button.StateCommon.Content.ShortText.Color1 = value;
    }

    public Image GetNormalImage()
    {
        return button.StateNormal.Back.Image;
    }

    public void SetNormalImage(Image value)
    {
        button.StateNormal.Back.Image = value;
    }

    public Image GetPressedImage()
    {
        return button.StatePressed.Back.Image;
    }

    public void SetPressedImage(Image value)
    {
        button.StatePressed.Back.Image = value;
    }

    public Image GetTrackingImage()
    {
        return button.StateTracking.Back.Image;
    }

    public void SetTrackingImage(Image value)
    {
        button.StateTracking.Back.Image = value;
    }

    public Image GetDisabledImage()
    {
        return button.StateDisabled.Back.Image;
    }

    public void SetDisabledImage(Image value)
    {
        button.StateDisabled.Back.Image = value;
    }

    public bool GetUseSecondaryClick()
    {
        return useSecondaryClick;
    }

    public void SetUseSecondaryClick(bool value)
    {
        useSecondaryClick = value;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        if (disposing && toolTip != null)
        {
            toolTip.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the inner button with square, borderless styling and fixed images for the normal,
    /// pressed and hover states; the disabled state gets no default image. The tooltip setup runs
    /// inside a catch-all, so an error there does not stop the hover event.
    /// </summary>
    private void InitializeComponent()
    {
        button = new KryptonButton();
        SuspendLayout();
        button.Dock = DockStyle.Fill;
        button.Location = new Point(0, 0);
        button.Name = StringTable.aip(679455028);
        button.Size = new Size(200, 45);
        button.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
        button.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        button.StateCommon.Border.Rounding = 0;
        button.StateCommon.Border.Width = 0;
        button.StateCommon.Content.ShortText.Color1 = Color.White;
        button.StateCommon.Content.ShortText.Font = new Font(StringTable.aip(679453168), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        button.StateNormal.Back.Image = ImageResources.BitmapResource105();
        button.StatePressed.Back.Image = ImageResources.BitmapResource106();
        button.StateTracking.Back.Image = ImageResources.BitmapResource107();
        button.TabIndex = 3;
        button.Values.Text = StringResources.LocalizedText273();
        button.Click += delegate
        {
            if (!GetUseSecondaryClick())
            {
                EventHandler eventHandler3 = clickHandler;
                if (eventHandler3 != null)
                {
                    eventHandler3.Invoke(button, null);
                }
            }
            else
            {
                EventHandler eventHandler = secondaryClickHandler;
                if (eventHandler != null)
                {
                    eventHandler.Invoke(button, null);
                }
            }
        };
        button.MouseHover += delegate
        {
            MouseEventHandler mouseEventHandler = hoverHandler;
            if (mouseEventHandler != null)
            {
                mouseEventHandler.Invoke(button, null);
            }
            try
            {
                if (toolTip == null)
                {
                    toolTip = new System.Windows.Forms.ToolTip();
                }
                toolTip.SetToolTip(button, button.Text);
                toolTip.ShowAlways = true;
                toolTip.Active = true;
            }
            catch
            {
            }
        };
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.Transparent;
        Controls.Add(button);
        Name = StringTable.aip(679455101);
        Size = new Size(200, 45);
        ResumeLayout(false);
    }
}
