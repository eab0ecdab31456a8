using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
    public class MainScreenTests
    {
        // A save past the tutorial, with these monster counts per star and these monsters seen
        // in the zukan (bit N-1 for monster N).
        static string Save(int kids, int coupon, int recipe, int eatingOut, int information, uint seen = 0)
        {
            return Game.SaveWith(("t_Data", new { tutorialPlay = 2 }),
                ("q_Data", new { getMonster1 = kids, getMonster2 = coupon, getMonster3 = recipe, getMonster4 = eatingOut, getMonster5 = information }),
                ("z_Data", new { FindMonster = seen }));
        }

        // Every saved block is read when main opens.
        [Fact]
        public void MainReadsTheSavedProgress()
        {
            string save = Game.SaveWith(("t_Data", new { tutorialPlay = 2 }),
                ("q_Data", new { getMonster1 = 6, getMonster2 = 2, getMonster3 = 0, getMonster4 = 0, getMonster5 = 1 }),
                ("r_Data", new { stage1Score = 16, stage1Play = 2 }),
                ("o_Data", new { BGMVolume = 0.5f, SEVolume = 0.25f }));
            using var game = new Game(save).ToMain();
            List<string> screen = game.Show();
            Assert.Contains("Canvas/Earth: image=earth_03", screen);
            Assert.Contains("Canvas/Zukan/NewMark: image=mark_new", screen);
            Assert.Contains("BGM/BGM_manager: plays=bgm_home", screen);
            Assert.Contains("mixer BGMVolume=-40", screen);
            Assert.Contains("mixer SEVolume=-60", screen);
            Assert.DoesNotContain(screen, l => l.StartsWith("Canvas/tutorial_layout/"));
            // A release build: the debug button hides itself.
            Assert.DoesNotContain(screen, l => l.StartsWith("Canvas/DebugGetMonster"));
            game.Do("tap Seiseki", "wait 1");
            Assert.Equal("image=point", game.Line("Canvas/Mapping/KIDS/point_KIDS (0)"));
        }

        // Three pages on a new save, then saved as finished and the home music.
        [Fact]
        public void TutorialTurnsThreePagesThenHomeMusic()
        {
            using var game = new Game().ToMain();
            Assert.Equal("image=tutorial_1", game.Line("Canvas/tutorial_layout/tutorial"));
            Assert.Equal("plays=bgm_opening", game.Line("BGM/BGM_manager"));
            game.Do("tap tutorial", "wait 1");
            Assert.Equal("image=tutorial_2", game.Line("Canvas/tutorial_layout/tutorial"));
            game.Do("tap tutorial", "wait 1");
            Assert.Equal("image=tutorial_3", game.Line("Canvas/tutorial_layout/tutorial"));
            game.Do("tap tutorial", "wait 2");
            List<string> screen = game.Show();
            Assert.DoesNotContain(screen, l => l.StartsWith("Canvas/tutorial_layout/tutorial"));
            Assert.Contains("BGM/BGM_manager: plays=bgm_home", screen);
            Assert.Equal(2, game.Saved()["t_Data"].GetProperty("tutorialPlay").GetInt32());
        }

        // The save the finished tutorial wrote keeps it away after a restart, with home music.
        [Fact]
        public void FinishedTutorialDoesNotShowAgain()
        {
            string save;
            using (var first = new Game().ToMain().FinishTutorial()) save = first.SaveFile;
            using var game = new Game(save).ToMain();
            List<string> screen = game.Show();
            Assert.DoesNotContain(screen, l => l.StartsWith("Canvas/tutorial_layout/"));
            Assert.Contains("BGM/BGM_manager: plays=bgm_home", screen);
        }

        // The earth by grade (17 monsters / 3), and its energy while held.
        [Fact]
        public void EarthShowsItsGradeAndEnergyWhileHeld()
        {
            using var game = new Game(Save(6, 5, 3, 2, 1)).ToMain();
            Assert.Equal("image=earth_05", game.Line("Canvas/Earth"));
            Assert.Null(game.Line("Canvas/Earth/popup"));
            game.Do("press Earth");
            Assert.Equal("text=\"エネルギー：56％\"", game.Line("Canvas/Earth/popup/Text"));
            game.Do("release Earth");
            Assert.Null(game.Line("Canvas/Earth/popup"));
        }

        // The d-gourmet popup while its star is held.
        [Fact]
        public void GourmetPopupWhileStarHeld()
        {
            using var game = new Game(Save(0, 0, 0, 0, 0)).ToMain();
            Assert.Null(game.Line("Canvas/d_grume/d_grumeStar/popup"));
            game.Do("press d_grumeStar");
            Assert.Equal("image=popup_d_gurume", game.Line("Canvas/d_grume/d_grumeStar/popup"));
            game.Do("release d_grumeStar");
            Assert.Null(game.Line("Canvas/d_grume/d_grumeStar/popup"));
        }

        // Both popups need the finger down and over them: slid off while held, or slid on after
        // going down elsewhere, shows nothing.
        [Theory]
        [InlineData("Earth", "Canvas/Earth/popup")]
        [InlineData("d_grumeStar", "Canvas/d_grume/d_grumeStar/popup")]
        public void PopupNeedsFingerDownAndOver(string holder, string popup)
        {
            using var game = new Game(Save(1, 0, 0, 0, 0)).ToMain();
            game.Do("press " + holder, "move");
            Assert.Null(game.Line(popup));
            game.Do("move " + holder);
            Assert.NotNull(game.Line(popup));
            game.Do("release " + holder, "press", "move " + holder);
            Assert.Null(game.Line(popup));
        }

        // The marker shows while an owned monster is not yet seen in the zukan.
        [Theory]
        [InlineData(1u | 1u << 24, "image=mark_new a=0")]
        [InlineData(1u, "image=mark_new")]
        public void NewMarkerWhileAMonsterIsUnseen(uint seen, string marker)
        {
            using var game = new Game(Save(1, 0, 0, 0, 1, seen)).ToMain();
            Assert.Equal(marker, game.Line("Canvas/Zukan/NewMark"));
        }

        // Each link opens its page.
        [Theory]
        [InlineData("", "Link", "https://www.partner-portal.example/gourmet/?lan=1&utm_source=quizap_grm_top&")]
        [InlineData("", "LunchPassport", "https://gourmet.dmkt-sp.jp/gourmet/lunchpassport?")]
        [InlineData("tap Explore", "Link", "https://www.partner-portal.example/gourmet/recipe_top?")]
        [InlineData("tap Settei", "ActivationLink", "http://www.activation.example/api4/activationcode.html")]
        public void LinksOpenTheirPages(string screen, string button, string page)
        {
            using var game = new Game(Save(0, 0, 0, 0, 0)).ToMain();
            if (screen != "") game.Do(screen, "wait 1");
            if (button == "ActivationLink") game.FinishTutorial();
            game.Do("tap " + button);
            Assert.Single(game.End(), l => l.StartsWith("open: "));
            Assert.Contains(game.Printed, l => l.StartsWith("open: " + page));
        }

        // A link opens nothing while the screen fades in or out.
        [Fact]
        public void LinksWaitForTheFade()
        {
            using var game = new Game(Save(0, 0, 0, 0, 0));
            game.Do("tap", "wait 1", "tap", "wait 5", "tap", "wait 1", "tap Skip", "wait 0.4", "tap Link");
            game.Do("wait 1", "tap Link", "tap Explore", "tap Link");
            List<string> printed = game.End();
            Assert.DoesNotContain(printed, l => l.StartsWith("no such object"));
            Assert.Single(printed, l => l.StartsWith("open: "));
        }

        // In a development build the debug button grants a random monster, saved, owned
        // and new.
        [Fact]
        public void DebugButtonGrantsAMonster()
        {
            var development = new Dictionary<string, string> { ["UNITY_DEVELOPMENT_BUILD"] = "1" };
            using var game = new Game(Save(0, 0, 0, 0, 0), development).ToMain();
            Assert.Equal("image=mark_new a=0", game.Line("Canvas/Zukan/NewMark"));
            game.Do("tap DebugGetMonster", "wait 0.1");
            Assert.Equal("image=mark_new", game.Line("Canvas/Zukan/NewMark"));
            int monster = int.Parse(game.Line("Canvas/DebugGetMonster/Text").Split('"')[1]);
            var saved = game.Saved()["q_Data"];
            int[] counts = Enumerable.Range(1, 5).Select(n => saved.GetProperty("getMonster" + n).GetInt32()).ToArray();
            Assert.Equal(1, counts.Sum());
            Assert.Equal(System.Array.IndexOf(counts, 1) * 6 + 1, monster);
        }
    }
}
