using Xunit;

namespace Tests
{
    public class SceneFlowTests
    {
        [Fact]
        public void SplashGoesToMainByTimers()
        {
            using var game = new Game();
            Assert.Equal("Splash", game.Scene());
            game.Do("wait 10");
            Assert.Equal("Title", game.Scene());
            game.Do("wait 6");
            Assert.Equal("OP", game.Scene());
            game.Do("wait 26");
            Assert.Equal("main", game.Scene());
        }
    }
}
