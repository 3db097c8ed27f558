namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Requests information about the current state of the runtime
    /// </summary>
    public class GetStatusCommand : BreezeCommand
    {
        /// <summary>
        /// Has no fields of its own; only Command and Id are sent.
        /// </summary>
        public GetStatusCommand() : base("GetStatus") {}
    }

    /// <summary>
    /// Object for holding information about the current state of the runtime.
    /// </summary>
    public class Status
    {
        /// <summary>
        /// The runtime states
        /// </summary>
        public enum RuntimeState
        {
            /// <summary>
            /// The explicit numbers keep each state's numeric value fixed even if the members are
            /// reordered.
            /// </summary>
            Idle = 0,
            Predicting = 1,
            CapturingMultipleFrames = 2,
            CapturingRawPixelLines = 3,
            Initializing = 4,
            Stopping = 5
        }

        /// <summary>
        /// A numeric state with no matching member still deserializes, as an unnamed value. An
        /// unknown state name makes FromJson throw. SystemTime counts 100 ns ticks, so one second
        /// is 10,000,000.
        /// </summary>
        public RuntimeState State { get; set; }

        /// <summary>
        /// Workflow id. Used to get list of objectformat and streamformat
        /// </summary>
        /// <remarks>Not to be confused with workflow name.</remarks>
        /// <see cref="Workflow"/>
        public string WorkflowId { get; set; }

        /// <summary>
        /// Can be one of XimeaXSpectrumKinetic, XimeaXSpectrumHighSpeed, Example
        /// </summary>
        public string CameraType { get; set; }

        /// <summary>
        /// Gets the current frame rate in Hz
        /// </summary>
        public float FrameRate { get; set; }

        /// <summary>
        /// Gets the current integration time in ms
        /// </summary>
        public float IntegrationTime { get; set; }

        /// <summary>
        /// Gets the current sensor temperature in Celsius
        /// </summary>
        public float Temperature { get; set; }

        /// <summary>
        /// Gets the developer current valid time in seconds for dark referencing
        /// </summary>
        public float DarkReferenceValidTime { get; set; }

        /// <summary>
        /// Gets the developer current valid time in seconds for white referencing
        /// </summary>
        public float WhiteReferenceValidTime { get; set; }

        /// <summary>
        /// Gets the license expiration date formatted as yyyy-MM-dd
        /// </summary>
        public string LicenseExpiryDate { get; set; }
        
        /// <summary>
        /// Gets the UTC 100ns since 0000-01-01 (ticks, includes leap days), used for communication with runtime
        /// </summary>
        public ulong SystemTime { get; set; }

        /// <summary>
        /// Gets the machine time as formatted text string
        /// </summary>
        public string SystemTimeFormat { get; set; }

        /// <summary>
        /// Interpret a json message to a status object
        /// </summary>
        public static Status FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<Status>(json);
    }
}
