/*
 * A named metric carrying a read command and, when the three-argument constructor is used, a
 * separate write command; otherwise WriteCommand stays null. Both are fixed once built.
 */
namespace JALVATRA.RadioTools.Devices.v2
{
    public class SerialMetric : DeviceMetric
    {
        public SerialMetric(string name, string command) : base(name)
        { 
            Command = command;
        }

        public SerialMetric(string name, string command, string writeCommand) : this(name, command)
        {
            WriteCommand = writeCommand;
        }

        private string Command_;
        public string Command
        {
            get { return Command_; }
            private set { Command_ = value; }
        }

        private string WriteCommand_;
        public string WriteCommand
        {
            get { return WriteCommand_; }
            private set { WriteCommand_ = value; }
        }
    }
}
