using Newtonsoft.Json;

namespace Jallavia.Breeze.Client.Core
{
    /// <summary>
    /// RuntimeEvents are messages from the runtime to the client
    /// </summary>
    public class RuntimeEvent
    {
        public const string ErrorEventName = "Error";

        public RuntimeEvent()
        {
        }

        /// <summary>
        /// Used when a command result should be sent to the client
        /// </summary>
        /// <param name="commandResult">Object containing all information</param>
        /// <param name="commandName">Preferably boundMethod.MethodName.Method.Name </param>
        public RuntimeEvent(CommandResult commandResult, string commandName)
        {
            // Event is set only on failure, for example "Command Scan failed". A successful result
            // leaves Event null. A null commandResult throws.
            if (!commandResult.Success)
            {
                Event = "Command " + commandName + " failed";
            }

            Error = commandResult.Error;
            Message = commandResult.Message;
            Code = commandResult.Code;
            StackTrace = commandResult.StackTrace;
        }

        /// <summary>
        /// Event name the client can listen to
        /// </summary>
        public string Event { get; set; }

        /// <summary>
        /// Error text if applicable, null otherwise
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// Informative text
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Error code, if applicable
        /// </summary>
        public int? Code { get; set; }

        /// <summary>
        /// Stack trace for exceptions, null if not applicable
        /// </summary>
        public string StackTrace { get; set; }
                
        /// <summary>
        /// Deserialize json
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static RuntimeEvent FromJson(string json) => JsonConvert.DeserializeObject<RuntimeEvent>(json);

        /// <summary>
        /// For an event named Error, the Error text replaces the name. For example, Code 3 and
        /// Message "m" give "&lt;error text&gt; (3): m".
        /// </summary>
        public override string ToString() =>
            (Event == ErrorEventName ? Error : Event)
            + (Code.HasValue ? $" ({Code})" : "")
            + (!string.IsNullOrEmpty(Message) ? ": " + Message : "")
            + (StackTrace != null ? ": " + StackTrace : "");
    }
}
