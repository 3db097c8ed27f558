namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// RequestedPort is an int, so it is always serialized, as 0 when left unset.
    /// </summary>
    public class InitializeMotorCommand : BreezeCommand
    {
        /// <summary>
        /// Instantiate command to initialize motor
        /// </summary>
        /// <param name="deviceName">Device to use, should match camera-settings.json</param>
        public InitializeMotorCommand(string deviceName) : base("InitializeMotor")
        {
            // DeviceName is serialized even when null.
            DeviceName = deviceName;
        }

        /// <summary>
        /// Device to use, should match camera-settings.json
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// If running a Zaber motor, this is the device com port
        /// </summary>
        public int RequestedPort { get; set; }
    }
}
