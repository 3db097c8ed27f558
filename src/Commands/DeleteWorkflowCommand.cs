namespace Jallavia.Breeze.Client.Core.Commands
{
    public class DeleteWorkflowCommand : BreezeCommand
    {
        /// <summary>
        /// WorkflowId is the id, not the workflow name. It is sent as null when unset, since no
        /// null handling is set on it.
        /// </summary>
        public DeleteWorkflowCommand() : base("DeleteWorkflow") {}

        /// <summary>
        /// Id of the workflow to delete or remove from the backup list of workflows.
        /// </summary>
        /// <remarks>
        /// Can be found using <see cref="GetWorkflowsCommand"/> and looking up the name of the
        /// desired workflow. 
        /// </remarks>
        /// <seealso cref="WorkflowSetup"/>
        public string WorkflowId { get; set; }
    }
}
