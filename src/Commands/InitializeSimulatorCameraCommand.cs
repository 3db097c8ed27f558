using Newtonsoft.Json;

namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Initialize the simulator camera with the given reference files. Used for debugging within
    /// a predeployed environment.
    /// </summary>
    public class InitializeSimulatorCameraCommand : InitializeCameraCommand
    {
        /// <summary>
        /// Instantiate InitializeSimulatorCameraCommand
        /// </summary>
        /// <param name="deviceName">Device to use, should match camera-settings.json</param>
        public InitializeSimulatorCameraCommand(string deviceName = "SimulatorCamera")
        {
            // The base parameterless constructor runs first and sets Command to InitializeCamera.
            // This command keeps that name and only adds simulator fields; the inherited CameraId
            // goes out as 0 unless set.
            DeviceName = deviceName;
            // Both constructors end up here, because the longer one chains to this one, so
            // UseReferences is always true after construction.
            UseReferences = true;
        }

        /// <summary>
        /// Initiator for fully-custom environment setup, can mimic any deployed environment
        /// or be partially manipulated as long as the file paths are correct. 
        /// </summary>
        /// <param name="rawDataFilePath"></param>
        /// <param name="darkReferenceFilePath"></param>
        /// <param name="whiteReferenceFilePath"></param>
        /// <param name="cameraType">Can be one of XimeaXSpectrumKinetic or XimeaXSpectrumHighSpeed</param>
        /// <param name="throwWhenCapturing">Can be one of noon, session or somewhere</param>
        public InitializeSimulatorCameraCommand(
            string rawDataFilePath,
            string darkReferenceFilePath,
            string whiteReferenceFilePath,
            string cameraType,
            string throwWhenCapturing = null
            )
            : this("SimulatorCamera")
        {
            // This body runs after the chained constructor, so DeviceName is already
            // SimulatorCamera and UseReferences is already true.
            RawDataFilePath = rawDataFilePath;
            DarkReferenceFilePath = darkReferenceFilePath;
            WhiteReferenceFilePath = whiteReferenceFilePath;
            CameraType = cameraType;
            // The default null for throwWhenCapturing leaves ThrowWhenCapturing out of the JSON
            // entirely.
            ThrowWhenCapturing = throwWhenCapturing;
        }
        
        /// <summary>
        /// Device to use, should match camera-settings.json
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Full path to the raw data file the simulator should use
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string RawDataFilePath { get; set; }

        /// <summary>
        /// Full path to the dark reference file
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DarkReferenceFilePath { get; set; }

        /// <summary>
        /// Full path to the white reference file
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string WhiteReferenceFilePath { get; set; }

        /// <summary>
        /// Can be one of XimeaXSpectrumKinetic or XimeaXSpectrumHighSpeed
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CameraType { get; set; }

        /// <summary>
        /// Can be one of noon, session or somewhere, or null
        /// </summary>
        /// <remarks>
        /// Defines at what frame to throw and error during the simulation. Can be used to test the different modes of 
        /// Breeze.
        /// <seealso cref="PredictionMode"/>
        /// <see cref="CustomFrameProducer"/>
        /// </remarks>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ThrowWhenCapturing { get; set; }

        /// <summary>
        /// Use the given reference files. Must always be true.
        /// </summary>
        public bool UseReferences { get; set; }

        /// <summary>
        /// Used to print reference files to a directory of choice
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DirectoryPath { get; set; }

        /// <summary>
        /// Mode of frame capture. Can be 3x3 or CenterIriscam
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CameraMode { get; set; }
        
        /// <summary>
        /// InitiationTime has no null handling and is sent as 0 unless set.
        /// </summary>
        public int InitiationTime { get; set; }
    }
}
