/*
 * Holds one captured raw frame: its number, time, metadata and pixel bytes.
 */
using System;

namespace Jallavia.Breeze.Client.Core
{
    public class RawLine
    {
        /// <summary>
        /// The arrays are stored by reference, not copied.
        /// </summary>
        public RawLine(long frameNumber, DateTimeOffset time, byte[] metaData, byte[] data)
        {
            FrameNumber = frameNumber;
            Time = time;
            MetaData = metaData;
            Data = data;
        }

        public long FrameNumber { get; }

        public DateTimeOffset Time { get; }

        public byte[] MetaData { get; }

        public byte[] Data { get; }
    }
}
