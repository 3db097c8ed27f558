  /*
   * Sends a bare DisconnectCamera command that carries only the inherited Command and Id.
   */
  namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Disconnect current camera
    /// </summary>
    public class DisconnectCameraCommand : BreezeCommand
    {
        public DisconnectCameraCommand() : base("DisconnectCamera") {
          
        }
    }
}
