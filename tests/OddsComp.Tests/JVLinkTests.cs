namespace OddsComp.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Xunit;

    public class JVLinkTests
    {
        [Fact]
        public void RaceProgramHoldsTheFeedsRacesByDateAndCourse()
        {
            var program = Feed.Connect();

            // The SE record in RACE.txt is skipped.
            Assert.Equal(7, program.Races.Length);
            // The keys are compared in order: 2099 comes before 2020 here, while the main window's
            // tree lists 2020 first.
            Assert.Equal(new[] { "20991219", "20201227" }, program.RaceDates.Keys);
            Assert.Equal(new[] { "東京", "中山" }, program.RaceDates["20991219"].RaceCourses.Keys);
            var tokyo = program.RaceDates["20991219"].RaceCourses["東京"].Races;
            // The races keep the asserted order 12, 1, 11 and are not sorted by race number.
            Assert.Equal(new[] { 12, 1, 11 }, tokyo.Select(r => r.No));
            var race = tokyo.Single(r => r.ID == Feed.RaceA);
            Assert.Equal(new DateTime(2099, 12, 19, 15, 25, 0), race.Hassou);
            Assert.Equal("師走Ｓ (G3) 芝2000m", race.NameForRacePanel);
            Assert.Equal("東京11R  師走ステークス (G3) サラ系3歳以上 オープン 芝2000m ［別定］ 15:25", race.NameForRaceView);
            Assert.Equal("サラ系2歳 未勝利 ダ1600m", tokyo.Single(r => r.No == 1).NameForRacePanel);
            // The race number is padded to two characters, so race 1 gives "阪神 1R" where race 11
            // gives "東京11R".
            Assert.Equal("阪神 1R  サラ系2歳 新馬 芝1600m ［馬齢］ 10:10", program.RaceDates["20201227"].RaceCourses["阪神"].Races.Single(r => r.No == 1).NameForRaceView);
        }

        [Fact]
        public void RaceProgramClosesTheReadWhenARaceRepeats()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var sjis = Encoding.GetEncoding("shift_jis");
            var lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jvdata", "RACE.txt"), sjis);
            // The first record is written again after the last, so one race appears twice in the
            // feed.
            File.WriteAllLines(Path.Combine(folder, "RACE.txt"), lines.Concat(lines.Take(1)), sjis);
            Environment.SetEnvironmentVariable("JVLINK_DATA", folder);
            try
            {
                var jvLink = new AxJVDTLabLib.AxJVLink();
                JRA.GetInstance().Connect(jvLink);
                Assert.Throws<ArgumentException>(() => JRA.GetInstance().GetRaceProgram());
                string buff, fileName;
                int size;
                Assert.Equal(-203, jvLink.JVRead(out buff, out size, out fileName));
            }
            finally
            {
                Environment.SetEnvironmentVariable("JVLINK_DATA", null);
            }
        }

        [Fact]
        public void JVReadLineReadsRecordsToTheEndAndRaisesErrorCodes()
        {
            var wrapper = new AxJVLinkWrapper(new AxJVDTLabLib.AxJVLink());

            Assert.Equal(0, wrapper.JVRTOpen("0B31", Feed.RaceA));
            Assert.StartsWith("O1", wrapper.JVReadLine());
            // After the last record JVRead returns 0, and the wrapper turns that into null.
            Assert.Null(wrapper.JVReadLine());
            wrapper.JVClose();
            // There is no file for this key, so Open returns -1 and clears the records. The next
            // JVRead then gets -203, which the wrapper raises as an exception.
            Assert.Equal(-1, wrapper.JVRTOpen("0B31", "2020122709050801"));
            var ex = Assert.Throws<OddsCompJVLinkException>(() => wrapper.JVReadLine());
            Assert.Equal(-203, ex.Code);
            Assert.Contains("-203", ex.Message);
        }

        [Fact]
        public void RaceProgramWithoutFeedRaisesJVOpensCode()
        {
            var empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Environment.SetEnvironmentVariable("JVLINK_DATA", empty);
            try
            {
                var ex = Assert.Throws<OddsCompJVLinkException>(() => Feed.Connect());
                Assert.Equal(-1, ex.Code);
                // -1 is the code JVOpen returns for RACE.txt when the empty folder has no such
                // file.
                Assert.StartsWith("JVOpen()RACEでエラー発生", ex.Message);
            }
            finally
            {
                Environment.SetEnvironmentVariable("JVLINK_DATA", null);
            }
        }
    }
}
