/*
 * Drives the main form end to end. It writes a save file of the exact expected size into a fresh
 * temporary folder, opens that folder, and checks the tree, owner list, team list and team detail
 * controls. The folder is deleted afterwards even if an assertion fails.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CHPTeamViewer.Tests
{
    public class FormMainTests
    {
        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls by name and takes the first match, so a missing name
            // throws instead of returning null.
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void OpensFolderAndShowsTeam()
        {
            string dir = Path.Combine(Path.GetTempPath(), "chp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // 設計図 100 件, チーム 10 枠のセーブファイル.
                MemoryStream save = new MemoryStream();
                // 100 records of SekkeizuSize plus 10 of TeamSize make exactly 675520 bytes, the
                // only length FormMain accepts; only design 5 has content.
                for (int i = 0; i < 100; i++)
                {
                    byte[] zu = i == 5 ? Records.Sekkeizu("アルファ", "A01", 3, new[] { 17, 0, 0, 0, 0 }, 9, 2)
                        : new byte[Records.SekkeizuSize];
                    save.Write(zu, 0, zu.Length);
                }
                // Slot 0 refers to designs 5, 150 and 5, slot 1 is empty, and slot 2 belongs to a
                // second owner; the remaining seven slots are zero-filled and so also empty.
                byte[][] teams = {
                    Records.Team(1, "チームA", "山田", new[] { 5, 150, 5 }, new[] { 4, 0, 8 }),
                    Records.Team(0, "", "", new int[3], new int[3]),
                    Records.Team(2, "チームB", "鈴木", new[] { 5, 5, 5 }, new[] { 0, 1, 2 }),
                };
                for (int i = 0; i < 10; i++)
                {
                    byte[] team = i < teams.Length ? teams[i] : new byte[Records.TeamSize];
                    save.Write(team, 0, team.Length);
                }
                File.WriteAllBytes(Path.Combine(dir, "SAVE.DAT"), save.ToArray());
                // PARAM.SFO has the wrong length, so LoadDirectory skips it and the folder node
                // has a single child.
                File.WriteAllBytes(Path.Combine(dir, "PARAM.SFO"), new byte[1024]);

                using (FormMain form = new FormMain())
                {
                    // Showing the form creates the control handles that the selection events
                    // depend on.
                    form.Show();
                    form.OpenFolder(dir);

                    TreeView tree = Find<TreeView>(form, "treeViewFiles");
                    Assert.Equal(Path.GetFileName(dir), tree.Nodes[0].Text);
                    Assert.Single(tree.Nodes[0].Nodes);
                    Assert.Equal("SAVE.DAT", tree.Nodes[0].Nodes[0].Text);
                    ListBox owners = Find<ListBox>(form, "listBoxOwners");
                    // Owners appear in the order in which their first team was read.
                    Assert.Equal(new[] { "山田", "鈴木" }, new[] { owners.Items[0].ToString(), owners.Items[1].ToString() });

                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    ListBox teamList = Find<ListBox>(form, "listBoxTeams");
                    // There are two teams because the empty slot is skipped.
                    Assert.Equal(2, teamList.Items.Count);
                    teamList.SelectedIndex = 0;

                    Assert.Equal("チーム1", Find<GroupBox>(form, "groupBox1").Text);
                    Assert.Equal("チームA", Find<Label>(form, "labelTeamName").Text);
                    Assert.Equal("山田", Find<Label>(form, "labelOwnerName").Text);
                    string nl = Environment.NewLine;
                    // Formation {4, 0, 8} indexes a row-major 3x3 grid: unit 1 at index 4 is the
                    // centre, unit 2 at index 0 is the top left, and unit 3 at index 8 is the
                    // bottom right.
                    Assert.Equal("②○○" + nl + "○①○" + nl + "○○③" + nl, Find<Label>(form, "labelFormation").Text);
                    Control unit1 = Find<Control>(form, "userControlUnit1");
                    Assert.Equal("アルファ", Find<Label>(unit1, "labelName").Text);
                    Assert.Equal("エッグノッグ", Find<Label>(unit1, "labelBody").Text);
                    Assert.Equal("カノン砲", Find<Label>(unit1, "labelWeapon1").Text);
                    Assert.Equal("100mm + 対爆発", Find<Label>(unit1, "labelArmer").Text);
                    Control unit2 = Find<Control>(form, "userControlUnit2");
                    // Design number 150 lies beyond the 100 records read, and the second unit
                    // shows a dash and is disabled.
                    Assert.Equal("-", Find<Label>(unit2, "labelName").Text);
                    Assert.False(unit2.Enabled);

                    owners.SelectedIndex = 1;
                    Assert.Equal("チームB", teamList.Items[0].ToString());
                    // Switching owner replaces the team list and clears the selected team, which
                    // leaves the team view disabled.
                    Assert.False(Find<UserControlTeam>(form, "userControlTeam1").Enabled);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
