using Newtonsoft.Json;

namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Base class for commands sent to BreezeRuntime
    /// </summary>
    public abstract class BreezeCommand
    {
        /// <summary>
        /// Create a command
        /// </summary>
        /// <param name="name"></param>
        protected BreezeCommand(string name)
        {
            // Command is the name the runtime dispatches on. Its Order of -3 and Id's -2 put both
            // ahead of properties that have no explicit order.
            Command = name;
        }

        /// <summary>
        /// Command name. This is key to Breeze, and should always be specified
        /// </summary>
        [JsonProperty(Order = -3)]
        public string Command { get; set; }

        /// <summary>
        /// Command Id. The runtime allows one command to be on the wire at any given time, so this is
        /// only necessary when executing multiple consecutive commands of the same type. 
        /// </summary>
        /// <remarks>
        /// The Id does not need registration, any arbitrary string value will do.
        /// </remarks>
        [JsonProperty(Order = -2)]
        public string Id { get; set; }


        /// <summary>
        /// The string that gets sent to Breeze, represented as json.
        /// </summary>
        /// <param name="indented">Newlines for readability or not</param>
        /// <returns></returns>
        public virtual string ToJson(bool indented = false) =>
            JsonConvert.SerializeObject(this, indented ? Formatting.Indented : Formatting.None);
    }
}
