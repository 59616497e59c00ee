/*
 * Wraps a WPF TextBox in a Windows Forms user control through an ElementHost that fills the
 * control. The box is read-only, borderless, transparent and centred. Its text is read and written
 * through the Text property, and WPF text changes raise this control's own TextChanged event. A
 * double click selects the whole text.
 */
using System;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Forms.Integration;

public sealed class WpfTextBoxHost : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private ElementHost elementHost = new ElementHost();
    private System.Windows.Controls.TextBox textBox = new System.Windows.Controls.TextBox();

    public WpfTextBoxHost()
    {
        // The theme colour is rebuilt channel by channel as a WPF colour because WPF brushes take
        // System.Windows.Media.Color. The same colour is used for the text and, at half opacity,
        // for the selection highlight.
        var propColor = Color.FromArgb(ThemeColors.InputPalette.InputWhite.A, ThemeColors.InputPalette.InputWhite.R, ThemeColors.InputPalette.InputWhite.G, ThemeColors.InputPalette.InputWhite.B);
        textBox.SelectionBrush = new SolidColorBrush(propColor);
        textBox.Foreground = new SolidColorBrush(propColor);
        textBox.IsReadOnly = true;
        textBox.ContextMenu = null;
        textBox.SelectionOpacity = 0.5;
        textBox.TextAlignment = System.Windows.TextAlignment.Center;
        textBox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
        textBox.BorderThickness = new System.Windows.Thickness(0);
        textBox.Background = System.Windows.Media.Brushes.Transparent;
        this.elementHost.Dock = DockStyle.Fill;
        this.elementHost.Name = "codeRichTextBox";
        this.elementHost.Child = textBox;
        textBox.TextChanged += (sender, e) =>
        {
            OnTextChanged(EventArgs.Empty);
        };
        textBox.MouseDoubleClick += (sender, e) =>
        {
            SelectAllText(EventArgs.Empty);
        };
        Controls.Add(this.elementHost);
    }

    private void SelectAllText(EventArgs e)
    {
        textBox.SelectAll();
    }

    /// <summary>
    /// Visible serialization lets the designer save this Text. The getter and setter go straight to
    /// the WPF box, so the base control's own text storage is bypassed.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public override string Text
    {
        get { return textBox.Text; }
        set { textBox.Text = value; }
    }

    public void ClearText()
    {
        if (textBox != null)
            textBox.Clear();
    }

    protected override void Dispose(bool dispose)
    {
        if (dispose && components != null)
            components.Dispose();
        base.Dispose(dispose);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        AutoScaleMode = AutoScaleMode.Font;
    }
}
