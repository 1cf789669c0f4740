// Stand-in for the device part of the libusbK binding (libusbK.dll, Windows-only): the device
// list (LstK, KLST_DEVINFO_HANDLE), the device handle (UsbK) with its interface and pipe queries,
// and the descriptor structs. The devices are the ones plugged into UsbKEmulator.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvorio.Comm.SerialPort
{
    public enum KLST_FLAG
    {
        NONE = 0
    }

    public struct KLST_DEV_COMMON_INFO
    {
        public string InstanceID;
    }

    /// <summary>
    /// The list entry of one device. Pointer names the emulated device it was listed from.
    /// </summary>
    public struct KLST_DEVINFO_HANDLE
    {
        private readonly IntPtr mHandlePtr;
        public IntPtr Pointer { get { return mHandlePtr; } }

        public KLST_DEV_COMMON_INFO Common { get { return Device.Common; } }
        public int DeviceAddress { get { return Device.Address; } }
        public string DeviceDesc { get { return Device.Description; } }

        internal UsbKEmulator.Device Device { get { return UsbKEmulator.Find(mHandlePtr); } }

        public KLST_DEVINFO_HANDLE(IntPtr Handle)
        {
            mHandlePtr = Handle;
        }
    }

    /// <summary>
    /// Device list: a snapshot of the devices plugged when it is made.
    /// </summary>
    public class LstK
    {
        readonly Queue<KLST_DEVINFO_HANDLE> items;

        public LstK(KLST_FLAG Flags)
        {
            items = new Queue<KLST_DEVINFO_HANDLE>(UsbKEmulator.Snapshot().Select(d => new KLST_DEVINFO_HANDLE(d.Handle)));
        }

        public bool MoveNext(out KLST_DEVINFO_HANDLE DeviceInfo)
        {
            if (items.Count == 0)
            {
                DeviceInfo = default(KLST_DEVINFO_HANDLE);
                return false;
            }
            DeviceInfo = items.Dequeue();
            return true;
        }

        public bool Free()
        {
            items.Clear();
            return true;
        }
    }

    public struct USB_INTERFACE_DESCRIPTOR
    {
        public byte bNumEndpoints;
    }

    public struct WINUSB_PIPE_INFORMATION
    {
        public byte PipeId;
    }

    /// <summary>
    /// An open device. Fails to open a device that is no longer plugged.
    /// </summary>
    public class UsbK
    {
        internal readonly UsbKEmulator.Device Device;
        readonly IntPtr handle;
        bool freed;

        public UsbK(KLST_DEVINFO_HANDLE DevInfo)
        {
            Device = DevInfo.Device;
            if (Device == null)
                throw new Exception("libusbK: device not connected");
            handle = UsbKEmulator.NewHandle();
        }

        /// <summary>
        /// The descriptor of the interface at alternate setting AltSettingIndex; false when the
        /// device has no such setting.
        /// </summary>
        public bool QueryInterfaceSettings(byte AltSettingIndex, out USB_INTERFACE_DESCRIPTOR UsbAltInterfaceDescriptor)
        {
            UsbAltInterfaceDescriptor = default(USB_INTERFACE_DESCRIPTOR);
            if (freed || AltSettingIndex != 0) return false;
            UsbAltInterfaceDescriptor.bNumEndpoints = (byte)Device.PipeIds.Length;
            return true;
        }

        /// <summary>
        /// The PipeIndex-th endpoint of the alternate setting; false past the last one.
        /// </summary>
        public bool QueryPipe(byte AltSettingNumber, byte PipeIndex, out WINUSB_PIPE_INFORMATION PipeInformation)
        {
            PipeInformation = default(WINUSB_PIPE_INFORMATION);
            if (freed || AltSettingNumber != 0 || PipeIndex >= Device.PipeIds.Length) return false;
            PipeInformation.PipeId = Device.PipeIds[PipeIndex];
            return true;
        }

        public bool Free()
        {
            if (!freed)
            {
                freed = true;
                AllKFunctions.Release(handle);
            }
            return true;
        }
    }
}
