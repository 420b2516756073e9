// Stand-in for the USB HID controller device (vendor id 5824, product id 1158): listens on
// loopback at USBHID_PORT (default 5824) for the UsbHid stand-in and takes device events, one a
// line, on its standard input: motion, extmotion, alarm on, alarm off, ir TYPE BITS HEX.
using System;
using System.Threading;

namespace Device
{
    static class Program
    {
        static void Main()
        {
            string port = Environment.GetEnvironmentVariable("USBHID_PORT");
            ControllerDevice device = new ControllerDevice(string.IsNullOrEmpty(port) ? 5824 : int.Parse(port));
            device.Start();
            Console.WriteLine("Device stand-in listening; type motion, extmotion, alarm on, alarm off or ir TYPE BITS HEX.");
            string line;
            while ((line = Console.ReadLine()) != null)
                device.Event(line);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
