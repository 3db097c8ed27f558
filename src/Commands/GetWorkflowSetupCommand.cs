namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Gets the active state workflow setup being currently in usage by the runtime.
    /// </summary>
    /// <seealso cref="LoadWorkflowCommand"/>
    /// <seealso cref="WorkflowSetup"/>
    public class GetWorkflowSetupCommand : BreezeCommand
    {
        /// <summary>
        /// Has no fields of its own; only Command and Id are sent.
        /// </summary>
        public GetWorkflowSetupCommand() : base("GetWorkflowSetup") {}
    }
}
