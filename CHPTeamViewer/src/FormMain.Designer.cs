namespace CHPTeamViewer
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TreeView treeViewFiles;
        private System.Windows.Forms.ListBox listBoxOwners;
        private System.Windows.Forms.ListBox listBoxTeams;
        private UserControlTeam userControlTeam1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.treeViewFiles = new System.Windows.Forms.TreeView();
            this.listBoxOwners = new System.Windows.Forms.ListBox();
            this.listBoxTeams = new System.Windows.Forms.ListBox();
            this.userControlTeam1 = new UserControlTeam();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(757, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpen});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(66, 20);
            this.toolStripMenuItemFile.Text = "ファイル(&F)";
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemOpen.Text = "フォルダを開く...";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // treeViewFiles
            // 
            this.treeViewFiles.HideSelection = false;
            this.treeViewFiles.Location = new System.Drawing.Point(12, 27);
            this.treeViewFiles.Name = "treeViewFiles";
            this.treeViewFiles.Size = new System.Drawing.Size(237, 200);
            this.treeViewFiles.TabIndex = 1;
            this.treeViewFiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFiles_AfterSelect);
            // 
            // listBoxOwners
            // 
            this.listBoxOwners.FormattingEnabled = true;
            this.listBoxOwners.ItemHeight = 12;
            this.listBoxOwners.Location = new System.Drawing.Point(260, 27);
            this.listBoxOwners.Name = "listBoxOwners";
            this.listBoxOwners.Size = new System.Drawing.Size(237, 196);
            this.listBoxOwners.TabIndex = 2;
            this.listBoxOwners.SelectedIndexChanged += new System.EventHandler(this.listBoxOwners_SelectedIndexChanged);
            // 
            // listBoxTeams
            // 
            this.listBoxTeams.FormattingEnabled = true;
            this.listBoxTeams.ItemHeight = 12;
            this.listBoxTeams.Location = new System.Drawing.Point(508, 27);
            this.listBoxTeams.Name = "listBoxTeams";
            this.listBoxTeams.Size = new System.Drawing.Size(237, 196);
            this.listBoxTeams.TabIndex = 3;
            this.listBoxTeams.SelectedIndexChanged += new System.EventHandler(this.listBoxTeams_SelectedIndexChanged);
            // 
            // userControlTeam1
            // 
            this.userControlTeam1.Location = new System.Drawing.Point(12, 233);
            this.userControlTeam1.Name = "userControlTeam1";
            this.userControlTeam1.Size = new System.Drawing.Size(733, 240);
            this.userControlTeam1.TabIndex = 4;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 485);
            this.Controls.Add(this.userControlTeam1);
            this.Controls.Add(this.listBoxTeams);
            this.Controls.Add(this.listBoxOwners);
            this.Controls.Add(this.treeViewFiles);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "CHPTeamViewer";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
