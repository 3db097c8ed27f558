/*
 * Requests one camera property by name; Property is sent as given.
 */
namespace Jallavia.Breeze.Client.Core.Commands
{
    public class GetCameraPropertyCommand : BreezeCommand
    {
        public GetCameraPropertyCommand() : base("GetCameraProperty") {}

        public string Property { get; set; }
    }
}
