// Every text key that the game's code names (LanguageManager.Instance.GetTextValue("key"), Hud's LM("key")) stands in
// the English, Serbian and Croatian language files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Gathers every text key that a literal GetTextValue("…") or LM("…") call names in the .cs
    /// files directly inside src, then checks that the en, sr and hr files each define it. The
    /// repository root comes from the build output folder, or else from this source file's path.
    /// Every missing key is collected first, so one failure lists them all.
    /// </summary>
    public class LanguageTests
    {
        [Fact]
        public void EveryKeyTheCodeNamesStandsInAllThreeLanguageFiles()
        {
            string root = RepoRoot(AppContext.BaseDirectory) ?? RepoRoot(ThisFile());
            SortedSet<string> keys = new SortedSet<string>();
            // \b keeps names merely ending in LM from matching; keys built from variables or
            // concatenation go uncounted.
            Regex call = new Regex("(?:GetTextValue|\\bLM)\\(\\s*\"([^\"]+)\"\\s*\\)");
            foreach (string file in Directory.GetFiles(Path.Combine(root, "src"), "*.cs"))
                foreach (Match m in call.Matches(File.ReadAllText(file)))
                    keys.Add(m.Groups[1].Value);
            // A wrong root would find no keys and pass without this floor.
            Assert.True(keys.Count > 100, "few keys found: " + keys.Count);

            List<string> missing = new List<string>();
            foreach (string language in new[] { "en", "sr", "hr" })
            {
                HashSet<string> defined = new HashSet<string>();
                foreach (string line in File.ReadAllLines(Path.Combine(root, "src", "Resources", "Languages", language + ".txt")))
                    if (!line.StartsWith("#") && line.IndexOf('=') > 0)
                        defined.Add(line.Substring(0, line.IndexOf('=')).Trim());
                foreach (string key in keys)
                    if (!defined.Contains(key))
                        missing.Add(language + ": " + key);
            }
            Assert.True(missing.Count == 0, "missing keys:\n" + string.Join("\n", missing));
        }

        // The folder holding Game.slnx above a path (the build output may lie outside the repo: then this source file's).
        static string RepoRoot(string path)
        {
            // Trimming the separator lets GetDirectoryName climb; above the filesystem root it
            // returns null, ending the search.
            while (path != null && !File.Exists(Path.Combine(path, "Game.slnx")))
                path = Path.GetDirectoryName(path.TrimEnd(Path.DirectorySeparatorChar));
            return path;
        }

        static string ThisFile([CallerFilePath] string path = null)
        {
            return path;
        }
    }
}
