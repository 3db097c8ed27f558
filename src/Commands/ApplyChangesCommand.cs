/*
 * Holds the options of an ApplyChanges command. The inherited ToJson sends every public property,
 * and nulls are sent as null. The obsolete Folders string is still serialized next to FoldersList.
 */
using System;
using System.Collections.Generic;

namespace Jallavia.Breeze.Client.Core.Commands
{
    /// <summary>
    /// Apply changes to existing measurements
    /// </summary>
    public class ApplyChangesCommand : BreezeCommand
    {
        /// <summary>
        /// The four Update flags default to true, so every update is requested unless a flag is
        /// cleared.
        /// </summary>
        public bool UpdateMeasurementXmls { get; set; } = true;

        public bool UpdatePredictionFiles { get; set; } = true;

        public bool UpdateThumbnails { get; set; } = true;

        public bool UpdateRootSpectrum { get; set; } = true;

        public ApplyChangesCommand() : base("ApplyChanges") {}

        public string XmlFile { get; set; }

        [Obsolete("Use FoldersList instead")]
        public string Folders { get; set; }

        public List<string> FoldersList { get; set; }

        public List<string> Files { get; set; }

        public bool Reuse { get; set; }

        public string OutputFolder { get; set; }
    }
}
