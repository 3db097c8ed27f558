/*
 * Builds the client's file locations under a .Jallavia folder in the user profile: the license key
 * sits in that root, while settings and the runtime log sit in its Breeze subfolder.
 */
using System;
using System.IO;

namespace Jallavia.Breeze.Client.Core;

public static class BreezePaths
{
    /// <summary>
    /// Each path is recomputed on every access, and nothing here creates the folders.
    /// </summary>
    public static string JallaviaPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".Jallavia");
    
    public static string BreezeSettingsFolderPath => Path.Combine(JallaviaPath, "Breeze");

    public static string LogPath => Path.Combine(BreezeSettingsFolderPath, "BreezeRuntime.log");

    public static string LicenseFilePath => Path.Combine(JallaviaPath, "license.key");

    public static string SettingFilePath => Path.Combine(BreezeSettingsFolderPath, "Settings.yaml");
    
    public class NoRootPathException(string message) : Exception(message);
}
