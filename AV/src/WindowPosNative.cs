/*
 * Declares the Win32 window-positioning calls and the special insert-after handles passed as their
 * second window argument. A batch starts with BeginDeferWindowPos, sized for the expected count.
 * Each DeferWindowPos returns the handle to pass into the next call, and EndDeferWindowPos applies
 * all the moves at once.
 */
using System;
using System.Runtime.InteropServices;

internal sealed class WindowPosNative
{
    [DllImport("user32.dll", EntryPoint = "BeginDeferWindowPos", ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern IntPtr BeginDeferWindowPos(int p0);

    [DllImport("user32.dll", EntryPoint = "EndDeferWindowPos", ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern bool EndDeferWindowPos(IntPtr p0);

    [DllImport("user32.dll", EntryPoint = "DeferWindowPos", ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern IntPtr DeferWindowPos(IntPtr p0, HandleRef p1, HandleRef p2, int p3, int p4, int p5, int p6, uint p7);

    [DllImport("user32.dll", EntryPoint = "SetWindowPos", ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern bool SetWindowPos(HandleRef p0, HandleRef p1, int p2, int p3, int p4, int p5, uint p6);

    /// <summary>
    /// A HandleRef with no wrapper object, so only the numeric value reaches the native call;
    /// HwndTop and HwndDefault share the value zero.
    /// </summary>
    public static HandleRef HwndTop = new HandleRef(null, IntPtr.Zero);

    public static HandleRef HwndBottom = new HandleRef(null, (IntPtr)1);

    public static HandleRef HwndTopMost = new HandleRef(null, (IntPtr)(-1));

    public static HandleRef HwndNoTopMost = new HandleRef(null, (IntPtr)(-2));

    public static HandleRef HwndDefault = new HandleRef(null, IntPtr.Zero);
}
