/*
 * Shows a Race as a column of UserControlUmaPanel rows below a UserControlUmaHeader, after
 * GetUmaListFromJVLink has run on the race. ShowUmaList must run first, because it stores the race
 * for UpdateUmaInfo and creates the header whose height SetNewOrder uses as the top of the column.
 * The Sort methods move panels only by changing their Top values, so Controls keeps its creation
 * order. For that reason GetCheckedNumbers1 and GetCheckedNumbers2 sort their own output.
 */
namespace OddsComp
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal class UserControlUmaList : UserControl
    {
        /// <summary>
        /// Race last passed to ShowUmaList; while it is null, UpdateUmaInfo does nothing.
        /// </summary>
        private Race m_CurrentRace;

        /// <summary>
        /// Header created by ShowUmaList; the first panel row starts at its height.
        /// </summary>
        private UserControlUmaHeader m_UmaHeader;

        private IContainer components = null;

        public UserControlUmaList()
        {
            this.InitializeComponent();
        }
        

        public void Clear()
        {
            // Disposing a child also takes it out of Controls.
            for (var i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }

            this.Controls.Clear();
        }

        public void ShowUmaList(Race race, bool singleCheckBox)
        {
            // A null race leaves the current rows and m_CurrentRace untouched.
            if (race == null)
            {
                return;
            }

            this.m_CurrentRace = race;

            this.Clear();
            // This call runs before the loop reads race.UmaList, so the rows reflect what it
            // leaves in that list.
            race.GetUmaListFromJVLink();

            this.m_UmaHeader = new UserControlUmaHeader(this, singleCheckBox);
            this.Controls.Add(this.m_UmaHeader);

            // Rows stack downward from the header's bottom: with a header of height h and rows of
            // height 30, they sit at h, h + 30, h + 60 and so on.
            var y = this.m_UmaHeader.Height;

            foreach (var uma in race.UmaList)
            {
                var umaPanel = new UserControlUmaPanel(uma, singleCheckBox);
                umaPanel.Top = y;
                y += umaPanel.Height;
                umaPanel.Visible = true;
                this.Controls.Add(umaPanel);
            }

            // Grows the control to fit every row, plus a 10-pixel margin below the last one.
            this.Height = y + 10;
        }

        public void UpdateUmaInfo()
        {
            if (this.m_CurrentRace != null)
            {
                // Panels fill their labels from their Uma in their Paint handler, so Refresh
                // repaints them with whatever this call updated.
                this.m_CurrentRace.UpdateUmaInfoFromJVLink();
                this.Refresh();
            }
        }

        /// <summary>
        /// Each number is padded to two digits, so 3 becomes "03" and the string sort gives 03, 07,
        /// 12 instead of 12, 3, 7; the array is empty when no first box is ticked.
        /// </summary>
        public string[] GetCheckedNumbers1()
        {
            var numList = new List<string>();

            foreach (var item in this.Controls)
            {
                if (item is UserControlUmaPanel)
                {
                    var umaPanel = (UserControlUmaPanel)item;

                    if (umaPanel.Check1)
                    {
                        numList.Add(umaPanel.Uma.Umaban.ToString("D2"));
                    }
                }
            }

            numList.Sort();

            return numList.ToArray();
        }

        /// <summary>
        /// Same as GetCheckedNumbers1, but reads the second box.
        /// </summary>
        public string[] GetCheckedNumbers2()
        {
            var numList = new List<string>();

            foreach (var item in this.Controls)
            {
                if (item is UserControlUmaPanel)
                {
                    var umaPanel = (UserControlUmaPanel)item;

                    if (umaPanel.Check2)
                    {
                        numList.Add(umaPanel.Uma.Umaban.ToString("D2"));
                    }
                }
            }

            numList.Sort();

            return numList.ToArray();
        }

        /// <summary>
        /// Collects only the panels, skipping the header and any other child, in Controls order.
        /// </summary>
        public List<UserControlUmaPanel> GetUmaPanelList()
        {
            var list = new List<UserControlUmaPanel>();

            foreach (var item in this.Controls)
            {
                if (item is UserControlUmaPanel)
                {
                    list.Add((UserControlUmaPanel)item);
                }
            }

            return list;
        }

        public void SortByUmaban()
        {
            var list = this.GetUmaPanelList();

            // List.Sort is not stable, so panels with equal keys in this or the other Sort methods
            // may end up in either order.
            list.Sort((a, b) => a.Uma.Umaban - b.Uma.Umaban);

            this.SetNewOrder(list);
        }

        public void SortByBamei()
        {
            var list = this.GetUmaPanelList();

            list.Sort((a, b) => a.Uma.Name.CompareTo(b.Uma.Name));

            this.SetNewOrder(list);
        }

        public void SortBySeirei()
        {
            var list = this.GetUmaPanelList();

            list.Sort((a, b) => a.Uma.SeireiForSort.CompareTo(b.Uma.SeireiForSort));

            this.SetNewOrder(list);
        }

        public void SortByBataijyu()
        {
            var list = this.GetUmaPanelList();

            list.Sort((a, b) => a.Uma.BaTaijyu.CompareTo(b.Uma.BaTaijyu));

            this.SetNewOrder(list);
        }

        public void SortByKisyu()
        {
            var list = this.GetUmaPanelList();

            list.Sort((a, b) => a.Uma.KisyuRyakusyo.CompareTo(b.Uma.KisyuRyakusyo));

            this.SetNewOrder(list);
        }

        public void SortByFutan()
        {
            var list = this.GetUmaPanelList();

            list.Sort((a, b) => a.Uma.Futan.CompareTo(b.Uma.Futan));

            this.SetNewOrder(list);
        }

        public void SortByOdds()
        {
            var list = this.GetUmaPanelList();

            list.Sort((a, b) => a.Uma.Odds.CompareTo(b.Uma.Odds));

            this.SetNewOrder(list);
        }

        /// <summary>
        /// Reassigns Top values in list order, starting at the header's height. It needs
        /// m_UmaHeader to have been set by ShowUmaList, and it leaves the Controls order unchanged.
        /// </summary>
        public void SetNewOrder(List<UserControlUmaPanel> list)
        {
            var y = this.m_UmaHeader.Height;

            foreach (var umaPanel in list)
            {
                umaPanel.Top = y;
                y += umaPanel.Height;
            }
        }

        /// <summary>
        /// A targetNo of 1 sets every panel's first box; any other value sets the second box,
        /// following UserControlUmaPanel.SetCheckBox.
        /// </summary>
        public void SetAllCheckBoxN(int targetNo, bool checkedStatus)
        {
            foreach (var item in this.Controls)
            {
                if (item is UserControlUmaPanel)
                {
                    ((UserControlUmaPanel)item).SetCheckBox(targetNo, checkedStatus);
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControlUmaList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControlUmaList";
            this.Size = new System.Drawing.Size(318, 378);
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
