/*
 * The tests check how ticked horses become rows in the four odds lists of race A. Box mode lists
 * every combination of the ticked horses. Nagasi mode uses a key column and a partner column, and
 * the multi check box adds the other orders. The OddsPair tests check how a combination string and
 * an odds string are parsed, including the special codes for cancelled, unvoted and unregistered
 * combinations.
 */
namespace OddsComp.Tests
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class OddsTests
    {
        [Fact]
        public void BoxListsEveryCombinationOfTheTickedHorses()
        {
            using (var form = Feed.OpenMain())
            {
                // Column 1 gets horses 1, 2 and 4. The window starts in box mode, since no mode
                // radio is set.
                Feed.Tick(Feed.SelectRaceA(form), 1, 1, 2, 4);
                Feed.Find<Button>(form, "btn2").PerformClick();
                Feed.Find<Button>(form, "btn3").PerformClick();

                // Three horses give 3 unordered pairs, 6 ordered pairs, 1 unordered triple and 3!
                // = 6 ordered triples, which are the row counts asserted below.
                Assert.Equal(new[] { "01-02 12.0", "01-04 14.0", "02-04 24.0" }, Feed.Rows(form, "lvUmaren"));
                Assert.Equal(new[] { "01-02 12.5", "01-04 14.5", "02-01 21.5", "02-04 24.5", "04-01 41.5", "04-02 42.5" }, Feed.Rows(form, "lvUmatan"));
                Assert.Equal(new[] { "01-02-04 124.0" }, Feed.Rows(form, "lvSanrenpuku"));
                Assert.Equal(
                    new[] { "01-02-04 1240.5", "01-04-02 1420.5", "02-01-04 2140.5", "02-04-01 2410.5", "04-01-02 4120.5", "04-02-01 4210.5" },
                    Feed.Rows(form, "lvSanrentan"));
            }
        }

        [Fact]
        public void NagasiPutsTheKeyHorseFirstUnlessMulti()
        {
            using (var form = Feed.OpenMain())
            {
                Feed.Find<RadioButton>(form, "rdoNagasi").Checked = true;
                var list = Feed.SelectRaceA(form);
                Feed.Tick(list, 1, 1);
                Feed.Tick(list, 2, 2, 4);
                Feed.Find<Button>(form, "btn2").PerformClick();
                Feed.Find<Button>(form, "btn3").PerformClick();

                // Horse 1 is the key in column 1, and horses 2 and 4 are partners in column 2.
                // Horse 1 stays first in every exacta and trifecta row, so the exacta gives 01-02
                // and 01-04, and the trifecta gives 01-02-04 and 01-04-02.
                Assert.Equal(new[] { "01-02 12.0", "01-04 14.0" }, Feed.Rows(form, "lvUmaren"));
                Assert.Equal(new[] { "01-02 12.5", "01-04 14.5" }, Feed.Rows(form, "lvUmatan"));
                Assert.Equal(new[] { "01-02-04 124.0" }, Feed.Rows(form, "lvSanrenpuku"));
                Assert.Equal(new[] { "01-02-04 1240.5", "01-04-02 1420.5" }, Feed.Rows(form, "lvSanrentan"));

                Feed.Find<CheckBox>(form, "chkMulti").Checked = true;
                Feed.Find<Button>(form, "btn2").PerformClick();
                Feed.Find<Button>(form, "btn3").PerformClick();
                // With multi on, the reversed pairs 02-01 and 04-01 join, but 02-04 and 04-02
                // don't, since neither holds the key horse. The trifecta grows to all 6 orders of
                // 1, 2 and 4.
                Assert.Equal(new[] { "01-02 12.5", "01-04 14.5", "02-01 21.5", "04-01 41.5" }, Feed.Rows(form, "lvUmatan"));
                Assert.Equal(6, Feed.Rows(form, "lvSanrentan").Length);
            }
        }

        [Fact]
        public void CancelledAndUnvotedCombinationsShowTheirText()
        {
            using (var form = Feed.OpenMain())
            {
                Feed.Tick(Feed.SelectRaceA(form), 1, 3, 5, 6);
                Feed.Find<Button>(form, "btn2").PerformClick();

                // Rows are keyed by their combination text. Horse 3 is scratched, so its
                // combinations stay in the list with text in place of odds.
                var umatan = Feed.Find<ListViewOdds>(form, "lvUmatan").Items.Cast<ListViewItem>().ToDictionary(i => i.Text);
                Assert.Equal("取消", umatan["03-05"].SubItems[1].Text);
                Assert.Equal(Color.Silver, umatan["03-05"].BackColor);
                Assert.Equal("無投票", umatan["06-05"].SubItems[1].Text);
                Assert.Equal(Color.White, umatan["06-05"].BackColor);
            }
        }

        [Fact]
        public void OddsPairReadsTheSpecialOddsCodes()
        {
            // "000000" counts as valid and unvoted, and its odds sort as 99999.9.
            var noBet = new OddsPair("0102", "000000");
            Assert.Equal(new object[] { true, true, 99999.9, "無投票" }, new object[] { noBet.IsValid, noBet.IsNoBet, noBet.Odds, noBet.OddsDisp });
            // Asterisks give 取消 and all spaces give 登録なし, and both are invalid.
            var cancelled = new OddsPair("010203", "*******");
            Assert.Equal(new object[] { false, "取消" }, new object[] { cancelled.IsValid, cancelled.OddsDisp });
            var unregistered = new OddsPair("010203", "       ");
            Assert.Equal(new object[] { false, "登録なし" }, new object[] { unregistered.IsValid, unregistered.OddsDisp });
            // The odds carry one implied decimal place: "001234" gives 123.4, shown right-aligned
            // in eight characters.
            var odds = new OddsPair("0512", "001234");
            Assert.Equal(new object[] { true, 123.4, "   123.4" }, new object[] { odds.IsValid, odds.Odds, odds.OddsDisp });
        }

        [Fact]
        public void OddsPairSplitsTheKumiAndMatchesTickedNumbers()
        {
            // The combination splits into two-digit numbers: "051207" gives "05-12-07". IsMatch
            // holds when each of 05, 12 and 07 is among the ticked numbers, so dropping 07 fails.
            // A five-digit combination can't split into pairs and throws.
            var pair = new OddsPair("051207", "0012345");
            Assert.Equal("05-12-07", pair.Kumi);
            Assert.True(pair.IsMatch(new[] { "03", "05", "07", "12" }));
            Assert.False(pair.IsMatch(new[] { "05", "12" }));
            Assert.Throws<OddsCompException>(() => new OddsPair("05120", "000120"));
        }
    }
}
