using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class QuizTests
    {
        const string L = "Canvas/Layout/";
        const string Meter = "Canvas/Stage_Info/Capture_Meter_Back/Capture_Meter";

        // The right choice of each question, from the game's table.
        static readonly Dictionary<string, string> Right = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources/DataBase/Data_quiz/quiz_master.txt"))
            .Select(l => l.Split(' ')).ToDictionary(f => f[0], f => f[1 + int.Parse(f[1])]);

        // A save past the tutorial with these monster counts (kids, coupon, recipe, eating out, info).
        static string Save(int[] counts, params (string, object)[] more)
        {
            // Counts must have at least five entries, in star order.
            var q = new { getMonster1 = counts[0], getMonster2 = counts[1], getMonster3 = counts[2], getMonster4 = counts[3], getMonster5 = counts[4] };
            return Game.SaveWith(new[] { ("t_Data", (object)new { tutorialPlay = 2 }), ("q_Data", q) }.Concat(more).ToArray());
        }

        static Game ToSelect(string save) { return new Game(save).ToMain().Do("tap Explore", "wait 1"); }

        /// <summary>
        /// The text between the first pair of quotes. A null shown value stays null.
        /// </summary>
        static string Text(string shown) { return shown?.Split('"')[1]; }

        // Taps the right choice or a wrong one; gives the screen before and the button.
        static (List<string> screen, int button) Answer(Game game, bool right)
        {
            var screen = game.Show();
            // First throws when the path is not on screen, which fails the test there.
            string Get(string path) => Text(screen.First(l => l.StartsWith(L + path + ": ")));
            var choices = Enumerable.Range(1, 4).Select(k => Get("Answer/A" + k + "/Text")).ToList();
            string want = Right[Get("Question/QText")];
            // A wrong answer takes the first choice that differs from the right one. A right text
            // missing from the choices gives button 0.
            int button = (right ? choices.IndexOf(want) : choices.FindIndex(c => c != want)) + 1;
            game.Do("tap A" + button);
            return (screen, button);
        }

        // Go, then a round with the first `right` answers right, each wait skipped by a tap on Result.
        static void Round(Game game, int right)
        {
            // 4.2 s, plus the first 0.3 s in the loop, is the 4.5 s the star test waits from Go to
            // the first question.
            game.Do("tap Go", "wait 4.2");
            // Eight questions per round.
            for (int n = 0; n < 8; n++) { game.Do("wait 0.3"); Answer(game, n < right); game.Do("tap Result"); }
            // Time for the won or lost popup to appear.
            game.Do("wait 3.5");
        }

        [Fact]
        public void SelectRingTurnsShowsClearFlagsAndStartsTheFrontStar()
        {
            // The ring starts with recipe at the front.
            using var game = ToSelect(Save(new[] { 6, 0, 3, 0, 0 }));
            Assert.NotNull(game.Line("Stageicon/ClearFlag1"));
            Assert.NotNull(game.Line("Stageicon/Stage1/ClearWord1"));
            Assert.Null(game.Line("Stageicon/ClearFlag3"));
            Assert.Equal("image=title_recipe", game.Line("Canvas/Stage_Name"));
            // The meter's x is the front star's count out of six: 3 gives 0.5, 1 gives 0.17, 2
            // gives 0.33.
            Assert.Equal("anchorMax=(0.5, 1); image=meter", game.Line(Meter));
            // Left goes from recipe to information. Right twice goes from information through
            // recipe to kids.
            game.Do("swipe left", "wait 1");
            Assert.Equal("image=title_information", game.Line("Canvas/Stage_Name"));
            game.Do("swipe right", "wait 1", "swipe right", "wait 1");
            Assert.Equal("image=title_kids", game.Line("Canvas/Stage_Name"));
            Assert.StartsWith("text=\"キャラ弁", game.Line("Canvas/Stage_Info/Stage_Text"));
            Assert.Equal("image=meter", game.Line(Meter));
            // Stage3 is not at the front now, so tapping it stays on select.
            game.Do("tap Stage3", "wait 1");
            Assert.Equal("select", game.Scene());
            game.Do("tap Stage1", "wait 1");
            Assert.Equal("Quize", game.Scene());
            // The monster met is star index × 6 + count + 1 (recipe 0 gives 13, coupon 2 gives
            // 09), and a full kids star shows 06.
            Assert.Equal("モンスター06\\nが現れた！", Text(game.Line(L + "Monster/popup/Text")));
        }

        [Fact]
        public void RoundTypesQuestionsMarksAnswersAndWinsTheMonster()
        {
            using var game = ToSelect(Save(new int[5]));
            game.Do("tap Go", "wait 1");
            Assert.Equal("モンスター13\\nが現れた！", Text(game.Line(L + "Monster/popup/Text")));
            // The tap dismisses the monster popup.
            game.Do("wait 0.5", "tap", "wait 0.7");
            Assert.Null(game.Line(L + "Monster"));
            for (int n = 1; n <= 8; n++)
            {
                game.Do("wait 0.3");
                var (screen, button) = Answer(game, n != 2);
                Assert.Contains(L + "Question/QText: text=\"Q0" + n + "\"", screen);
                // Sorted, the shuffled choices are exactly that question's four.
                Assert.Equal(new[] { "A0", "B0", "C0", "D0" }.Select(c => c + n), screen.Where(l => l.StartsWith(L + "Answer/A") && l.Contains("Text:")).Select(Text).OrderBy(c => c));
                var after = game.Show();
                bool right = n != 2;
                // "quastion_" is the object's name as the game spells it.
                Assert.Contains(L + "Question/header_back/quastion_" + n + ": image=UI_quiz_header_" + (right ? "correct" : "uncorrect"), after);
                Assert.Contains(L + "Answer/A" + button + ": image=answer_right", after);
                Assert.Contains(L + "Result/" + (right ? "True: image=popup_true" : "False: image=popup_false"), after);
                Assert.Contains(after, l => l.StartsWith("Canvas/Layout: ") && l.Contains(right ? "se_correct" : "se_wrong"));
                game.Do("tap Result");
            }
            game.Do("wait 3.5");
            Assert.Equal("おめでとう！\\nモンスター13\\nが仲間になった！", Text(game.Line(L + "Get_result/Popup/Get_text")));
            game.Do("tap nextscene", "wait 1");
            Assert.Equal("result", game.Scene());
            game.Do("tap Next", "wait 1");
            // One recipe monster won is 1/6 of the meter, shown as 0.17.
            Assert.Equal("anchorMax=(0.17, 1); image=meter", game.Line(Meter));
            var saved = game.Saved();
            Assert.Equal(1, saved["q_Data"].GetProperty("getMonster3").GetInt32());
            // The score counts right answers: seven, since question 2 was answered wrong.
            Assert.Equal(7, saved["r_Data"].GetProperty("stage3Score").GetInt32());
        }

        [Fact]
        public void PauseStopsTheBarRetryResumesItAndTopLeavesToSelect()
        {
            using var game = ToSelect(Save(new int[5]));
            game.Do("tap Go", "wait 7.2");
            float paused = float.Parse(Text(game.Line(L + "TimeLimit/Time")));
            // The first Retry is tapped before the pause popup can take it. The 3 s that follow
            // must not drain the bar.
            game.Do("tap StopButton", "tap Retry", "wait 3");
            Assert.Null(game.Line(L + "Question"));
            Assert.NotNull(game.Line(L + "Stop/popup/Retry"));
            game.Do("tap Retry", "wait 0.7");
            float left = float.Parse(Text(game.Line(L + "TimeLimit/Time")));
            // After Retry the bar resumes from at most 0.3 s below the paused time.
            Assert.InRange(left, paused - 0.3f, paused + 0.01f);
            // Stopping 0.5 s short of the limit shows no time over, and 1 s more shows it.
            game.Do("wait " + (left - 0.5f));
            Assert.Null(game.Line(L + "Result/TimeOver"));
            game.Do("wait 1");
            Assert.NotNull(game.Line(L + "Result/TimeOver"));
            game.Do("wait 3", "tap StopButton", "wait 1", "tap Top", "wait 1");
            Assert.Equal("select", game.Scene());
        }

        [Fact]
        public void TheThirtiethMonsterLeadsFromResultToClearThenEndingThenMain()
        {
            // 6+6+5+6+6 = 29, so winning the recipe round makes the thirtieth.
            using var game = ToSelect(Save(new[] { 6, 6, 5, 6, 6 }));
            Round(game, 8);
            game.Do("tap nextscene", "wait 1", "tap Next", "wait 1");
            Assert.Equal("Clear", game.Scene());
            Assert.Equal("image=earth_10", game.Line("Canvas/Planel"));
            Assert.Contains("地球を蘇らせる", game.Line("Canvas/Popup/DoctorText"));
            game.Do("tap Next", "wait 1");
            Assert.Equal("Ending", game.Scene());
            game.Do("wait 21");
            Assert.Equal("main", game.Scene());
            Assert.True(game.Saved()["c_Data"].GetProperty("stage3Clear").GetBoolean());
        }

        // Each star reads its block of stage_master (kids 1, coupon 3, recipe 0, eating out 2, info 4)
        // at the area its count names; the right choice is found after each shuffle.
        [Theory]
        [InlineData("", "モンスター13", "レシピの星：エリア 1", "Q01", "Q02")]
        [InlineData("swipe right", "モンスター02", "キッズの星：エリア 2", "Q10", "Q11")]
        [InlineData("swipe left|swipe left", "モンスター09", "クーポンの星：エリア 3", "Q20", "Q21")]
        [InlineData("swipe right|swipe right", "モンスター22", "外食の星：エリア 4", "Q27", "Q28")]
        [InlineData("swipe left", "モンスター29", "情報の星：エリア 5", "Q37", "Q38")]
        public void EachStarAsksItsOwnRowAndTheRightChoiceIsFoundAfterTheShuffle(string swipes, string monster, string area, string first, string second)
        {
            // The area is the count plus one: eating out at 3 shows area 4.
            using var game = ToSelect(Save(new[] { 1, 2, 0, 3, 4 }));
            foreach (string swipe in swipes.Split('|', StringSplitOptions.RemoveEmptyEntries)) game.Do(swipe, "wait 1");
            game.Do("tap Go", "wait 1");
            Assert.Equal(monster + "\\nが現れた！", Text(game.Line(L + "Monster/popup/Text")));
            game.Do("wait 3.5");
            Assert.Equal(area, Text(game.Line(L + "Question/header_back/world_name")));
            foreach (var (question, n) in new[] { (first, 1), (second, 2) })
            {
                // A header marked correct proves Answer found the right choice after the shuffle.
                Assert.Equal(question, Text(Answer(game, true).screen.First(l => l.StartsWith(L + "Question/QText"))));
                Assert.Equal("image=UI_quiz_header_correct", game.Line(L + "Question/header_back/quastion_" + n));
                game.Do("tap Result", "wait 0.3");
            }
        }

        [Fact]
        public void TimeOutMarksTheQuestionWrongAndATapOnResultSkipsTheWait()
        {
            using var game = ToSelect(Save(new int[5]));
            // 12.7 s after Go the first question has not yet timed out; at 13.7 s it has.
            game.Do("tap Go", "wait 12.7");
            Assert.Null(game.Line(L + "Result"));
            game.Do("wait 1");
            var screen = game.Show();
            Assert.Contains(L + "Result/TimeOver: image=popup_timeover", screen);
            Assert.Contains(L + "Question/header_back/quastion_1: image=UI_quiz_header_uncorrect", screen);
            Assert.All(Enumerable.Range(1, 4), k => Assert.Contains(L + "Answer/A" + k + ": image=answer_wrong", screen));
            game.Do("tap Result", "wait 0.3");
            Assert.Equal("Q02", Text(game.Line(L + "Question/QText")));
        }

        // Six right wins the monster and saves its count, five loses it; both save the score and
        // play, and a restart shows the count.
        [Theory]
        [InlineData(6, "Get_result", 2, "0.33")]
        [InlineData(5, "Lost_result", 1, "0.17")]
        public void SixRightWinsFiveLosesAndTheRoundIsSaved(int right, string shown, int monsters, string gauge)
        {
            // Recipe starts at one monster, 10 points and 2 plays.
            string save = Save(new[] { 0, 0, 1, 0, 0 }, ("r_Data", new { stage3Score = 10, stage3Play = 2 }));
            // The first game ends here so that its save is on disk before the restart reads it.
            using (var game = ToSelect(save))
            {
                Round(game, right);
                Assert.NotNull(game.Line(L + shown));
                var saved = game.Saved();
                Assert.Equal(monsters, saved["q_Data"].GetProperty("getMonster3").GetInt32());
                // Score adds the round's right answers, win or lose, and play goes up by one.
                Assert.Equal(10 + right, saved["r_Data"].GetProperty("stage3Score").GetInt32());
                Assert.Equal(3, saved["r_Data"].GetProperty("stage3Play").GetInt32());
            }
            using var again = ToSelect(save);
            Assert.Equal("anchorMax=(" + gauge + ", 1); image=meter", again.Line(Meter));
        }

        // From result: a star's sixth monster goes to Clear (marks the star, back to select after
        // its popup); fewer, or a star already cleared, goes to select.
        [Theory]
        [InlineData("swipe left|swipe left", new[] { 0, 5, 0, 0, 0 }, false, "Clear")]
        [InlineData("swipe left", new[] { 0, 0, 0, 0, 2 }, false, "select")]
        [InlineData("swipe right", new[] { 6, 0, 0, 0, 0 }, true, "select")]
        public void ResultRoutesByStarAndCount(string swipes, int[] counts, bool cleared, string next)
        {
            // Only stage1Clear is set. The other stars start uncleared.
            using var game = ToSelect(Save(counts, ("c_Data", new { stage1Clear = cleared })));
            // Coupon is two swipes left, information one left, kids one right.
            foreach (string swipe in swipes.Split('|')) game.Do(swipe, "wait 1");
            Round(game, 8);
            game.Do("tap nextscene", "wait 1", "tap Next", "wait 1");
            Assert.Equal(next, game.Scene());
            if (next == "select") return;
            Assert.Equal("image=UI_select_1_ticket_star", game.Line("Canvas/Planel"));
            Assert.True(game.Saved()["c_Data"].GetProperty("stage2Clear").GetBoolean());
            game.Do("wait 1", "tap Next", "wait 1");
            Assert.Equal("select", game.Scene());
            Assert.NotNull(game.Line("Stageicon/ClearFlag2"));
        }
    }
}
