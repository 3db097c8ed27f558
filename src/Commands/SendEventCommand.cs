/*
 * Builds a SendEvent message. Name and Message are serialized ahead of Command and Id.
 */
using Newtonsoft.Json;

namespace Jallavia.Breeze.Client.Core.Commands
{
    public class SendEventCommand : BreezeCommand
    {
        public SendEventCommand(string name, string message = null) : base("SendEvent")
        {
            Name = name;
            Message = message;
        }

        /// <summary>
        /// Order -5 and -4 sort before the base Command (-3) and Id (-2). Example:
        /// {"Name":"Done","Command":"SendEvent","Id":null}.
        /// </summary>
        [JsonProperty(Order = -5)]
        public string Name { get; set; }

        /// <summary>
        /// A null Message is left out of the JSON entirely.
        /// </summary>
        [JsonProperty(Order = -4, NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }
    }
}
