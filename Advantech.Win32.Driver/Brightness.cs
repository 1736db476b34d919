using System;
using System.Runtime.InteropServices;

namespace Advantech.Win32.Driver
{
    /// <summary>
    /// Wraps the brightness device driver: the device is opened by name and each call is a
    /// DeviceIoControl with one of the control codes below.
    /// </summary>
    public class Brightness
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct BRIGHTNESS_VALUES
        {
            public uint MinValue;
            public uint MaxValue;
            public uint CurrentValue;
        }

        // CTL_CODE(FILE_DEVICE_UNKNOWN, 0x800 + n, METHOD_BUFFERED, FILE_ANY_ACCESS)
        private const uint IOCTL_GET_BRIGHTNESS_VALUES = 0x222000;  // out: min, max, current
        private const uint IOCTL_SET_BRIGHTNESS_VALUE = 0x222004;   // in: level
        private const uint IOCTL_GET_BRIGHTNESS_CONFIG = 0x222008;  // in: index; out: value
        private const uint IOCTL_SET_BRIGHTNESS_CONFIG = 0x22200C;  // in: index, value
        private const uint GENERIC_READ = 0x80000000, GENERIC_WRITE = 0x40000000, OPEN_EXISTING = 3;
        private static readonly IntPtr INVALID_HANDLE_VALUE = (IntPtr)(-1);

        public IntPtr handle = INVALID_HANDLE_VALUE;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode,
            IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, uint[] lpInBuffer, uint nInBufferSize,
            [Out] uint[] lpOutBuffer, uint nOutBufferSize, out uint lpBytesReturned, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        public bool OpenDevice(string name)
        {
            handle = CreateFile(name, GENERIC_READ | GENERIC_WRITE, 0, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
            return handle != INVALID_HANDLE_VALUE;
        }

        public bool CloseDevice()
        {
            if (handle == INVALID_HANDLE_VALUE)
                return false;
            bool closed = CloseHandle(handle);
            handle = INVALID_HANDLE_VALUE;
            return closed;
        }

        public bool GetBrightnessValue(ref BRIGHTNESS_VALUES values)
        {
            uint[] output = new uint[3];
            if (!Control(IOCTL_GET_BRIGHTNESS_VALUES, null, output))
                return false;
            values.MinValue = output[0];
            values.MaxValue = output[1];
            values.CurrentValue = output[2];
            return true;
        }

        public bool SetBrightnessValue(uint value)
        {
            return Control(IOCTL_SET_BRIGHTNESS_VALUE, new uint[] { value }, null);
        }

        public bool GetBrightnessConfig(uint index, ref uint value)
        {
            uint[] output = new uint[1];
            if (!Control(IOCTL_GET_BRIGHTNESS_CONFIG, new uint[] { index }, output))
                return false;
            value = output[0];
            return true;
        }

        public bool SetBrightnessConfig(uint index, uint value)
        {
            return Control(IOCTL_SET_BRIGHTNESS_CONFIG, new uint[] { index, value }, null);
        }

        private bool Control(uint code, uint[] input, uint[] output)
        {
            uint returned;
            return DeviceIoControl(handle, code, input, (uint)(input?.Length ?? 0) * 4,
                output, (uint)(output?.Length ?? 0) * 4, out returned, IntPtr.Zero);
        }
    }
}
