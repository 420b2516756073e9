using UsbHid.USB.Classes.Messaging;

namespace USB2550HidTest
{
    /// <summary>
    /// A command of the debug console: its name and the message it sends.
    /// </summary>
    public class comandDesc
    {
        public string description;
        public CommandMessage command;

        public comandDesc(string description, CommandMessage command)
        {
            this.description = description;
            this.command = command;
        }
    }
}
