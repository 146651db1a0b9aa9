/*
 * Displays one Uma as a row of two check boxes, labels for its fields and a colored box holding
 * its number. The Paint handler fills the labels, so each repaint picks up the current values of
 * the Uma object. When singleCheckBox is true, the second box is hidden and the name, Seirei,
 * BaTaijyu and odds labels move 20 pixels left.
 */
namespace OddsComp
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class UserControlUmaPanel : UserControl
    {
        /// <summary>
        /// Set by the constructor; the Paint handler reads it on every repaint.
        /// </summary>
        public Uma Uma;

        private IContainer components = null;
        private Label lblName;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Label lblSeirei;
        private Label lblBataijyu;
        private Label lblOdds;
        private Label lblKisyu;
        private Label lblFutan;

        public bool Check1
        {
            get
            {
                return this.checkBox1.Checked;
            }
        }

        public bool Check2
        {
            get
            {
                return this.checkBox2.Checked;
            }
        }

        public UserControlUmaPanel(Uma uma, bool singleCheckBox)
        {
            this.InitializeComponent();
            this.Uma = uma;

            if (singleCheckBox)
            {
                this.checkBox2.Visible = false;

                var shift = 20;
                this.lblName.Left -= shift;
                this.lblSeirei.Left -= shift;
                this.lblBataijyu.Left -= shift;
                this.lblOdds.Left -= shift;
            }
        }

        private void UserControlUmaPanel_Paint(object sender, PaintEventArgs e)
        {
            var uma = this.Uma;
            this.BackColor = uma.IsTorikeshi ? Color.Silver : Color.White;

            this.lblName.Text = uma.Name;
            this.lblSeirei.Text = uma.Seirei;
            this.lblSeirei.ForeColor = uma.Sex == "牝" ? Color.Red : Color.Black;
            this.lblBataijyu.Text = uma.BaTaijyuDisp;
            this.lblKisyu.Text = uma.KisyuRyakusyo;
            this.lblFutan.Text = uma.Futan.ToString() + uma.Minarai;
            this.lblOdds.Text = uma.OddsDisp;
            // Odds strictly between 0 and 10 show red: 5.2 is red, while 0 and 10.0 stay black.
            this.lblOdds.ForeColor = 0 < uma.Odds && uma.Odds < 10 ? Color.Red : Color.Black;

            Color wakuColor, fontColor;
            // GetWakuColor gives both the fill color for Wakuban and the text color used to draw
            // the number on that fill.
            Common.GetWakuColor(this.Uma.Wakuban, out wakuColor, out fontColor);

            var pen = new Pen(Color.Black);
            var outerRect = new Rectangle(13, 2, 24, 22);
            // This rectangle is the same size as the box but sits 2 pixels further right, so the
            // centered number lands slightly right of the box's center.
            var innerRect = new Rectangle(15, 2, 24, 22);

            var brush = new SolidBrush(wakuColor);
            e.Graphics.FillRectangle(brush, outerRect);
            e.Graphics.DrawRectangle(pen, outerRect);

            var font = new Font("MS Gothic", 10, FontStyle.Bold);
            var flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(e.Graphics, this.Uma.Umaban.ToString(), font, innerRect, fontColor, flags);
            // The pen, brush and font are created on each paint and released here.
            pen.Dispose();
            brush.Dispose();
            font.Dispose();
        }

        /// <summary>
        /// Only a targetNo of 1 selects the first box; 2 or any other value, such as 0, selects the
        /// second.
        /// </summary>
        public void SetCheckBox(int targetNo, bool checkedStatus)
        {
            if (targetNo == 1)
            {
                this.checkBox1.Checked = checkedStatus;
            }
            else
            {
                this.checkBox2.Checked = checkedStatus;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the labels and boxes at fixed x positions. The Paint handler attached at the end
        /// overwrites the texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.lblSeirei = new System.Windows.Forms.Label();
            this.lblBataijyu = new System.Windows.Forms.Label();
            this.lblOdds = new System.Windows.Forms.Label();
            this.lblKisyu = new System.Windows.Forms.Label();
            this.lblFutan = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(94, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(92, 15);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "ナリタブライアン";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(50, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(71, 8);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // lblSeirei
            // 
            this.lblSeirei.AutoSize = true;
            this.lblSeirei.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeirei.Location = new System.Drawing.Point(220, 8);
            this.lblSeirei.Name = "lblSeirei";
            this.lblSeirei.Size = new System.Drawing.Size(30, 15);
            this.lblSeirei.TabIndex = 3;
            this.lblSeirei.Text = "牡5";
            // 
            // lblBataijyu
            // 
            this.lblBataijyu.AutoSize = true;
            this.lblBataijyu.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBataijyu.Location = new System.Drawing.Point(266, 8);
            this.lblBataijyu.Name = "lblBataijyu";
            this.lblBataijyu.Size = new System.Drawing.Size(65, 15);
            this.lblBataijyu.TabIndex = 3;
            this.lblBataijyu.Text = "480(+32)";
            // 
            // lblOdds
            // 
            this.lblOdds.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOdds.Location = new System.Drawing.Point(479, 8);
            this.lblOdds.Name = "lblOdds";
            this.lblOdds.Size = new System.Drawing.Size(46, 15);
            this.lblOdds.TabIndex = 3;
            this.lblOdds.Text = "1.1";
            this.lblOdds.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblKisyu
            // 
            this.lblKisyu.AutoSize = true;
            this.lblKisyu.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKisyu.Location = new System.Drawing.Point(330, 8);
            this.lblKisyu.Name = "lblKisyu";
            this.lblKisyu.Size = new System.Drawing.Size(67, 15);
            this.lblKisyu.TabIndex = 4;
            this.lblKisyu.Text = "騎手名〇";
            // 
            // lblFutan
            // 
            this.lblFutan.AutoSize = true;
            this.lblFutan.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFutan.Location = new System.Drawing.Point(420, 8);
            this.lblFutan.Name = "lblFutan";
            this.lblFutan.Size = new System.Drawing.Size(38, 15);
            this.lblFutan.TabIndex = 4;
            this.lblFutan.Text = "54△";
            // 
            // UserControlUmaPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFutan);
            this.Controls.Add(this.lblKisyu);
            this.Controls.Add(this.lblOdds);
            this.Controls.Add(this.lblBataijyu);
            this.Controls.Add(this.lblSeirei);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.lblName);
            this.Name = "UserControlUmaPanel";
            this.Size = new System.Drawing.Size(535, 30);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserControlUmaPanel_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
