/*
 * Unlike the other commands, the caller supplies the command name.
 */
namespace Jallavia.Breeze.Client.Core.Commands
{
    public class GetTrainMethods : BreezeCommand
    {
        public GetTrainMethods(string name) : base(name) { }

        public string Type { get; set; }
    }
}
