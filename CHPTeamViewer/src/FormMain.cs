/*
 * Loads a chosen folder tree of save files into the main window and lets the user browse their
 * teams either by file or by owner. OpenFolder walks the directories recursively through
 * LoadDirectory, which builds tree nodes tagged with CHPDirectory or CHPFile objects and calls
 * LoadFile for each file of exactly SaveFileSize bytes. LoadFile reads the design records and then
 * the team slots, and files every valid team both under its CHPFile and under an Owner in the
 * shared owners list. Selecting a tree node or an owner fills the team list through ShowTeams, and
 * selecting a team hands it to userControlTeam1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CHPTeamViewer
{
    public partial class FormMain : Form
    {
        // セーブファイルの構成.
        private const int SekkeizuCount = 100;      // 先頭から設計図 100 件 (設計図番号順).
        /// <summary>
        /// 667200 is 100 design records of 6672 bytes, and 675520 adds 10 team records of 832
        /// bytes, matching Records.SekkeizuSize and Records.TeamSize in the tests.
        /// </summary>
        private const int TeamOffset = 667200;      // チームの位置.
        private const int TeamCount = 10;           // チーム 10 件 (チーム枠順).
        private const int SaveFileSize = 675520;    // この長さのファイルだけがセーブファイル.

        /// <summary>
        /// LoadFile fills this list as files are read, and only OpenFolder clears it, so owners are
        /// merged across every file in the opened folder.
        /// </summary>
        private List<Owner> owners = new List<Owner>();

        public FormMain()
        {
            InitializeComponent();
            this.userControlTeam1.Team = null;
        }

        // フォルダを開く. 前に表示していたものは置き換える.
        public void OpenFolder(string path)
        {
            // Owners must be cleared before the new tree is loaded, and the owner list box filled
            // only after LoadDirectory returns, because loading is what populates owners.
            this.owners.Clear();
            this.treeViewFiles.Nodes.Clear();
            this.treeViewFiles.Nodes.Add(LoadDirectory(path));
            this.treeViewFiles.ExpandAll();
            this.listBoxOwners.Items.Clear();
            this.listBoxOwners.Items.AddRange(this.owners.ToArray());
            ShowTeams(null);
        }

        // フォルダを読み込み, そのノードを作る. サブフォルダも読む.
        private TreeNode LoadDirectory(string path)
        {
            CHPDirectory dir = new CHPDirectory();
            dir.Path = path;
            TreeNode node = new TreeNode(new DirectoryInfo(path).Name);
            node.Tag = dir;
            string[] subs = Directory.GetDirectories(path);
            // Sorting gives a name-ordered tree and owner order, since GetDirectories and GetFiles
            // promise no particular order.
            Array.Sort(subs);
            foreach (string sub in subs)
            {
                TreeNode child = LoadDirectory(sub);
                dir.Objects.Add(child.Tag);
                node.Nodes.Add(child);
            }
            string[] files = Directory.GetFiles(path);
            Array.Sort(files);
            foreach (string filename in files)
            {
                // セーブファイル以外(PARAM.SFO や画像など)は飛ばす.
                if (new FileInfo(filename).Length != SaveFileSize)
                {
                    continue;
                }
                CHPFile file = LoadFile(filename);
                dir.Objects.Add(file);
                node.Nodes.Add(Path.GetFileName(filename)).Tag = file;
            }
            return node;
        }

        // セーブファイルを読み込む.
        private CHPFile LoadFile(string filename)
        {
            CHPFile file = new CHPFile();
            file.Filename = filename;
            using (FileStream stream = File.OpenRead(filename))
            {
                // 設計図.
                List<CHPData.Sekkeizu> zu = new List<CHPData.Sekkeizu>();
                for (int i = 0; i < SekkeizuCount; i++)
                {
                    // Passing true reads each record in brief form, which still consumes the whole
                    // record but leaves its program empty, so the loop steps through 100
                    // consecutive records.
                    zu.Add(new CHPData.Sekkeizu(stream, true));
                }

                // チーム. 空きの枠は飛ばす.
                stream.Seek(TeamOffset, SeekOrigin.Begin);
                for (int i = 0; i < TeamCount; i++)
                {
                    CHPData.Team data = new CHPData.Team(stream);
                    // An empty slot can be skipped without losing the position, because the Team
                    // constructor consumes its whole record either way, so the next iteration
                    // starts at the next slot.
                    if (!data.IsValid)
                    {
                        continue;
                    }
                    // Team receives the whole design list and the slot index i; the tests expect
                    // design number 5 to resolve to the sixth record read here.
                    Team team = new Team(data, zu, i);
                    file.Teams.Add(team);

                    // 持ち主ごとにまとめる.
                    Owner owner = this.owners.Find(o => o.Name == team.Owner);
                    if (owner == null)
                    {
                        owner = new Owner();
                        owner.Name = team.Owner;
                        this.owners.Add(owner);
                    }
                    owner.Teams.Add(team);
                }
            }
            return file;
        }

        // チームの一覧を入れ替える. 選択中のチームはなくなる.
        private void ShowTeams(List<Team> teams)
        {
            this.listBoxTeams.Items.Clear();
            if (teams != null)
            {
                // ToArray puts a snapshot into the list box, so teams added to the list later
                // would not appear.
                this.listBoxTeams.Items.AddRange(teams.ToArray());
            }
            // Clearing the team here means the detail view never shows a team that is no longer
            // listed.
            this.userControlTeam1.Team = null;
        }

        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                OpenFolder(this.folderBrowserDialog1.SelectedPath);
            }
        }

        private void treeViewFiles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CHPFile file = e.Node.Tag as CHPFile;
            // Directory nodes carry a CHPDirectory tag, so selecting one empties the team list.
            ShowTeams(file != null ? file.Teams : null);
        }

        private void listBoxOwners_SelectedIndexChanged(object sender, EventArgs e)
        {
            Owner owner = this.listBoxOwners.SelectedItem as Owner;
            ShowTeams(owner != null ? owner.Teams : null);
        }

        private void listBoxTeams_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.userControlTeam1.Team = this.listBoxTeams.SelectedItem as Team;
        }
    }
}
