/*
 * Names the stream time encoding; StreamFormat reads it by name.
 */
namespace Jallavia.Breeze.Client.Core
{
    public enum TimeFormat
    {
        Utc100NanoSeconds = 1,
    }
}
