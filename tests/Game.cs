// Runs the start (example/) as its own process, as a player would: a fresh game with its own save
// file, commands written to it, and what `show` prints read back.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Tests
{
    sealed class Game : IDisposable
    {
        readonly Process process;

        // Lines the game printed besides `show`: log:, open:, error:, quit.
        public readonly List<string> Printed = new List<string>();

        public string SaveFile { get; }

        public Game(string saveFile = null, Dictionary<string, string> settings = null)
        {
            SaveFile = saveFile ?? NewSaveFile();
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            start.Environment["UNITY_PLAYERPREFS"] = SaveFile;
            foreach (var s in settings ?? new Dictionary<string, string>()) start.Environment[s.Key] = s.Value;
            process = Process.Start(start);
        }

        public static string NewSaveFile()
        {
            return Path.Combine(Path.GetTempPath(), "quiz-test-" + Guid.NewGuid().ToString("N") + ".json");
        }

        // A save file holding these blocks, as SaveData stores them.
        public static string SaveWith(params (string key, object block)[] blocks)
        {
            string file = NewSaveFile();
            File.WriteAllText(file, JsonSerializer.Serialize(blocks.ToDictionary(b => b.key, b => JsonSerializer.Serialize(b.block))));
            return file;
        }

        public Dictionary<string, JsonElement> Saved()
        {
            var blocks = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(SaveFile));
            return blocks.ToDictionary(b => b.Key, b => JsonDocument.Parse(b.Value).RootElement);
        }

        public Game Do(params string[] commands)
        {
            foreach (string c in commands) process.StandardInput.WriteLine(c);
            return this;
        }

        // From Splash through Title and OP to main, by taps.
        public Game ToMain()
        {
            return Do("tap", "wait 1", "tap", "wait 5", "tap", "wait 1", "tap Skip", "wait 1");
        }

        // The three pages of the first-run tutorial on main.
        public Game FinishTutorial()
        {
            return Do("tap tutorial", "wait 1", "tap tutorial", "wait 1", "tap tutorial", "wait 2");
        }

        // The screen: the scene's name, then one line per active object.
        public List<string> Show()
        {
            Do("show");
            var lines = new List<string>();
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && line != "")
            {
                if (lines.Count == 0 && !line.StartsWith("scene ")) Printed.Add(line);
                else lines.Add(line);
            }
            return lines;
        }

        // What the object at this path shows, or null when it is not on screen.
        public string Line(string path)
        {
            string line = Show().FirstOrDefault(l => l == path || l.StartsWith(path + ": "));
            return line == null ? null : line.Length > path.Length ? line.Substring(path.Length + 2) : "";
        }

        public string Scene() { return Show()[0].Substring("scene ".Length); }

        // Ends the game and gathers what it printed after the last `show`.
        public List<string> End()
        {
            process.StandardInput.Close();
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null) Printed.Add(line);
            process.WaitForExit();
            return Printed;
        }

        public void Dispose()
        {
            if (!process.HasExited) End();
            process.Dispose();
        }
    }
}
