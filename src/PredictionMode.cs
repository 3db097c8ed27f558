namespace Jallavia.Breeze.Client.Core
{
    public enum PredictionMode
    {
        /// <summary>
        /// Undefined comes first, so a default or unset value is 0 rather than Normal.
        /// </summary>
        Undefined,
        /// <summary>
        /// Regular prediction
        /// </summary>
        Normal,
        
        /// <summary>
        /// Pixel-level result only, no object processing is used. One binary frame "stream" for each descriptor is extracted from single command.
        /// </summary>
        ObjectToPixelsPipeline,
        
        /// <summary>
        /// Simplified version with no object processing
        /// </summary>
        Rgb
    }
}
