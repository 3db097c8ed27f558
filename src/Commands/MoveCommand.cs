namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Move system without capturing
    /// </summary>
    public class MoveCommand : BreezeCommand
    {
        /// <summary>
        /// Speed and Destination are doubles and are always sent, as 0 when unset. MotorId,
        /// Direction and DriveMode are sent as null when unset.
        /// </summary>
        public MoveCommand() : base("Move") {}

        /// <summary>
        /// Device to use (camera-settings.json)
        /// </summary>
        public string MotorId { get; set; }

        /// <summary>
        /// Speed in mm/s
        /// </summary>
        public double Speed { get; set; }
        
        /// <summary>
        /// Target position in mm (absolute measure)
        /// </summary>
        public double Destination { get; set; }

        /// <summary>
        /// Either "Absolute" or "Relative". Defines the meaning of the Destination property.
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// Either "Absolute" (->Destination set to absolute position) or "Relative" (->Destination set to relative to current position),
        /// or "Stop" (-> Destination is ignored)
        /// </summary>
        public string DriveMode { get; set; }
    }
}
