/*
 * Builds the Initialize command with a retry count and a delay between tries. Both values are
 * fixed at construction and serialized from the read-only properties.
 */
namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Initialize the runtime. Call to prepare the runtime for use.
    /// </summary>
    public class InitializeCommand : BreezeCommand
    {
        /// <summary>
        /// The defaults give 10 tries, 10 seconds apart. Neither value is checked, so zero or
        /// negative values are sent unchanged.
        /// </summary>
        public InitializeCommand(int tries = 10, int timeBetweenTrialSec = 10) : base("Initialize")
        {
            Tries = tries;
            TimeBetweenTrialSec = timeBetweenTrialSec;
        }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Tries { get; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TimeBetweenTrialSec { get; }

    }
}
