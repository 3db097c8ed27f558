namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Load a workflow into the runtime
    /// </summary>
    public class LoadWorkflowCommand : BreezeCommand
    {
        /// <summary>
        /// If true, workflow will store recorded data to file once.
        /// </summary>
        public bool SaveData { get; set; } = true;

        /// <summary>
        /// Login for the user. None is specified, user will be kept secret.
        /// </summary>
        public string User { get; set; } = "";

        /// <summary>
        /// SaveData defaults to true and User to an empty string, so both are always sent.
        /// FieldOfView, UseReferences, GroupFolder, MeasurementName, FilePath, ReferenceType and
        /// FrameCounts have no null handling, so unset ones go out as null. Only WorkflowId is
        /// omitted when null, and setting it makes the runtime discard the non-workflow options, as
        /// described below. Crop and ForceMeasurementEnd are always sent, as false when unset.
        /// </summary>
        public LoadWorkflowCommand() : base("LoadWorkflow") {}

        /// <summary>
        /// Id of the workflow to load. Can be found by
        /// sending a <see cref="GetWorkflowsCommand"/>.
        /// </summary>
        /// <remarks>
        /// When this parameter is set, all other options not specific to individual workflows
        /// are discarded.
        /// </remarks>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string WorkflowId { get; set; }

        /// <summary>
        /// Id of the camera to use. Ignored until multi-camera support is fully available in the runtime.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CameraId { get; set; }

        /// <summary>
        /// FieldOfView. Defaults to width of Camera sensor.
        /// </summary>
        public float? FieldOfView { get; set; }

        /// <summary>
        /// Directory to which Measurements should be saved.
        /// </summary>
        public string GroupFolder { get; set; }

        /// <summary>
        /// Name of the Measurement
        /// </summary>
        public string MeasurementName { get; set; }

        /// <summary>
        /// Whether on not the captured region should be cropped to an area around the
        /// found sample, free in the y direction.
        /// </summary>
        public bool Crop { get; set; }

        /// <summary>
        /// If provided, Breeze will likely save a xml-file containing measurements, regardless of
        /// user, sample size and save settings.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Whether or not to turn on automatic referencing when entering predict state. Will block for the
        /// given time period (see BreezeSettings.xml) to make sure that the references are up-to-date. Will
        /// also only trigger if they are outdated (see RefreshTimeSec in BreezeSettings.xml). 
        /// Setting this to true has the same effect as triggering a TakeDarkReferenceCommand if the time has elapsed
        /// since the last dark reference and a TakeWhiteReferenceCommand if time has elapsed since the last white reference,
        /// but guarantees that the references will constantly be up-to-date when in predict mode.
        /// </summary>
        public bool? UseReferences { get; set; }

        /// <summary>
        /// If UseReference is set to True, should the TakeDarkReference command or the TakeWhiteReference command be used?
        /// </summary>
        public string ReferenceType { get; set; }

        /// <summary>
        /// Specific width and height to use when capturing lines.
        /// </summary>
        public string FrameCounts { get; set; }

        /// <summary>
        /// Some workflows can be changed until they are saved the first time
        /// </summary>
        public bool ForceMeasurementEnd { get; set; }
    }
}
