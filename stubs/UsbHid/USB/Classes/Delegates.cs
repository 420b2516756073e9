// Part of the UsbHid stand-in: the event types of UsbHidDevice.
namespace UsbHid.USB.Classes
{
    public delegate void ConnectedDelegate();

    public delegate void DisConnectedDelegate();

    public delegate void DataReceivedDelegate(byte[] report);
}
