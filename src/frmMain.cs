/*
 * Main window. On load it connects to JV-Link through the JRA singleton and builds a date, course
 * and race tree. Picking a race fills the runner list, and the 2頭 and 3頭 buttons turn the checked
 * horse numbers into bet combinations whose odds fill four list views. m_CurrentRace is the state
 * every handler shares, and each action returns early while it is null. The status bar reports
 * each step, and closing the form disconnects JV-Link.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OddsComp {
	/// <summary>
	/// メインフォームクラス。
	/// </summary>
	public class frmMain : System.Windows.Forms.Form {
		/// <summary>
		/// 選択中のレース
		/// </summary>
		private Race m_CurrentRace;

		#region Designer作成のコード
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuVersion;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;
		/// <summary>
		/// Hidden ActiveX control that needs the form as its host; it is passed to JRA.Connect on
		/// load.
		/// </summary>
		private AxJVDTLabLib.AxJVLink axJVLink1;
		private System.Windows.Forms.TreeView treeRace;
		private System.Windows.Forms.Label lblRaceName;
		private System.Windows.Forms.RadioButton rdoBox;
		private System.Windows.Forms.RadioButton rdoNagasi;
		private System.Windows.Forms.CheckBox chkMulti;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btn2;
		private System.Windows.Forms.Button btn3;
		private System.Windows.Forms.Panel pnlUma;
		private UserControlUmaList userControlUmaList1;
		private System.Windows.Forms.Label lblUmaren;
		private System.Windows.Forms.Label lblUmatan;
		private System.Windows.Forms.Label lblSanrenpuku;
		private System.Windows.Forms.Label lblSanrentan;
		private ListViewOdds lvUmaren;
		private ListViewOdds lvUmatan;
		private ListViewOdds lvSanrenpuku;
		private ListViewOdds lvSanrentan;

		/// <summary>
		/// フォームクラスのコンストラクタ。
		/// </summary>
		public frmMain() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// CurrentApp.Init must already have run, or Name is null and the title is blank.
			this.Text = CurrentApp.Name;
		}

		/// <summary>
		/// フォームの読み込み時にJV-Linkに接続し、レースプログラムを表示します。
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e) {
			// SetState repaints the status strip at once, so this text shows while the blocking
			// JV-Link load runs on the UI thread.
			SetState(State.Processing, "レース情報を取得中...");
			try {
				JRA jra = JRA.GetInstance();
				// Connect must come before GetRaceProgram; a failure in any step lands in the
				// catch, which leaves the tree unfilled but keeps the form open.
				jra.Connect(this.axJVLink1);
				ShowRaceProgram(jra.GetRaceProgram());
				SetState(State.Normal, "レース情報を取得しました。");
			}
			catch(Exception ex) {
				SetState(State.Error, ex.Message);
				Common.ShowErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// フォームを閉じたときにJV-Linkを切断します。
		/// </summary>
		private void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			// Runs even if loading failed, and always on the same JRA singleton.
			JRA.GetInstance().Disconnect();
		}

		/// <summary>
		/// レースプログラムを 開催日→競馬場→レース のツリーで表示します。
		/// </summary>
		private void ShowRaceProgram(RaceProgram raceProgram) {
			this.treeRace.BeginUpdate();
			this.treeRace.Nodes.Clear();
			// Dates are ordered by their DateID text, courses keep their dictionary order, and
			// races are ordered by SortKey.
			foreach(RaceDate date in raceProgram.RaceDates.Values.OrderBy(a => a.DateID)) {
				// Inserting at index 6 before index 4 keeps both positions valid, so "YYYYMMDD"
				// becomes "YYYY/MM/DD".
				TreeNode dateNode = this.treeRace.Nodes.Add(date.DateID.Insert(6, "/").Insert(4, "/"));
				foreach(RaceCourse course in date.RaceCourses.Values) {
					TreeNode courseNode = dateNode.Nodes.Add(course.Name);
					foreach(Race race in course.Races.OrderBy(a => a.SortKey)) {
						TreeNode raceNode = courseNode.Nodes.Add(
							race.No.ToString().PadLeft(2) + "R " + race.HassouDisp + " " + race.NameForRacePanel);
						// Only race nodes carry a Tag; treeRace_AfterSelect relies on this to
						// ignore date and course nodes.
						raceNode.Tag = race;
						// 締切済みのレースは灰色
						if(race.IsClosed) {
							raceNode.ForeColor = Color.Gray;
						}
					}
				}
			}
			this.treeRace.ExpandAll();
			// Paired with BeginUpdate so the tree repaints once after all nodes are added.
			this.treeRace.EndUpdate();
		}

		/// <summary>
		/// 選択中のレースの出馬表を表示します。
		/// </summary>
		private void ShowCurrentRace() {
			// Switching box or flow mode calls this before any race is picked, so it must do
			// nothing then.
			if(m_CurrentRace == null) {
				return;
			}
			this.lblRaceName.Text = m_CurrentRace.NameForRaceView;
			SetState(State.Processing, "出馬表を取得中...");
			// ボックスはチェック列1つ、流しは軸(列1)と相手(列2)
			this.userControlUmaList1.ShowUmaList(m_CurrentRace, this.rdoBox.Checked);
			// 前に表示したオッズをクリア
			this.lvUmaren.ShowOdds(null);
			this.lvUmatan.ShowOdds(null);
			this.lvSanrenpuku.ShowOdds(null);
			this.lvSanrentan.ShowOdds(null);
			// Closed races still show their runners; only the status text and colour differ.
			if(m_CurrentRace.IsClosed) {
				SetState(State.Notice, "このレースは締切済みです。");
			}
			else {
				SetState(State.Normal, "出馬表を取得しました。");
			}
		}

		/// <summary>
		/// 状態をステータスバーに表示します。
		/// </summary>
		private void SetState(State state, string message) {
			this.lblStatus.Text = message;
			// Error shows red, Notice dark orange, and Normal or Processing use the default text
			// colour.
			switch(state) {
				case State.Error:
					this.lblStatus.ForeColor = Color.Red;
					break;
				case State.Notice:
					this.lblStatus.ForeColor = Color.DarkOrange;
					break;
				default:
					this.lblStatus.ForeColor = SystemColors.ControlText;
					break;
			}
			// Forces an immediate repaint, because callers often keep the UI thread busy right
			// afterwards.
			this.statusStrip1.Refresh();
		}

		private void treeRace_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			// Date and course nodes have no Race in Tag, so selecting them keeps the current race
			// and display.
			Race race = e.Node.Tag as Race;
			if(race != null) {
				m_CurrentRace = race;
				ShowCurrentRace();
			}
		}

		/// <summary>
		/// ボックス・流しを切り替えたときに出馬表を表示し直します。
		/// </summary>
		private void rdoBox_CheckedChanged(object sender, System.EventArgs e) {
			// Only rdoBox is wired, and switching either way changes its Checked state, so the
			// list is rebuilt once per switch.
			ShowCurrentRace();
		}

		private void btnUpdate_Click(object sender, System.EventArgs e) {
			// Refreshes runner data in place and leaves the odds lists untouched.
			this.userControlUmaList1.UpdateUmaInfo();
		}

		/// <summary>
		/// 2頭の組合せ(馬連・馬単)のオッズを表示します。
		/// </summary>
		private void btn2_Click(object sender, System.EventArgs e) {
			if(m_CurrentRace == null) {
				return;
			}
			OddsPair[] umaren, umatan;
			// Box mode reads only the first check column; flow mode reads both columns and passes
			// the multi flag.
			if(this.rdoBox.Checked) {
				m_CurrentRace.GetBox2Pairs(this.userControlUmaList1.GetCheckedNumbers1(), out umaren, out umatan);
			}
			else {
				m_CurrentRace.GetNagasi2Pairs(this.userControlUmaList1.GetCheckedNumbers1(),
					this.userControlUmaList1.GetCheckedNumbers2(), this.chkMulti.Checked, out umaren, out umatan);
			}
			// Only the two-horse lists change; the three-horse lists keep whatever they showed.
			this.lvUmaren.ShowOdds(umaren);
			this.lvUmatan.ShowOdds(umatan);
		}

		/// <summary>
		/// 3頭の組合せ(3連複・3連単)のオッズを表示します。
		/// </summary>
		private void btn3_Click(object sender, System.EventArgs e) {
			if(m_CurrentRace == null) {
				return;
			}
			OddsPair[] sanrenpuku, sanrentan;
			if(this.rdoBox.Checked) {
				m_CurrentRace.GetBox3Pairs(this.userControlUmaList1.GetCheckedNumbers1(), out sanrenpuku, out sanrentan);
			}
			else {
				m_CurrentRace.GetNagasi3Pairs(this.userControlUmaList1.GetCheckedNumbers1(),
					this.userControlUmaList1.GetCheckedNumbers2(), this.chkMulti.Checked, out sanrenpuku, out sanrentan);
			}
			// Only the three-horse lists change; the two-horse lists keep their contents.
			this.lvSanrenpuku.ShowOdds(sanrenpuku);
			this.lvSanrentan.ShowOdds(sanrentan);
		}

		private void mnuExit_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void mnuVersion_Click(object sender, System.EventArgs e) {
			// A modal dialog is not disposed when it closes, so using disposes it after ShowDialog
			// returns.
			using(frmVersion frm = new frmVersion()) {
				frm.ShowDialog(this);
			}
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The designer container is released only on explicit disposal, not during
			// finalization.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.axJVLink1 = new AxJVDTLabLib.AxJVLink();
			this.treeRace = new System.Windows.Forms.TreeView();
			this.lblRaceName = new System.Windows.Forms.Label();
			this.rdoBox = new System.Windows.Forms.RadioButton();
			this.rdoNagasi = new System.Windows.Forms.RadioButton();
			this.chkMulti = new System.Windows.Forms.CheckBox();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btn2 = new System.Windows.Forms.Button();
			this.btn3 = new System.Windows.Forms.Button();
			this.pnlUma = new System.Windows.Forms.Panel();
			this.userControlUmaList1 = new OddsComp.UserControlUmaList();
			this.lblUmaren = new System.Windows.Forms.Label();
			this.lblUmatan = new System.Windows.Forms.Label();
			this.lblSanrenpuku = new System.Windows.Forms.Label();
			this.lblSanrentan = new System.Windows.Forms.Label();
			this.lvUmaren = new OddsComp.ListViewOdds();
			this.lvUmatan = new OddsComp.ListViewOdds();
			this.lvSanrenpuku = new OddsComp.ListViewOdds();
			this.lvSanrentan = new OddsComp.ListViewOdds();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.pnlUma.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuHelp});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1084, 24);
			this.menuStrip1.TabIndex = 0;
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Text = "ファイル(&F)";
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Text = "終了(&X)";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuVersion});
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Text = "ヘルプ(&H)";
			// 
			// mnuVersion
			// 
			this.mnuVersion.Name = "mnuVersion";
			this.mnuVersion.Text = "バージョン情報(&A)";
			this.mnuVersion.Click += new System.EventHandler(this.mnuVersion_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblStatus});
			this.statusStrip1.Location = new System.Drawing.Point(0, 648);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1084, 22);
			this.statusStrip1.TabIndex = 1;
			// 
			// lblStatus
			// 
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 17);
			// 
			// axJVLink1
			// 
			this.axJVLink1.Enabled = true;
			this.axJVLink1.Location = new System.Drawing.Point(1050, 0);
			this.axJVLink1.Name = "axJVLink1";
			this.axJVLink1.Size = new System.Drawing.Size(16, 16);
			this.axJVLink1.TabIndex = 2;
			this.axJVLink1.Visible = false;
			// 
			// treeRace
			// 
			this.treeRace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.treeRace.HideSelection = false;
			this.treeRace.Location = new System.Drawing.Point(12, 30);
			this.treeRace.Name = "treeRace";
			this.treeRace.Size = new System.Drawing.Size(230, 612);
			this.treeRace.TabIndex = 3;
			this.treeRace.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeRace_AfterSelect);
			// 
			// lblRaceName
			// 
			this.lblRaceName.AutoSize = true;
			this.lblRaceName.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblRaceName.Location = new System.Drawing.Point(250, 32);
			this.lblRaceName.Name = "lblRaceName";
			this.lblRaceName.Size = new System.Drawing.Size(0, 15);
			this.lblRaceName.TabIndex = 4;
			// 
			// rdoBox
			// 
			this.rdoBox.AutoSize = true;
			this.rdoBox.Checked = true;
			this.rdoBox.Location = new System.Drawing.Point(250, 58);
			this.rdoBox.Name = "rdoBox";
			this.rdoBox.Size = new System.Drawing.Size(65, 16);
			this.rdoBox.TabIndex = 5;
			this.rdoBox.TabStop = true;
			this.rdoBox.Text = "ボックス";
			this.rdoBox.UseVisualStyleBackColor = true;
			this.rdoBox.CheckedChanged += new System.EventHandler(this.rdoBox_CheckedChanged);
			// 
			// rdoNagasi
			// 
			this.rdoNagasi.AutoSize = true;
			this.rdoNagasi.Location = new System.Drawing.Point(325, 58);
			this.rdoNagasi.Name = "rdoNagasi";
			this.rdoNagasi.Size = new System.Drawing.Size(47, 16);
			this.rdoNagasi.TabIndex = 6;
			this.rdoNagasi.Text = "流し";
			this.rdoNagasi.UseVisualStyleBackColor = true;
			// 
			// chkMulti
			// 
			this.chkMulti.AutoSize = true;
			this.chkMulti.Location = new System.Drawing.Point(385, 58);
			this.chkMulti.Name = "chkMulti";
			this.chkMulti.Size = new System.Drawing.Size(50, 16);
			this.chkMulti.TabIndex = 7;
			this.chkMulti.Text = "マルチ";
			this.chkMulti.UseVisualStyleBackColor = true;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(470, 54);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(75, 23);
			this.btnUpdate.TabIndex = 8;
			this.btnUpdate.Text = "更新";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btn2
			// 
			this.btn2.Location = new System.Drawing.Point(555, 54);
			this.btn2.Name = "btn2";
			this.btn2.Size = new System.Drawing.Size(75, 23);
			this.btn2.TabIndex = 9;
			this.btn2.Text = "2頭";
			this.btn2.UseVisualStyleBackColor = true;
			this.btn2.Click += new System.EventHandler(this.btn2_Click);
			// 
			// btn3
			// 
			this.btn3.Location = new System.Drawing.Point(640, 54);
			this.btn3.Name = "btn3";
			this.btn3.Size = new System.Drawing.Size(75, 23);
			this.btn3.TabIndex = 10;
			this.btn3.Text = "3頭";
			this.btn3.UseVisualStyleBackColor = true;
			this.btn3.Click += new System.EventHandler(this.btn3_Click);
			// 
			// pnlUma
			// 
			this.pnlUma.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.pnlUma.AutoScroll = true;
			this.pnlUma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlUma.Controls.Add(this.userControlUmaList1);
			this.pnlUma.Location = new System.Drawing.Point(250, 84);
			this.pnlUma.Name = "pnlUma";
			this.pnlUma.Size = new System.Drawing.Size(560, 558);
			this.pnlUma.TabIndex = 11;
			// 
			// userControlUmaList1
			// 
			this.userControlUmaList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlUmaList1.Location = new System.Drawing.Point(0, 0);
			this.userControlUmaList1.Name = "userControlUmaList1";
			this.userControlUmaList1.Size = new System.Drawing.Size(556, 100);
			this.userControlUmaList1.TabIndex = 0;
			// 
			// lblUmaren
			// 
			this.lblUmaren.AutoSize = true;
			this.lblUmaren.Location = new System.Drawing.Point(820, 84);
			this.lblUmaren.Name = "lblUmaren";
			this.lblUmaren.Size = new System.Drawing.Size(29, 12);
			this.lblUmaren.TabIndex = 12;
			this.lblUmaren.Text = "馬連";
			// 
			// lblUmatan
			// 
			this.lblUmatan.AutoSize = true;
			this.lblUmatan.Location = new System.Drawing.Point(950, 84);
			this.lblUmatan.Name = "lblUmatan";
			this.lblUmatan.Size = new System.Drawing.Size(29, 12);
			this.lblUmatan.TabIndex = 13;
			this.lblUmatan.Text = "馬単";
			// 
			// lblSanrenpuku
			// 
			this.lblSanrenpuku.AutoSize = true;
			this.lblSanrenpuku.Location = new System.Drawing.Point(820, 366);
			this.lblSanrenpuku.Name = "lblSanrenpuku";
			this.lblSanrenpuku.Size = new System.Drawing.Size(41, 12);
			this.lblSanrenpuku.TabIndex = 14;
			this.lblSanrenpuku.Text = "3連複";
			// 
			// lblSanrentan
			// 
			this.lblSanrentan.AutoSize = true;
			this.lblSanrentan.Location = new System.Drawing.Point(950, 366);
			this.lblSanrentan.Name = "lblSanrentan";
			this.lblSanrentan.Size = new System.Drawing.Size(41, 12);
			this.lblSanrentan.TabIndex = 15;
			this.lblSanrentan.Text = "3連単";
			// 
			// lvUmaren
			// 
			this.lvUmaren.Location = new System.Drawing.Point(820, 100);
			this.lvUmaren.Name = "lvUmaren";
			this.lvUmaren.Size = new System.Drawing.Size(125, 258);
			this.lvUmaren.TabIndex = 16;
			// 
			// lvUmatan
			// 
			this.lvUmatan.Location = new System.Drawing.Point(950, 100);
			this.lvUmatan.Name = "lvUmatan";
			this.lvUmatan.Size = new System.Drawing.Size(125, 258);
			this.lvUmatan.TabIndex = 17;
			// 
			// lvSanrenpuku
			// 
			this.lvSanrenpuku.Location = new System.Drawing.Point(820, 382);
			this.lvSanrenpuku.Name = "lvSanrenpuku";
			this.lvSanrenpuku.Size = new System.Drawing.Size(125, 260);
			this.lvSanrenpuku.TabIndex = 18;
			// 
			// lvSanrentan
			// 
			this.lvSanrentan.Location = new System.Drawing.Point(950, 382);
			this.lvSanrentan.Name = "lvSanrentan";
			this.lvSanrentan.Size = new System.Drawing.Size(125, 260);
			this.lvSanrentan.TabIndex = 19;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1084, 670);
			this.Controls.Add(this.lvSanrentan);
			this.Controls.Add(this.lvSanrenpuku);
			this.Controls.Add(this.lvUmatan);
			this.Controls.Add(this.lvUmaren);
			this.Controls.Add(this.lblSanrentan);
			this.Controls.Add(this.lblSanrenpuku);
			this.Controls.Add(this.lblUmatan);
			this.Controls.Add(this.lblUmaren);
			this.Controls.Add(this.pnlUma);
			this.Controls.Add(this.btn3);
			this.Controls.Add(this.btn2);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.chkMulti);
			this.Controls.Add(this.rdoNagasi);
			this.Controls.Add(this.rdoBox);
			this.Controls.Add(this.lblRaceName);
			this.Controls.Add(this.treeRace);
			this.Controls.Add(this.axJVLink1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.pnlUma.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
