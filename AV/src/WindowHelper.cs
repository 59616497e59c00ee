/*
 * Static helpers that place top-level forms. Two methods start a window drag by releasing mouse
 * capture and sending a message to the window handle. Two others centre a form on its parent or on
 * the primary screen's working area.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public static class WindowHelper
{
    [StructLayout(LayoutKind.Sequential)]
    private struct WindowInfo
    {
        public uint Flags;

        public int Count;

        public nint Handle;
    }

    [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
    private static extern nint FindWindow(string p0, string p1);

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(nint p0, int p1, int p2, int p3);

    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    private static extern nint SendMessagePtr(nint p0, int p1, nint p2, nint p3);

    [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
    public static extern bool ReleaseCapture();

    public static void DragWindow(nint handle, int x, int y)
    {
        ReleaseCapture();
        // Packs both coordinates into one int, with x in the low 16 bits and y shifted into the
        // high bits; x=10 and y=20 give 10 | 1310720 = 1310730.
        SendMessage(handle, 161, 2, x | y << 16);
    }

    public static void DragWindow(nint handle)
    {
        ReleaseCapture();
        SendMessage(handle, 161, 2, 0);
    }

    public static void CenterToParent(Form form, Form parent)
    {
        // Uses integer halving of the size difference; a parent at (100,50) sized 800x600 and a
        // 400x300 form give (300,200).
        form.DesktopLocation = new Point(parent.Location.X + (parent.Width - form.Width) / 2, parent.Location.Y + (parent.Height - form.Height) / 2);
    }

    public static void CenterToScreen(Form form)
    {
        form.DesktopLocation = new Point((Screen.PrimaryScreen.WorkingArea.Width - form.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - form.Height) / 2);
    }
}
