/*
 * Title row shown above the runner rows that forwards clicks to the owning UserControlUmaList.
 * Each column title calls that list's matching sort method, and each check box sets the same check
 * column on every row. The constructor takes the owning list and whether only one check column is
 * used. In that mode the second box is hidden and the name, age, weight and odds titles move left.
 */
namespace OddsComp
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// The title row over the horse panels. A click on a title sorts the list by that column, and
    /// the check box over a check column ticks or clears the whole column.
    /// </summary>
    internal class UserControlUmaHeader : UserControl
    {
        /// <summary>
        /// Every click handler calls into this list, so it is set in the constructor right after
        /// the controls are built.
        /// </summary>
        private readonly UserControlUmaList umaList;

        private IContainer components = null;
        private Label lblUmaban;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Label lblName;
        private Label lblSeirei;
        private Label lblBataijyu;
        private Label lblKisyu;
        private Label lblFutan;
        private Label lblOdds;

        public UserControlUmaHeader(UserControlUmaList parent, bool singleCheckBox)
        {
            this.InitializeComponent();
            this.umaList = parent;

            // The titles move as the labels of UserControlUmaPanel do.
            if (singleCheckBox)
            {
                this.checkBox2.Visible = false;

                // Only the name, age, body weight and odds titles move by 20 pixels; the jockey
                // and burden titles keep their positions.
                var shift = 20;
                this.lblName.Left -= shift;
                this.lblSeirei.Left -= shift;
                this.lblBataijyu.Left -= shift;
                this.lblOdds.Left -= shift;
            }
        }

        private void LblUmaban_Click(object sender, EventArgs e)
        {
            this.umaList.SortByUmaban();
        }

        private void LblName_Click(object sender, EventArgs e)
        {
            this.umaList.SortByBamei();
        }

        private void LblSeirei_Click(object sender, EventArgs e)
        {
            this.umaList.SortBySeirei();
        }

        private void LblBataijyu_Click(object sender, EventArgs e)
        {
            this.umaList.SortByBataijyu();
        }

        private void LblKisyu_Click(object sender, EventArgs e)
        {
            this.umaList.SortByKisyu();
        }

        private void LblFutan_Click(object sender, EventArgs e)
        {
            this.umaList.SortByFutan();
        }

        private void LblOdds_Click(object sender, EventArgs e)
        {
            this.umaList.SortByOdds();
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Passes column number 1 with the box's new state, so ticking it ticks that column on
            // every row and clearing it clears them all.
            this.umaList.SetAllCheckBoxN(1, this.checkBox1.Checked);
        }

        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the first box, but for check column 2, which is hidden in single-column
            // mode.
            this.umaList.SetAllCheckBoxN(2, this.checkBox2.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            // Child controls are owned by Controls and are released by base.Dispose; components
            // only holds non-visual designer parts.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the titles at fixed pixel positions and wires the Click and CheckedChanged
        /// handlers, so renaming a handler means updating it here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUmaban = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblSeirei = new System.Windows.Forms.Label();
            this.lblBataijyu = new System.Windows.Forms.Label();
            this.lblKisyu = new System.Windows.Forms.Label();
            this.lblFutan = new System.Windows.Forms.Label();
            this.lblOdds = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblUmaban
            // 
            this.lblUmaban.AutoSize = true;
            this.lblUmaban.Location = new System.Drawing.Point(11, 5);
            this.lblUmaban.Name = "lblUmaban";
            this.lblUmaban.Size = new System.Drawing.Size(29, 12);
            this.lblUmaban.TabIndex = 0;
            this.lblUmaban.Text = "馬番";
            this.lblUmaban.Click += new System.EventHandler(this.LblUmaban_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(50, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(71, 4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.CheckBox2_CheckedChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(94, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "馬名";
            this.lblName.Click += new System.EventHandler(this.LblName_Click);
            // 
            // lblSeirei
            // 
            this.lblSeirei.AutoSize = true;
            this.lblSeirei.Location = new System.Drawing.Point(220, 5);
            this.lblSeirei.Name = "lblSeirei";
            this.lblSeirei.Size = new System.Drawing.Size(29, 12);
            this.lblSeirei.TabIndex = 4;
            this.lblSeirei.Text = "性齢";
            this.lblSeirei.Click += new System.EventHandler(this.LblSeirei_Click);
            // 
            // lblBataijyu
            // 
            this.lblBataijyu.AutoSize = true;
            this.lblBataijyu.Location = new System.Drawing.Point(266, 5);
            this.lblBataijyu.Name = "lblBataijyu";
            this.lblBataijyu.Size = new System.Drawing.Size(41, 12);
            this.lblBataijyu.TabIndex = 5;
            this.lblBataijyu.Text = "馬体重";
            this.lblBataijyu.Click += new System.EventHandler(this.LblBataijyu_Click);
            // 
            // lblKisyu
            // 
            this.lblKisyu.AutoSize = true;
            this.lblKisyu.Location = new System.Drawing.Point(330, 5);
            this.lblKisyu.Name = "lblKisyu";
            this.lblKisyu.Size = new System.Drawing.Size(29, 12);
            this.lblKisyu.TabIndex = 6;
            this.lblKisyu.Text = "騎手";
            this.lblKisyu.Click += new System.EventHandler(this.LblKisyu_Click);
            // 
            // lblFutan
            // 
            this.lblFutan.AutoSize = true;
            this.lblFutan.Location = new System.Drawing.Point(420, 5);
            this.lblFutan.Name = "lblFutan";
            this.lblFutan.Size = new System.Drawing.Size(29, 12);
            this.lblFutan.TabIndex = 7;
            this.lblFutan.Text = "斤量";
            this.lblFutan.Click += new System.EventHandler(this.LblFutan_Click);
            // 
            // lblOdds
            // 
            this.lblOdds.Location = new System.Drawing.Point(479, 5);
            this.lblOdds.Name = "lblOdds";
            this.lblOdds.Size = new System.Drawing.Size(46, 12);
            this.lblOdds.TabIndex = 8;
            this.lblOdds.Text = "オッズ";
            this.lblOdds.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblOdds.Click += new System.EventHandler(this.LblOdds_Click);
            // 
            // UserControlUmaHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblOdds);
            this.Controls.Add(this.lblFutan);
            this.Controls.Add(this.lblKisyu);
            this.Controls.Add(this.lblBataijyu);
            this.Controls.Add(this.lblSeirei);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.lblUmaban);
            this.Name = "UserControlUmaHeader";
            this.Size = new System.Drawing.Size(535, 22);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
