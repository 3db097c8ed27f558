namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Scan into breeze
    /// </summary>
    public class ScanCommand : BreezeCommand
    {
        /// <summary>
        /// Defaults to true and is always sent. StartPredictCommand differs: there the same field
        /// is nullable and omitted while unset.
        /// </summary>
        public bool IncludeObjectShape { get; set; } = true;

        /// <summary>
        /// StartLocation defaults to 0, which has the special meaning described below. So leaving
        /// it unset means the scan starts at the logical camera position.
        /// </summary>
        public ScanCommand() : base("Scan") { }

        /// <summary>
        /// The motor id to use (consult camera-hardware.json for possible values. The motor must be 
        /// initialized before) 
        /// </summary>
        public string MotorId { get; set; }

        /// <summary>
        /// The start position of the move. If this is 0, the move is expected to start at the logical camera position, 
        /// otherwise the move is expected to start from the provided coordinates
        /// (but an initial move will be attempted - this will fail if the logical position is not valid, or if an invalid start position is specified).
        /// </summary>
        public double StartLocation { get; set; }

        /// <summary>
        /// X in mm
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// Speed in mm/s
        /// </summary>
        public double Speed { get; set; }
        
        /// <summary>
        /// Speed in mm/s. If this and MovementAcceleration is nonzero, the scan
        /// will accelerate during startup and brake towards the end.
        /// </summary>
        public double MovementSpeed { get; set; }

        /// <summary>
        /// Acceleration in mm/s^2.
        /// </summary>
        public double MaxSpeed { get; set; }

        /// <summary>
        /// Number of lines.
        /// </summary>
        public string FrameCounts { get; set; }
    }
}
