using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AV;

/// <summary>
/// Called with the root of a drive that was just inserted (StatusEventArgs.message, "E:\").
/// </summary>
public delegate void DriveArrivedHandler(object sender, StatusEventArgs e);

/// <summary>
/// Watches the main window's messages for a new volume (WM_DEVICECHANGE with DBT_DEVICEARRIVAL
/// and a DEV_BROADCAST_VOLUME) and tells each registered handler the root of every drive letter in
/// its unit mask.
/// </summary>
public sealed class DriveArrivalWatcher
{
    private const int WmDeviceChange = 0x0219;
    private const int DbtDeviceArrival = 0x8000;
    private const int DbtDevTypVolume = 2;

    private readonly BaseForm owner;

    private DriveArrivedHandler handlers;

    public DriveArrivalWatcher(BaseForm owner)
    {
        this.owner = owner;
    }

    public void AddDriveArrivedHandler(DriveArrivedHandler handler)
    {
        handlers += handler;
    }

    public void HandleDeviceChange(ref Message m)
    {
        if (m.Msg != WmDeviceChange || m.WParam.ToInt64() != DbtDeviceArrival || m.LParam == IntPtr.Zero)
        {
            return;
        }
        // DEV_BROADCAST_HDR: size, device type, reserved; DEV_BROADCAST_VOLUME adds the unit
        // mask after it, bit 0 being A:.
        if (Marshal.ReadInt32(m.LParam, 4) != DbtDevTypVolume)
        {
            return;
        }
        int unitMask = Marshal.ReadInt32(m.LParam, 12);
        for (int i = 0; i < 26; i++)
        {
            if ((unitMask & (1 << i)) != 0)
            {
                handlers?.Invoke(owner, new StatusEventArgs { message = (char)('A' + i) + ":\\" });
            }
        }
    }
}
