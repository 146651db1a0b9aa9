/*
 * The tests check the main window's race tree and the version dialog. For the tree, they check the
 * date, course and race levels, the node texts and the grey colour given to past races. For the
 * dialog, they check its version label and that an Escape key press hides it.
 */
namespace OddsComp.Tests
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class MainWindowTests
    {
        [Fact]
        public void MainWindowListsTheRacesByDateAndCourse()
        {
            using (var form = Feed.OpenMain())
            {
                var dates = Feed.Find<TreeView>(form, "treeRace").Nodes;
                // The dates run in ascending order here, although the race program keeps 2099
                // ahead of 2020.
                Assert.Equal(new[] { "2020/12/27", "2099/12/19" }, dates.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "東京", "中山" }, dates[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                var tokyo = dates[1].Nodes[0].Nodes.Cast<TreeNode>();
                // Each race node reads race number padded to two characters, start time, then the
                // panel name, as in " 1R 10:05 …".
                Assert.Equal(
                    new[] { " 1R 10:05 サラ系2歳 未勝利 ダ1600m", "11R 15:25 師走Ｓ (G3) 芝2000m", "12R 16:10 サラ系3歳以上 2勝クラス 芝1400m" },
                    tokyo.Select(n => n.Text));

                // 2020's races are closed and greyed, 2099's are not.
                Assert.Equal(Color.Gray, dates[0].Nodes[0].Nodes[0].ForeColor);
                Assert.NotEqual(Color.Gray, tokyo.First().ForeColor);
            }
        }

        [Fact]
        public void VersionDialogShowsTheAppAndClosesWithEscape()
        {
            // Feed's static constructor, which also calls Init, runs only on first use of Feed,
            // and here that comes after the dialog is built.
            CurrentApp.Init();
            using (var dialog = new frmVersion())
            {
                dialog.Show();
                Application.DoEvents();
                Assert.Equal("ver.1.0.0", Feed.Find<Label>(dialog, "lblVersion").Text);

                // Escape reaches the focused OK button, as a key press would.
                var ok = Feed.Find<Button>(dialog, "btnOK");
                // 0x100 is WM_KEYDOWN. The message goes straight to the button's WndProc, so no
                // real keyboard or focus is needed.
                var keyDown = Message.Create(ok.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ok, new object[] { keyDown });
                Assert.False(dialog.Visible);
            }
        }
    }
}
