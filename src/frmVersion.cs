/*
 * Version dialog. It replaces the designer's placeholder name and version with values from
 * CurrentApp. Clicking the link label opens its text with the default handler, and OK or Escape
 * closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OddsComp {
	/// <summary>
	/// バージョン情報フォームクラス。
	/// </summary>
	public class frmVersion : System.Windows.Forms.Form {
		#region Designer作成のコード
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.LinkLabel lblURL;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// フォームクラスのコンストラクタ。
		/// </summary>
		public frmVersion() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// アセンブリ情報の設定
			this.lblName.Text    = CurrentApp.Name;
			// Set after InitializeComponent, so these values overwrite the placeholder texts the
			// designer assigns.
			this.lblVersion.Text = CurrentApp.Version;
		}

		/// <summary>
		/// OKボタンをクリックしたときに呼び出され、フォームを閉じます。
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// リンク箇所をクリックしたときに呼び出され、加工サイトにジャンプします。
		/// </summary>
		private void lblURL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// 加工サイトを既定のブラウザで表示
			System.Diagnostics.Process.Start(this.lblURL.Text);
		}

		/// <summary>
		/// Escキー押下時にフォームを閉じます。
		/// </summary>
		private void frmVersion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// KeyPreview is enabled in InitializeComponent, so the form receives Escape before the
			// focused control does.
			if(e.KeyData == System.Windows.Forms.Keys.Escape) {
				// Escape goes through the OK button's click handler, so both paths close the form
				// the same way.
				this.btnOK.PerformClick();
			}
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Designer components are disposed only on explicit disposal, not when called with
			// disposing false.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVersion));
			this.lblURL = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblURL
			// 
			this.lblURL.AutoSize = true;
			this.lblURL.Location = new System.Drawing.Point(92, 64);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(117, 12);
			this.lblURL.TabIndex = 19;
			this.lblURL.TabStop = true;
			this.lblURL.Text = "https://www.sample-works.example/";
			this.lblURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblURL_LinkClicked);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(14, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 20;
			this.pictureBox1.TabStop = false;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblName.Location = new System.Drawing.Point(92, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(84, 15);
			this.lblName.TabIndex = 21;
			this.lblName.Text = "馬体重グラフ";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblVersion.Location = new System.Drawing.Point(261, 16);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(60, 15);
			this.lblVersion.TabIndex = 22;
			this.lblVersion.Text = "ver.0.0.0";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(92, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 15);
			this.label2.TabIndex = 23;
			this.label2.Text = "(C)サンプル工房";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(357, 49);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(77, 27);
			this.btnOK.TabIndex = 24;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmVersion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(448, 90);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblURL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVersion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVersion_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
