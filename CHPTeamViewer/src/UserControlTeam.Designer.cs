namespace CHPTeamViewer
{
    partial class UserControlTeam
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBoxTeamEmblem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelOwnerName;
        private System.Windows.Forms.Label labelTeamName;
        private System.Windows.Forms.Label labelFormation;
        private UserControlUnit userControlUnit3;
        private UserControlUnit userControlUnit2;
        private UserControlUnit userControlUnit1;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxTeamEmblem = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelFormation = new System.Windows.Forms.Label();
            this.labelOwnerName = new System.Windows.Forms.Label();
            this.labelTeamName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.userControlUnit3 = new UserControlUnit();
            this.userControlUnit1 = new UserControlUnit();
            this.userControlUnit2 = new UserControlUnit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTeamEmblem)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(102, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "チーム名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(102, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "OWNER";
            // 
            // pictureBoxTeamEmblem
            // 
            this.pictureBoxTeamEmblem.Location = new System.Drawing.Point(19, 18);
            this.pictureBoxTeamEmblem.Name = "pictureBoxTeamEmblem";
            this.pictureBoxTeamEmblem.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxTeamEmblem.TabIndex = 10;
            this.pictureBoxTeamEmblem.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.userControlUnit3);
            this.groupBox1.Controls.Add(this.userControlUnit2);
            this.groupBox1.Controls.Add(this.userControlUnit1);
            this.groupBox1.Controls.Add(this.labelFormation);
            this.groupBox1.Controls.Add(this.labelOwnerName);
            this.groupBox1.Controls.Add(this.labelTeamName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pictureBoxTeamEmblem);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(728, 235);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // labelFormation
            // 
            this.labelFormation.AutoSize = true;
            this.labelFormation.Location = new System.Drawing.Point(57, 16);
            this.labelFormation.Name = "labelFormation";
            this.labelFormation.Size = new System.Drawing.Size(41, 36);
            this.labelFormation.TabIndex = 18;
            this.labelFormation.Text = "○○○\r\n○○○\r\n○○○";
            // 
            // labelOwnerName
            // 
            this.labelOwnerName.AutoSize = true;
            this.labelOwnerName.Location = new System.Drawing.Point(154, 35);
            this.labelOwnerName.Name = "labelOwnerName";
            this.labelOwnerName.Size = new System.Drawing.Size(35, 12);
            this.labelOwnerName.TabIndex = 17;
            this.labelOwnerName.Text = "label3";
            // 
            // labelTeamName
            // 
            this.labelTeamName.AutoSize = true;
            this.labelTeamName.Location = new System.Drawing.Point(154, 20);
            this.labelTeamName.Name = "labelTeamName";
            this.labelTeamName.Size = new System.Drawing.Size(35, 12);
            this.labelTeamName.TabIndex = 16;
            this.labelTeamName.Text = "label4";
            // 
            // userControlUnit3
            // 
            this.userControlUnit3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userControlUnit3.Location = new System.Drawing.Point(486, 55);
            this.userControlUnit3.Name = "userControlUnit3";
            this.userControlUnit3.Size = new System.Drawing.Size(234, 174);
            this.userControlUnit3.TabIndex = 21;
            // 
            // userControlUnit1
            // 
            this.userControlUnit1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userControlUnit1.Location = new System.Drawing.Point(6, 55);
            this.userControlUnit1.Name = "userControlUnit1";
            this.userControlUnit1.Size = new System.Drawing.Size(234, 174);
            this.userControlUnit1.TabIndex = 19;
            // 
            // userControlUnit2
            // 
            this.userControlUnit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userControlUnit2.Location = new System.Drawing.Point(246, 55);
            this.userControlUnit2.Name = "userControlUnit2";
            this.userControlUnit2.Size = new System.Drawing.Size(234, 174);
            this.userControlUnit2.TabIndex = 20;
            // 
            // UserControlTeam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UserControlTeam";
            this.Size = new System.Drawing.Size(733, 240);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTeamEmblem)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
