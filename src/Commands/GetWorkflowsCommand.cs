namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Get a copy of the registered workflows in the Backup list workflows.xml
    /// </summary>
    /// <seealso cref="WorkflowSetup"/>
    public class GetWorkflowsCommand : BreezeCommand
    {
        /// <summary>
        /// IncludeTestWorkflows is omitted while null, so the request then carries no preference.
        /// Set it to false to send an explicit no.
        /// </summary>
        public GetWorkflowsCommand() : base("GetWorkflows") {}

        /// <summary>
        /// This property indicates, whether or not the response should include workflows flagged as test-workflows
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IncludeTestWorkflows { get; set; }
    }
}
