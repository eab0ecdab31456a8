// The activation code (ActivateManager) against the backend stand-in (stubs/Backend), which each
// test starts on a free port and stops; the game reaches it through http_proxy.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class ActivationTests
    {
        /// <summary>
        /// No proxy, so the tests reach the backend directly even when http_proxy is set in the
        /// environment.
        /// </summary>
        static readonly HttpClient http = new HttpClient(new HttpClientHandler { UseProxy = false });

        static int FreePort()
        {
            // Port 0 lets the system pick an unused port. It is released at once, so the backend
            // can bind it, or a request to it is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        sealed class Backend : IDisposable
        {
            readonly Process process;
            public readonly string Address = "http://127.0.0.1:" + FreePort();

            public Backend()
            {
                string dll = Path.Combine(AppContext.BaseDirectory, "Backend.dll");
                process = Process.Start(new ProcessStartInfo("dotnet", dll + " " + new Uri(Address).Port)
                {
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                });
                // Waits for the backend's first output line, so no request is sent before it
                // listens.
                process.StandardOutput.ReadLine();  // listening
            }

            public string Get(string path) { return http.GetStringAsync(Address + path).Result; }

            // Its list of codes, and the requests it logged before this one.
            public (string[] lines, List<string> served) Listing()
            {
                // Trimming the final newline keeps Split from adding an empty last entry.
                string[] lines = Get("/api4/activateiddata.txt").TrimEnd('\n').Split('\n');
                var served = new List<string>();
                string line;
                while (!(line = process.StandardOutput.ReadLine()).Contains("activateiddata.txt")) served.Add(line);
                return (lines, served);
            }

            public void Dispose()
            {
                process.Kill();
                process.WaitForExit();
                process.Dispose();
            }
        }

        static string SaveWithoutTutorial() { return Game.SaveWith(("t_Data", new { tutorialPlay = 2 })); }

        static string SavedCode(Game game) { return game.Saved()["aic_Data"].GetProperty("acid").GetString(); }

        [Fact]
        public void SetteiFetchesTheCodeSavesItAndShowsItAgainAfterARestart()
        {
            using var backend = new Backend();
            string save = SaveWithoutTutorial();
            var settings = new Dictionary<string, string> { ["http_proxy"] = backend.Address, ["UNITY_DEVICE_ID"] = "phone-1" };
            string code;
            using (var game = new Game(save, settings))
            {
                game.ToMain().Do("tap Settei", "wait 1");
                string shown = game.Line("Canvas/ActivateCode");
                var (lines, served) = backend.Listing();
                // In a listing line, field 1 is the code and field 2 the device id.
                string[] given = lines[0].Split(' ');
                Assert.Equal("phone-1", given[2]);
                code = given[1];
                Assert.Equal("text=\"" + code + "\"", shown);
                Assert.Equal(code, SavedCode(game));
                Assert.Equal(new[] { "GET /api4/activatecode.php?code=0&udid=phone-1 -> 200" }, served);
            }
            // The same save is used again, so the code must come from it, and the backend must get
            // no request.
            using (var game = new Game(save, settings))
            {
                game.ToMain().Do("tap Settei", "wait 1");
                Assert.Equal("text=\"" + code + "\"", game.Line("Canvas/ActivateCode"));
                Assert.Empty(backend.Listing().served);
            }
        }

        [Fact]
        public void SetteiWithTheBackendDownLogsTheErrorAndSavesNothing()
        {
            // Nothing listens on a freshly freed port, so the game's request is refused.
            var settings = new Dictionary<string, string> { ["http_proxy"] = "http://127.0.0.1:" + FreePort() };
            using var game = new Game(SaveWithoutTutorial(), settings);
            game.ToMain().Do("tap Settei", "wait 1");
            Assert.Equal("text=\"\"", game.Line("Canvas/ActivateCode"));
            Assert.Contains(game.Printed, l => l.StartsWith("log: Connection refused"));
            Assert.False(game.Saved().ContainsKey("aic_Data"));
        }

        // Nothing in the game starts Avtivate_Text_Request, so the test calls it on the stand-in engine.
        [Fact]
        public void TextRequestTakesAFreeCodeShowsItSavesItAndTellsTheServer()
        {
            using var backend = new Backend();
            backend.Get("/api4/activatecode.php?code=0&udid=other-phone");  // code 1 is taken
            string save = Game.NewSaveFile();
            Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", save);
            HttpClient.DefaultProxy = new WebProxy(backend.Address);
            var go = new GameObject("ActivateCode");
            ActivateManager manager = go.AddComponent<ActivateManager>();
            manager.activateCodeText = go.AddComponent<Text>();
            manager.enabled = false;  // its Start would fetch a code by the other request
            manager.StartCoroutine(manager.Avtivate_Text_Request());
            // Runs frames so the coroutine can send its request and resume.
            for (int i = 0; i < 3; i++) Host.Frame();

            string[] taken = backend.Listing().lines[1].Split(' ');
            Assert.Equal(SystemInfo.deviceUniqueIdentifier, taken[2]);
            Assert.Equal(taken[1], manager.activateCodeText.text);
            var saved = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(save));
            Assert.Equal("{\"acid\":\"2\"}", saved["aic_Data"]);  // this request keeps the code's id
        }
    }
}
