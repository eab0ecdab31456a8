using System.Linq;
using Xunit;

namespace Tests
{
    public class SceneFlowTests
    {
        /// <summary>
        /// A save whose t_Data holds tutorialPlay 2; each test that opens a menu screen from main
        /// starts from it.
        /// </summary>
        static string FinishedTutorial() { return Game.SaveWith(("t_Data", new { tutorialPlay = 2 })); }

        [Fact]
        public void SplashGoesToMainByTimers()
        {
            using var game = new Game();
            Assert.Equal("Splash", game.Scene());
            // The timers add up: Title by 10 s, OP 6 s later (16 s) and main 26 s after that (42 s
            // in all).
            game.Do("wait 10");
            Assert.Equal("Title", game.Scene());
            string blink = game.Line("Canvas/TapToStart");
            game.Do("wait 1");
            Assert.NotEqual(blink, game.Line("Canvas/TapToStart"));
            game.Do("wait 5");
            Assert.Equal("OP", game.Scene());
            game.Do("wait 26");
            Assert.Equal("main", game.Scene());
        }

        [Fact]
        public void TapsSkipEachScreen()
        {
            using var game = new Game();
            // The first tap comes while the splash still animates and does not count; the second,
            // a second later, does.
            game.Do("tap", "wait 1", "tap", "wait 1");
            Assert.Equal("Title", game.Scene());
            game.Do("tap", "wait 1");
            Assert.Equal("OP", game.Scene());
            // OP leaves only through its Skip button, not a tap anywhere.
            game.Do("tap Skip", "wait 1");
            Assert.Equal("main", game.Scene());
        }

        [Fact]
        public void SplashWaitsForItsAnimationBeforeATapCounts()
        {
            using var game = new Game();
            game.Do("tap", "tap", "wait 2");
            Assert.Equal("Splash", game.Scene());
        }

        [Theory]
        [InlineData("Explore", "select")]
        [InlineData("Zukan", "zukan")]
        [InlineData("Seiseki", "seiseki")]
        [InlineData("Settei", "settei")]
        public void MenuScreenOpensAndGoesBack(string button, string scene)
        {
            using var game = new Game(FinishedTutorial());
            game.ToMain().Do("tap " + button, "wait 1");
            Assert.Equal(scene, game.Scene());
            // Of these screens, only settei runs FinishTutorial before Back.
            if (scene == "settei") game.FinishTutorial();
            game.Do("tap Back", "wait 1");
            Assert.Equal("main", game.Scene());
        }

        [Fact]
        public void EachSceneChoosesItsMusic()
        {
            using var game = new Game();
            // No music plays until the splash is over.
            Assert.Equal("", game.Line("BGM/BGM_manager"));
            game.Do("wait 10");
            Assert.Equal("plays=bgm_home", game.Line("BGM/BGM_manager"));
            game.Do("tap", "wait 1", "tap Skip", "wait 1");
            Assert.Equal("plays=bgm_opening", game.Line("BGM/BGM_manager"));
            game.FinishTutorial();
            Assert.Equal("plays=bgm_home", game.Line("BGM/BGM_manager"));
            game.Do("tap Explore", "wait 1", "tap Go", "wait 1");
            Assert.Equal("plays=bgm_quiz", game.Line("BGM/BGM_manager"));
        }

        [Fact]
        public void BackKeyQuitsEvenDuringAFade()
        {
            using var game = new Game(FinishedTutorial());
            // Back comes straight after the tap, with no wait, so the fade is still running.
            game.ToMain().Do("tap Explore", "back");
            Assert.Equal("quit", game.End().Last());
        }

        [Fact]
        public void SpriteFadeFadesInOnItsSortingLayer()
        {
            using var game = new Game(FinishedTutorial());
            game.ToMain().Do("tap Explore", "wait 0.5");
            // Half way through the fade the alpha must lie from 0.1 up to below 1, not at either
            // end.
            Assert.Matches("^sprite=fade a=0\\.[1-9][0-9]* layer=Fade/10$", game.Line("SpriteFade"));
            game.Do("wait 0.5");
            // When the fade ends the sprite turns off but keeps its Fade/10 layer.
            Assert.EndsWith(" off layer=Fade/10", game.Line("SpriteFade"));
        }
    }
}
