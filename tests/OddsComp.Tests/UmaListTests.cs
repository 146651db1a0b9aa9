/*
 * The tests check the horse list of race A as the window fills it from the feed. They check the
 * values each panel shows, the header labels that reorder the panels, and the header check boxes
 * that tick a whole column. They also check that the update button picks up an O1 file changed on
 * disk. Panels are compared by their top position, so order means on-screen order.
 */
namespace OddsComp.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Xunit;

    public class UmaListTests
    {
        [Fact]
        public void HorseListShowsTheRacesHorsesFromTheFeed()
        {
            using (var form = Feed.OpenMain())
            {
                var list = Feed.SelectRaceA(form);

                // The list starts sorted by horse number.
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, Feed.Order(list));
                var umas = list.GetUmaPanelList().Select(p => p.Uma).ToDictionary(u => u.Umaban);
                var uma = umas[1];
                // The weight display shows the change with its sign, as in "480(+32)". A horse
                // with no apprentice mark gives an empty Minarai.
                Assert.Equal(
                    new object[] { "アオゾラ", "牡4", 480, "480(+32)", "山田太", 57.0, "", 3.5, "3.5", false },
                    new object[] { uma.Name, uma.Seirei, uma.BaTaijyu, uma.BaTaijyuDisp, uma.KisyuRyakusyo, uma.Futan, uma.Minarai, uma.Odds, uma.OddsDisp, uma.IsTorikeshi });
                Assert.Equal("502(-4)", umas[2].BaTaijyuDisp);
                // A zero change shows as "(0)" with no sign.
                Assert.Equal(new[] { "牝4", "456(0)", "△" }, new[] { umas[4].Seirei, umas[4].BaTaijyuDisp, umas[4].Minarai });
                Assert.Equal("☆", umas[6].Minarai);

                // Horse 3 is scratched (出走取消) and has no weight.
                Assert.True(umas[3].IsTorikeshi);
                Assert.Equal(new[] { "", "取消" }, new[] { umas[3].BaTaijyuDisp, umas[3].OddsDisp });
                Assert.False(umas[5].IsTorikeshi);
                // The first status bar item reports that the race card was loaded.
                Assert.Equal("出馬表を取得しました。", form.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            }
        }

        [Fact]
        public void HeaderTitlesSortTheList()
        {
            using (var form = Feed.OpenMain())
            {
                var list = Feed.SelectRaceA(form);
                var header = list.Controls.OfType<UserControlUmaHeader>().Single();

                Feed.Click(Feed.Find<Label>(header, "lblOdds"));
                // By odds, the scratched horse 3 goes last.
                Assert.Equal(new[] { 1, 4, 6, 2, 5, 3 }, Feed.Order(list));
                Feed.Click(Feed.Find<Label>(header, "lblBataijyu"));
                // By weight, horse 3 has no weight and comes first. The others run from horse 4's
                // 456 upward.
                Assert.Equal(new[] { 3, 4, 6, 1, 5, 2 }, Feed.Order(list));
                Feed.Click(Feed.Find<Label>(header, "lblUmaban"));
                // Clicking the number label restores the starting order.
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, Feed.Order(list));
            }
        }

        [Fact]
        public void HeaderCheckBoxTicksTheWholeColumn()
        {
            using (var form = Feed.OpenMain())
            {
                var list = Feed.SelectRaceA(form);
                Feed.Find<CheckBox>(list.Controls.OfType<UserControlUmaHeader>().Single(), "checkBox1").Checked = true;
                // The column check box ticks every panel, including the scratched horse 3.
                Assert.Equal(new[] { "01", "02", "03", "04", "05", "06" }, list.GetCheckedNumbers1());

                // 流し shows the list again with a second column, which its own check box ticks.
                var shown = list.Controls.Cast<Control>().ToArray();
                Feed.Find<RadioButton>(form, "rdoNagasi").Checked = true;
                Assert.All(shown, c => Assert.True(c.IsDisposed));
                Feed.Find<CheckBox>(list.Controls.OfType<UserControlUmaHeader>().Single(), "checkBox2").Checked = true;
                // The rebuilt panels drop the column 1 ticks made before the switch.
                Assert.Empty(list.GetCheckedNumbers1());
                Assert.Equal(6, list.GetCheckedNumbers2().Length);
            }
        }

        [Fact]
        public void RefreshPicksUpAChangedFeed()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jvdata")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }

            Environment.SetEnvironmentVariable("JVLINK_DATA", folder);
            try
            {
                using (var form = Feed.OpenMain())
                {
                    var list = Feed.SelectRaceA(form);
                    var o1 = Path.Combine(folder, "0B31_" + Feed.RaceA + ".txt");
                    var sjis = Encoding.GetEncoding("shift_jis");
                    // An O1 slot is horse number (2), odds (4) and popularity (2). Horse 1's
                    // "0035" (3.5) becomes "0040" (4.0), and horse 5's odds turn to asterisks with
                    // a blank popularity, which marks it scratched.
                    File.WriteAllText(o1, File.ReadAllText(o1, sjis).Replace("01003501", "01004001").Replace("05021005", "05****  "), sjis);

                    Feed.Find<Button>(form, "btnUpdate").PerformClick();
                    // The panels are read again after the update, so they show the rewritten file.
                    var umas = list.GetUmaPanelList().Select(p => p.Uma).ToDictionary(u => u.Umaban);
                    Assert.Equal(4.0, umas[1].Odds);
                    Assert.True(umas[5].IsTorikeshi);
                    Assert.Equal("取消", umas[5].OddsDisp);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("JVLINK_DATA", null);
            }
        }
    }
}
