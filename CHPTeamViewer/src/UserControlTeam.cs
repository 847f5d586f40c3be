/*
 * Shows one team in a group box. Setting Team either fills the caption, emblem, name, owner,
 * formation and three unit panels from that team, or blanks them all and disables the control when
 * the value is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CHPTeamViewer
{
    public partial class UserControlTeam : UserControl
    {
        private Team team;
        public Team Team
        {
            get { return this.team; }
            set {
                this.team = value;
                if (this.team == null)
                {
                    this.groupBox1.Text = "-";
                    this.pictureBoxTeamEmblem.Image = null;
                    this.labelTeamName.Text = "-";
                    this.labelOwnerName.Text = "-";
                    this.labelFormation.Text = "";
                    this.userControlUnit1.Setup(null);
                    this.userControlUnit2.Setup(null);
                    this.userControlUnit3.Setup(null);
                    // Disabling also disables every child control, so a blank panel can't be used.
                    this.Enabled = false;
                }
                else
                {
                    // Index is zero-based, so a team with Index 0 is captioned チーム1.
                    this.groupBox1.Text = "チーム" + (this.Team.Index + 1);
                    this.pictureBoxTeamEmblem.Image = this.Team.Emblem;
                    this.labelTeamName.Text = this.Team.Name;
                    this.labelOwnerName.Text = this.team.Owner;
                    this.labelFormation.Text = this.team.Formation;
                    // Sekkeizu needs at least three entries; entries 0, 1 and 2 fill the left,
                    // middle and right panels.
                    this.userControlUnit1.Setup(this.team.Sekkeizu[0]);
                    this.userControlUnit2.Setup(this.team.Sekkeizu[1]);
                    this.userControlUnit3.Setup(this.team.Sekkeizu[2]);
                    this.Enabled = true;
                }
            }
        }
        public UserControlTeam()
        {
            InitializeComponent();
        }
    }
}
