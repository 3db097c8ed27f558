namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Property is a free string, so a name outside the listed set is not rejected here.
    /// </summary>
    public class GetPropertyCommand : BreezeCommand
    {
        public GetPropertyCommand() : base("GetProperty") {}

        /// <summary>
        /// One of FieldOfView, FrameRate, ReferenceFieldOfView, Temperature,
        /// IntegrationTime, ImageHeight, ImageWidth, FrameRateMax, FrameRateMin, IntegrationTimeMax,
        /// IntegrationTimeMin, FramesNeeded, DynamicModeEnabled, MotorSpeed
        /// </summary>
        public string Property { get; set; }
    }
}
