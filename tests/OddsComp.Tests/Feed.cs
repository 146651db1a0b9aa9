namespace OddsComp.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Joins the program to the JV-Link stand-in on the sample feed in stubs/jvdata.
    /// </summary>
    internal static class Feed
    {
        /// <summary>東京11R, six horses, horse 3 scratched before the sale.</summary>
        public const string RaceA = "2099121905050711";

        static Feed()
        {
            CurrentApp.Init();
            CodeConverter.GetInstance().Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CodeTable.csv"));
        }

        public static RaceProgram Connect()
        {
            JRA.GetInstance().Connect(new AxJVDTLabLib.AxJVLink());
            return JRA.GetInstance().GetRaceProgram();
        }

        public static frmMain OpenMain()
        {
            var form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control parent, string name)
            where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Selects race A in the window's race list and returns its horse list.
        /// </summary>
        public static UserControlUmaList SelectRaceA(frmMain form)
        {
            var tree = Find<TreeView>(form, "treeRace");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>()
                .SelectMany(d => d.Nodes.Cast<TreeNode>()).SelectMany(c => c.Nodes.Cast<TreeNode>())
                .Single(n => ((Race)n.Tag).ID == RaceA);
            return Find<UserControlUmaList>(form, "userControlUmaList1");
        }

        /// <summary>
        /// The horse numbers of the panels from top to bottom.
        /// </summary>
        public static int[] Order(UserControlUmaList list)
        {
            return list.GetUmaPanelList().OrderBy(p => p.Top).Select(p => p.Uma.Umaban).ToArray();
        }

        public static void Tick(UserControlUmaList list, int column, params int[] umaban)
        {
            foreach (var panel in list.GetUmaPanelList().Where(p => umaban.Contains(p.Uma.Umaban)))
            {
                panel.SetCheckBox(column, true);
            }
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The rows of an odds list as "組合せ オッズ".
        /// </summary>
        public static string[] Rows(frmMain form, string listName)
        {
            return Find<ListViewOdds>(form, listName).Items.Cast<ListViewItem>()
                .Select(i => i.Text + " " + i.SubItems[1].Text.Trim()).ToArray();
        }
    }
}
