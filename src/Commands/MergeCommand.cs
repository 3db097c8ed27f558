using System.Collections.Generic;

namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Merge one or more Breeze measurements into an output file, following the specifications in
    /// the supplied xml file.
    /// </summary>
    public class MergeCommand : BreezeCommand
    {
        /// <summary>
        /// Every field is sent as null when unset, and Folders goes out as a JSON array of paths.
        /// Type is a free string; only PixelLevel and ObjectLevel are listed for it.
        /// </summary>
        public MergeCommand() : base("Merge") {}

        /// <summary>
        /// Full path to the xml file that will be used to merge the measurements
        /// </summary>
        public string XmlFile { get; set; }

        /// <summary>
        /// Full paths to binary input files or directories containing Breeze measurements that
        /// should be included in the merge.
        /// </summary>
        public List<string> Folders { get; set; }

        /// <summary>
        /// Type of object to use as output
        /// </summary>
        public string File { get; set; }

        /// <summary>
        /// One of: PixelLevel, ObjectLevel
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The full path that the merged file will be saved to.
        /// </summary>
        public string OutputFile { get; set; }
    }
}
