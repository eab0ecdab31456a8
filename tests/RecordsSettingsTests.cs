using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
    public class RecordsSettingsTests
    {
        /// <summary>
        /// "INFOMATION" is the object's name as the game spells it.
        /// </summary>
        static readonly string[] Axes = { "KIDS", "COUPON", "RECIPE", "EATINGOUT", "INFOMATION" };

        static readonly Dictionary<string, string> Development = new Dictionary<string, string> { ["UNITY_DEVELOPMENT_BUILD"] = "1" };

        // The tutorial of main already seen, so main opens on its menu.
        static readonly (string, object) Seen = ("t_Data", new { tutorialPlay = 2 });

        // "score/plays" for each of the five stages, as r_Data holds them.
        static (string, object) Records(string stages)
        {
            // Five "score/plays" pairs, separated by spaces. Fewer pairs throw.
            int[][] s = stages.Split(' ').Select(p => p.Split('/').Select(int.Parse).ToArray()).ToArray();
            return ("r_Data", new
            {
                stage1Score = s[0][0], stage1Play = s[0][1], stage2Score = s[1][0], stage2Play = s[1][1],
                stage3Score = s[2][0], stage3Play = s[2][1], stage4Score = s[3][0], stage4Play = s[3][1],
                stage5Score = s[4][0], stage5Play = s[4][1],
            });
        }

        // Progress on every block Delete_Data clears.
        static string Played()
        {
            // Every block holds something other than its cleared value, so the delete test can see
            // each one reset.
            return Game.SaveWith(Seen, Records("40/5 12/2 0/0 0/0 5/1"),
                ("q_Data", new { getMonster1 = 6, getMonster2 = 2, getMonster3 = 2, getMonster4 = 1, getMonster5 = 1 }),
                ("z_Data", new { FindMonster = 7 }),
                ("c_Data", new { stage1Clear = true, stage2Clear = false, stage3Clear = false, stage4Clear = false, stage5Clear = false }),
                ("e_Data", new { end_flag = true }), ("aic_Data", new { acid = "ABC123" }));
        }

        // Settei, with its tutorial closed.
        static Game ToSettei(Game game)
        {
            // Settei opens its tutorial on every visit, even on a save past main's. Three taps
            // close it.
            return game.Do("tap Settei", "wait 2", "tap tutorial", "tap tutorial", "tap tutorial", "wait 2");
        }

        // The lit marker of each axis, e.g. "point_KIDS (2)".
        static List<string> Markers(List<string> screen)
        {
            // All lit markers of an axis are joined by commas, so a comparison with one Marker
            // also checks that only one is lit.
            return Axes.Select(a => string.Join(",", screen.Where(l => l.StartsWith("Canvas/Mapping/" + a + "/"))
                .Select(l => l.Substring(l.LastIndexOf('/') + 1).Split(':')[0]))).ToList();
        }

        static string Marker(string axis, int n)
        {
            // Two axes use shorter names in their marker objects.
            string point = axis == "EATINGOUT" ? "EAT" : axis == "INFOMATION" ? "INFO" : axis;
            return "point_" + point + " (" + n + ")";
        }

        [Fact]
        public void SeisekiShowsTheRatingsOfTheSavedScores()
        {
            using var game = new Game(Game.SaveWith(Seen, Records("12/2 16/2 0/0 8/1 1/1")));
            game.ToMain().Do("tap Seiseki", "wait 2");
            List<string> screen = game.Show();
            // For example, kids at 12/2 rates 120 / 16 = 7.5, in the 6–7 band, which is marker 2.
            // A stage at 0/0 shows marker 5.
            Assert.Equal(new[] { Marker("KIDS", 2), Marker("COUPON", 0), Marker("RECIPE", 5), Marker("EATINGOUT", 0), Marker("INFOMATION", 5) }, Markers(screen));
            // Each triangle's corners in the order drawn: all wind clockwise, facing the camera.
            Assert.Contains("Canvas/Mapping/Kids_Info_mesh: mesh=(0, 0) (91, -126) (-91, -126)", screen);
            Assert.Contains("Canvas/Mapping/Kids_Eatout_mesh: mesh=(0, 0) (-91, -126) (-5, 1)", screen);
            Assert.Contains("Canvas/Mapping/Info_Coupon_mesh: mesh=(0, 0) (85, 26) (91, -126)", screen);
            Assert.Contains("Canvas/Mapping/Recipe_Eatout_mesh: mesh=(0, 0) (-5, 1) (0, 5)", screen);
            Assert.Contains("Canvas/Mapping/Recipe_Coupon_mesh: mesh=(0, 0) (0, 5) (85, 26)", screen);
        }

        // Ratings score x 10 / (plays x 8) in pairs from 0-1 (marker 5) to 10 (marker 0); a stage
        // with no plays shows marker 5 whatever its score.
        [Theory]
        [InlineData("1/1 2/1 4/1 5/1 15/2", "5 4 3 2 1")]
        [InlineData("0/3 5/2 13/4 6/1 16/2", "5 4 3 2 0")]
        [InlineData("9/0 0/0 13/2 16/2 3/0", "5 5 1 0 5")]
        public void RatingBandsLightTheirMarkers(string stages, string markers)
        {
            using var game = new Game(Game.SaveWith(Seen, Records(stages)));
            game.ToMain().Do("tap Seiseki", "wait 2");
            int[] expected = markers.Split(' ').Select(int.Parse).ToArray();
            Assert.Equal(Axes.Select((a, i) => Marker(a, expected[i])), Markers(game.Show()));
        }

        [Fact]
        public void VolumeSliderSetsTheMixerAndIsSaved()
        {
            using var game = new Game(Game.SaveWith(Seen));
            // On the mixer's scale, 0.5 is −40 and 0.25 is −60.
            ToSettei(game.ToMain()).Do("slide BGMSlider 0.5", "slide SESlider 0.25", "wait 1");
            List<string> screen = game.Show();
            Assert.Contains("mixer BGMVolume=-40", screen);
            Assert.Contains("mixer SEVolume=-60", screen);
            Assert.Equal(0.5, game.Saved()["o_Data"].GetProperty("BGMVolume").GetDouble());
            Assert.Equal(0.25, game.Saved()["o_Data"].GetProperty("SEVolume").GetDouble());
        }

        [Fact]
        public void SavedVolumeIsAppliedAfterARestart()
        {
            using var game = new Game(Game.SaveWith(Seen, ("o_Data", new { BGMVolume = 0.25, SEVolume = 0.75 })));
            game.ToMain();
            List<string> screen = game.Show();
            Assert.Contains("mixer BGMVolume=-60", screen);
            Assert.Contains("mixer SEVolume=-20", screen);
            game.Do("tap Settei", "wait 2");
            Assert.Equal("value=0.25", game.Line("Canvas/BGMSlider"));
            Assert.Equal("value=0.75", game.Line("Canvas/SESlider"));
        }

        [Fact]
        public void SetteiTutorialStepsLeavesAndReplays()
        {
            using var game = new Game(Game.SaveWith(Seen));
            game.ToMain().Do("tap Settei", "wait 2");
            Assert.Equal("image=tutorial_1", game.Line("Canvas/tutorial_layout/tutorial"));
            // Delete stays hidden until the tutorial is closed.
            Assert.Null(game.Line("Canvas/Delete"));
            game.Do("tap tutorial", "wait 1");
            Assert.Equal("image=tutorial_2", game.Line("Canvas/tutorial_layout/tutorial"));
            game.Do("tap tutorial", "wait 1");
            Assert.Equal("image=tutorial_3", game.Line("Canvas/tutorial_layout/tutorial"));
            game.Do("tap tutorial", "wait 2");
            Assert.Null(game.Line("Canvas/tutorial_layout/tutorial"));
            Assert.Null(game.Line("Canvas/tutorial_layout/tutorial_back"));
            // The button replays the tutorial from page 1, with its backing shown again.
            game.Do("tap TutorialButton", "wait 1");
            Assert.Equal("image=tutorial_1", game.Line("Canvas/tutorial_layout/tutorial"));
            Assert.NotNull(game.Line("Canvas/tutorial_layout/tutorial_back"));
        }

        [Fact]
        public void DeleteClearsTheSaveAndMainStartsAnew()
        {
            using var game = new Game(Played(), Development);
            // The Show waits until the game has handled the delete, so the file read next holds
            // its result.
            ToSettei(game.ToMain()).Do("tap Delete", "wait 1").Show();
            var saved = game.Saved();
            Assert.Equal(0, saved["q_Data"].GetProperty("getMonster1").GetInt32());
            Assert.Equal(0, saved["r_Data"].GetProperty("stage1Play").GetInt32());
            Assert.Equal(0u, saved["z_Data"].GetProperty("FindMonster").GetUInt32());
            Assert.False(saved["c_Data"].GetProperty("stage1Clear").GetBoolean());
            Assert.Equal(0, saved["t_Data"].GetProperty("tutorialPlay").GetInt32());
            Assert.False(saved["e_Data"].GetProperty("end_flag").GetBoolean());
            Assert.Equal("", saved["aic_Data"].GetProperty("acid").GetString());
            // Back to main after the delete shows grade 0 and the first-run tutorial again, since
            // tutorialPlay is 0.
            game.Do("tap Back", "wait 2");
            List<string> screen = game.Show();
            Assert.Contains("Canvas/Earth: image=earth_00", screen);
            Assert.Contains("Canvas/tutorial_layout/tutorial: image=tutorial_1", screen);
        }

        // Load_data raises the owned monsters again on each visit to main; after a delete none of
        // them may come back, in main, zukan or seiseki.
        [Fact]
        public void DeleteLeavesNothingBehindInMemory()
        {
            using var game = new Game(Played(), Development);
            // Main is visited twice before the delete, so its load has already raised the owned
            // monsters in memory.
            ToSettei(game.ToMain()).Do("tap Back", "wait 2");
            ToSettei(game).Do("tap Delete", "wait 1", "tap Back", "wait 2").FinishTutorial();
            Assert.Equal("image=mark_new a=0", game.Line("Canvas/Zukan/NewMark"));
            game.Do("tap Zukan", "wait 2");
            // Only boxes whose image is a monster count. All six on the page must show a=0.4.
            List<string> boxes = game.Show().Where(l => l.StartsWith("Canvas/Page/box") && l.Contains(": image=monster_")).ToList();
            Assert.Equal(6, boxes.Count);
            Assert.All(boxes, b => Assert.EndsWith(" a=0.4", b));
            game.Do("tap Back", "wait 2", "tap Seiseki", "wait 2");
            // With every record cleared, every axis lights marker 5, the same as no plays.
            Assert.Equal(Axes.Select(a => Marker(a, 5)), Markers(game.Show()));
        }
    }
}
