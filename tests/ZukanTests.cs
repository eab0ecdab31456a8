using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class ZukanTests
    {
        // A save past the tutorial that owns the first monsters of the recipe star (No.001 on).
        static string SaveOwningRecipe(int owned, uint seen = 0)
        {
            // Only getMonster3 varies, so the recipe star owns the given count and every other
            // star owns none.
            return Game.SaveWith(
                ("q_Data", new { getMonster1 = 0, getMonster2 = 0, getMonster3 = owned, getMonster4 = 0, getMonster5 = 0 }),
                ("t_Data", new { tutorialPlay = 1 }),
                ("z_Data", new { FindMonster = seen }));
        }

        static Game ToZukan(string save)
        {
            return new Game(save).ToMain().Do("tap Zukan", "wait 2");
        }

        // What the object at this path shows on this screen, or null when it is not on it.
        static string At(List<string> screen, string path)
        {
            string line = screen.FirstOrDefault(l => l == path || l.StartsWith(path + ": "));
            // Gives "" for a bare path and the text after ": " otherwise. Because ": " must
            // follow, "box1" never matches "box1/No: ...". Example: "Canvas/Page/box1:
            // image=monster_13" gives "image=monster_13".
            return line == null ? null : line.Length > path.Length ? line.Substring(path.Length + 2) : "";
        }

        /// <summary>
        /// Reads the file on disk, so it shows only what was actually saved.
        /// </summary>
        static uint Mask(Game game) { return game.Saved()["z_Data"].GetProperty("FindMonster").GetUInt32(); }

        [Fact]
        public void ZukanShowsOwnedMonstersAndKeepsTheirDiscovery()
        {
            string save = SaveOwningRecipe(1);
            using (Game game = new Game(save).ToMain())
            {
                Assert.Equal("image=mark_new", game.Line("Canvas/Zukan/NewMark"));
                game.Do("tap Zukan", "wait 2");
                List<string> screen = game.Show();
                // Slot numbers and picture numbers differ: No.001 shows monster_13.
                Assert.Equal("image=monster_13", At(screen, "Canvas/Page/box1"));
                Assert.Equal("text=\"No.001\"", At(screen, "Canvas/Page/box1/No"));
                Assert.Equal("image=mark_new", At(screen, "Canvas/Page/box1/New"));
                // A slot not owned shows its picture faded to alpha 0.4.
                Assert.Equal("image=monster_14 a=0.4", At(screen, "Canvas/Page/box2"));
                Assert.Equal("text=\"レシピの星の生命体：1/6\"", At(screen, "Canvas/StarCount"));

                game.Do("tap box1", "wait 1");
                screen = game.Show();
                Assert.Equal("text=\"No.001\"", At(screen, "Canvas/MonsterPopup/number"));
                Assert.Equal("text=\"モンスター13\"", At(screen, "Canvas/MonsterPopup/name"));
                Assert.Equal("text=\"モンスター13の説明\"", At(screen, "Canvas/MonsterPopup/info"));
                Assert.Equal("image=mark_new a=0", At(screen, "Canvas/Page/box1/New"));
                // The bit index is the picture number less one: monster_13 sets bit 12.
                Assert.Equal(1u << 12, Mask(game));

                // Next from the recipe page (item 0) leads to the kids page (item 1).
                game.Do("tap Close", "wait 1", "tap Next", "wait 1");
                screen = game.Show();
                Assert.Null(At(screen, "Canvas/MonsterPopup"));
                Assert.Equal("image=monster_01 a=0.4", At(screen, "Canvas/Page/box1"));
                Assert.Equal("text=\"キッズの星の生命体：0/6\"", At(screen, "Canvas/StarCount"));

                // Two swipes of 0.6 page each come to two pages only when the scroll snaps between.
                game.Do("swipe left", "wait 1", "swipe left", "wait 1");
                screen = game.Show();
                // Two pages on from kids is item 3, the coupon star, whose first slot is No.019.
                Assert.Equal("Canvas/Scroll/Content/3: image=book_page", screen.Single(l => l.StartsWith("Canvas/Scroll/Content/")));
                Assert.Equal("text=\"No.019\"", At(screen, "Canvas/Page/box1/No"));
            }

            using (Game game = new Game(save).ToMain())
            {
                // The bit saved by the first run clears the new mark on main as well.
                Assert.Equal("image=mark_new a=0", game.Line("Canvas/Zukan/NewMark"));
                game.Do("tap Zukan", "wait 2");
                Assert.Equal("image=mark_new a=0", game.Line("Canvas/Page/box1/New"));
            }
        }

        // Each page: the scroll item in view, the pictures and numbers of its slots, the star it
        // counts, and the number a tapped slot's details show.
        [Fact]
        public void EachPageShowsItsMonstersUnderTheirNumbers()
        {
            // Listed in the order Prev visits them: from item 0 it wraps to 4, then counts down to
            // 1.
            var pages = new[]
            {
                ("0", "monster_13", "monster_18", "No.001", "No.006", "レシピ"),
                ("4", "monster_25", "monster_30", "No.025", "No.030", "情報"),
                ("3", "monster_07", "monster_12", "No.019", "No.024", "クーポン"),
                ("2", "monster_19", "monster_24", "No.013", "No.018", "外食"),
                ("1", "monster_01", "monster_06", "No.007", "No.012", "キッズ"),
            };
            using Game game = ToZukan(SaveOwningRecipe(0));
            foreach (var (item, first, last, firstNumber, lastNumber, star) in pages)
            {
                // Opens the details of the last slot, so the popup checks below see No.006, No.030
                // and so on.
                game.Do("tap box6", "wait 1");
                List<string> screen = game.Show();
                Assert.NotNull(At(screen, "Canvas/Scroll/Content/" + item));
                Assert.StartsWith("image=" + first + " a=0.4", At(screen, "Canvas/Page/box1"));
                Assert.StartsWith("image=" + last + " a=0.4", At(screen, "Canvas/Page/box6"));
                Assert.Equal("text=\"" + firstNumber + "\"", At(screen, "Canvas/Page/box1/No"));
                Assert.Equal("text=\"" + lastNumber + "\"", At(screen, "Canvas/Page/box6/No"));
                Assert.Equal("text=\"" + star + "の星の生命体：0/6\"", At(screen, "Canvas/StarCount"));
                Assert.Equal("text=\"" + lastNumber + "\"", At(screen, "Canvas/MonsterPopup/number"));
                Assert.Equal("image=" + last + " a=0.4", At(screen, "Canvas/MonsterPopup/monster"));
                game.Do("tap Close", "wait 1", "tap Prev", "wait 1");
            }
        }

        // Owned and new, owned and seen, not owned: the slot, its marker and its details.
        [Fact]
        public void OwnedMonstersShowInFullAndOthersAsQuestionMarks()
        {
            using Game game = ToZukan(SaveOwningRecipe(2, seen: 1u << 13));
            // Two owned: box1 (monster_13, bit 12 unseen) is new, and box2 (monster_14, bit 13
            // seen) is not. box3 is not owned.
            List<string> screen = game.Show();
            Assert.Equal("image=monster_13", At(screen, "Canvas/Page/box1"));
            Assert.Equal("image=mark_new", At(screen, "Canvas/Page/box1/New"));
            Assert.Equal("image=monster_14", At(screen, "Canvas/Page/box2"));
            Assert.Equal("image=mark_new a=0", At(screen, "Canvas/Page/box2/New"));
            Assert.Equal("image=monster_15 a=0.4", At(screen, "Canvas/Page/box3"));
            Assert.Equal("image=mark_new a=0", At(screen, "Canvas/Page/box3/New"));

            game.Do("tap box2", "wait 1");
            screen = game.Show();
            Assert.Equal("image=monster_14", At(screen, "Canvas/MonsterPopup/monster"));
            Assert.Equal("text=\"モンスター14\"", At(screen, "Canvas/MonsterPopup/name"));

            // A short drag over the page taps the slot under the finger (box5, not owned).
            game.Do("tap NullButton", "wait 1", "swipe left 100", "wait 1");
            screen = game.Show();
            Assert.Equal("text=\"No.005\"", At(screen, "Canvas/MonsterPopup/number"));
            Assert.Equal("image=monster_17 a=0.4", At(screen, "Canvas/MonsterPopup/monster"));
            Assert.Equal("text=\"??????????\"", At(screen, "Canvas/MonsterPopup/name"));
            Assert.Equal("text=\"??????????\"", At(screen, "Canvas/MonsterPopup/info"));
            // The short drag leaves the page where it was, still item 0.
            Assert.Equal("Canvas/Scroll/Content/0: image=book_page", screen.Single(l => l.StartsWith("Canvas/Scroll/Content/")));
        }

        // The details of a monster not owned, or owned and already seen, leave the save alone;
        // an owned one seen for the first time adds its bit to what was saved.
        [Fact]
        public void MaskIsSavedOnlyWhenItChanges()
        {
            using Game game = ToZukan(SaveOwningRecipe(2, seen: 1u << 13));
            game.Show();
            // With the file gone, any write would bring it back; its absence below shows nothing
            // was saved.
            File.Delete(game.SaveFile);
            // box2 is owned and already seen, and box3 is not owned, so neither changes the mask.
            game.Do("tap box2", "wait 1", "tap Close", "tap box3", "wait 1", "tap Close", "wait 1");
            game.Show();
            Assert.False(File.Exists(game.SaveFile));

            game.Do("tap box1", "wait 1");
            game.Show();
            // The new bit 12 joins bit 13 from the starting save.
            Assert.Equal((1u << 12) | (1u << 13), Mask(game));
        }
    }
}
