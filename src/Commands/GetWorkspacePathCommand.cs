namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Gets the current workspace
    /// </summary>
    public class GetWorkspacePathCommand : BreezeCommand
    {
        /// <summary>
        /// Has no fields of its own; only Command and Id are sent.
        /// </summary>
        public GetWorkspacePathCommand() : base("GetWorkspacePath") {}
    }
}
