/*
 * Holds the viewer's data for teams and shows one blueprint's details in a small panel. Team is
 * built from a CHPData.Team and a list of blueprints: it copies the emblem and names, resolves
 * three blueprint numbers into list entries, and draws a 3x3 text grid of unit positions.
 * UserControlUnit.Setup fills the panel's value labels from one blueprint, or resets them to
 * dashes and disables the panel when given null. Owner, CHPFile and CHPDirectory are plain
 * containers that group teams or other objects under a name, file name or path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;

using CHPData;

namespace CHPTeamViewer
{
    class Owner
    {
        public String Name;
        /// <summary>
        /// Starts as an empty list, so teams can be added without a null check.
        /// </summary>
        public List<Team> Teams = new List<Team>();

        /// <summary>
        /// List controls show this text, so the owner's name is what appears.
        /// </summary>
        public override String ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A bordered 242 by 176 panel. The fixed captions on the left are locals in
    /// InitializeComponent and are never changed later; only the value labels and the emblem
    /// picture held in fields are rewritten by Setup.
    /// </summary>
    public class UserControlUnit : System.Windows.Forms.UserControl
    {
        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label labelBody;
        private System.Windows.Forms.Label labelWeapon1;
        private System.Windows.Forms.Label labelWeapon2;
        private System.Windows.Forms.Label labelWeapon3;
        private System.Windows.Forms.Label labelWeapon4;
        private System.Windows.Forms.Label labelWeapon5;
        private System.Windows.Forms.Label labelArmer;
        private System.Windows.Forms.Label labelOption1;
        private System.Windows.Forms.Label labelOption2;
        private System.Windows.Forms.Label labelOption3;
        private System.Windows.Forms.Label labelOption4;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.PictureBox pictureBox1;
        #endregion

        /// <summary>
        /// Until Setup is first called, the value labels show the designer's placeholder text, such
        /// as "labelBody".
        /// </summary>
        public UserControlUnit()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        // 設計図のセットアップ
        public void Setup(Sekkeizu zu)
        {
            // セットアップ準備.
            System.Windows.Forms.Label[] optionLabels = new System.Windows.Forms.Label[4] { labelOption1, labelOption2, labelOption3, labelOption4 };
            // Array order matches slot order, so index i fills the label for slot i + 1.
            System.Windows.Forms.Label[] weaponLabels = new System.Windows.Forms.Label[5] { labelWeapon1, labelWeapon2, labelWeapon3, labelWeapon4, labelWeapon5 };

            // セットアップ開始.
            if (zu != null)
            {
                // Re-enable here because a previous null Setup leaves the control disabled.
                Enabled = true;

                // エンブレム.
                pictureBox2.Image = zu.Emblem;

                // 設計図名.
                labelName.Text = zu.Name;

                // 設計図コード名.
                labelCode.Text = zu.CodeName;

                // 機体.
                labelBody.Text = new BodyID(zu.body).ToString();

                // 武装.
                for (int i = 0; i < weaponLabels.Length; i++)
                {
                    // Zero marks an empty weapon slot. weaponID must hold at least five entries
                    // and optionDevice at least four, or this indexing throws.
                    if (zu.weaponID[i] == 0)
                    {
                        // A dash is also what the null branch writes, so an empty slot looks the
                        // same as having no blueprint.
                        weaponLabels[i].Text = "-";
                    }
                    else
                    {
                        // Only the weapon's kind name is shown, not the full weapon text.
                        weaponLabels[i].Text = new WeaponID(zu.weaponID[i]).GetKindName();
                    }
                }

                // 装甲.
                labelArmer.Text = new ArmerThickness(zu.armerTickness).ToString();
                // Extra armour is appended only when set, giving "thickness + extra"; zero shows
                // the thickness alone.
                if (zu.armerEx != 0)
                {
                    labelArmer.Text += " + " + new ExArmer(zu.armerEx).ToString();
                }

                // オプション.
                for (int i = 0; i < optionLabels.Length; i++)
                {
                    // Same rule as the weapons: zero means no option device in this slot.
                    if (zu.optionDevice[i] == 0)
                    {
                        optionLabels[i].Text = "-";
                    }
                    else
                    {
                        optionLabels[i].Text = new OptionDevice(zu.optionDevice[i]).ToString();
                    }
                }
            }
            else
            {
                // Every field is reset so that a reused panel keeps no text or emblem from the
                // previous blueprint.
                Enabled = false;

                // エンブレム.
                pictureBox2.Image = null;

                // 設計図名.
                labelName.Text = "-";

                // 設計図コード名.
                labelCode.Text = "-";

                // 機体.
                labelBody.Text = "-";

                // 武装.
                for (int i = 0; i < weaponLabels.Length; i++)
                {
                    weaponLabels[i].Text = "-";
                }

                // 装甲.
                labelArmer.Text = "-";

                // オプション.
                for (int i = 0; i < optionLabels.Length; i++)
                {
                    optionLabels[i].Text = "-";
                }
            }
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from finalization and managed objects are
            // left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call releases the control's own resources and those of its child controls.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
            this.labelBody = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            this.labelWeapon1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            this.labelWeapon2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            this.labelWeapon3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            this.labelWeapon4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            this.labelWeapon5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            this.labelArmer = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            this.labelOption1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            this.labelOption2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            this.labelOption3 = new System.Windows.Forms.Label();
            this.labelOption4 = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
            this.labelCode = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(84, 3);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 12);
            label2.TabIndex = 17;
            label2.Text = "名称";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(84, 30);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(29, 12);
            label3.TabIndex = 18;
            label3.Text = "機体";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(87, 159);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(26, 12);
            label14.TabIndex = 29;
            label14.Text = "OP4";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(78, 45);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(35, 12);
            label4.TabIndex = 19;
            label4.Text = "武装1";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(87, 147);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(26, 12);
            label12.TabIndex = 28;
            label12.Text = "OP3";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(77, 57);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(35, 12);
            label5.TabIndex = 20;
            label5.Text = "武装2";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(87, 135);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(26, 12);
            label11.TabIndex = 27;
            label11.Text = "OP2";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(77, 69);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(35, 12);
            label6.TabIndex = 21;
            label6.Text = "武装3";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(87, 123);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(26, 12);
            label10.TabIndex = 26;
            label10.Text = "OP1";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(78, 81);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(35, 12);
            label8.TabIndex = 22;
            label8.Text = "武装4";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(84, 108);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(29, 12);
            label9.TabIndex = 25;
            label9.Text = "装甲";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(78, 93);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(35, 12);
            label7.TabIndex = 23;
            label7.Text = "武装5";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(81, 15);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(32, 12);
            label13.TabIndex = 44;
            label13.Text = "コード";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(4, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.TabIndex = 24;
            this.pictureBox2.TabStop = false;
            // 
            // labelBody
            // 
            this.labelBody.AutoSize = true;
            this.labelBody.Location = new System.Drawing.Point(119, 30);
            this.labelBody.Name = "labelBody";
            this.labelBody.Size = new System.Drawing.Size(55, 12);
            this.labelBody.TabIndex = 31;
            this.labelBody.Text = "labelBody";
            // 
            // labelWeapon1
            // 
            this.labelWeapon1.AutoSize = true;
            this.labelWeapon1.Location = new System.Drawing.Point(119, 45);
            this.labelWeapon1.Name = "labelWeapon1";
            this.labelWeapon1.Size = new System.Drawing.Size(74, 12);
            this.labelWeapon1.TabIndex = 32;
            this.labelWeapon1.Text = "labelWeapon1";
            // 
            // labelWeapon2
            // 
            this.labelWeapon2.AutoSize = true;
            this.labelWeapon2.Location = new System.Drawing.Point(118, 57);
            this.labelWeapon2.Name = "labelWeapon2";
            this.labelWeapon2.Size = new System.Drawing.Size(74, 12);
            this.labelWeapon2.TabIndex = 33;
            this.labelWeapon2.Text = "labelWeapon2";
            // 
            // labelWeapon3
            // 
            this.labelWeapon3.AutoSize = true;
            this.labelWeapon3.Location = new System.Drawing.Point(119, 69);
            this.labelWeapon3.Name = "labelWeapon3";
            this.labelWeapon3.Size = new System.Drawing.Size(74, 12);
            this.labelWeapon3.TabIndex = 34;
            this.labelWeapon3.Text = "labelWeapon3";
            // 
            // labelWeapon4
            // 
            this.labelWeapon4.AutoSize = true;
            this.labelWeapon4.Location = new System.Drawing.Point(119, 81);
            this.labelWeapon4.Name = "labelWeapon4";
            this.labelWeapon4.Size = new System.Drawing.Size(74, 12);
            this.labelWeapon4.TabIndex = 35;
            this.labelWeapon4.Text = "labelWeapon4";
            // 
            // labelWeapon5
            // 
            this.labelWeapon5.AutoSize = true;
            this.labelWeapon5.Location = new System.Drawing.Point(119, 93);
            this.labelWeapon5.Name = "labelWeapon5";
            this.labelWeapon5.Size = new System.Drawing.Size(74, 12);
            this.labelWeapon5.TabIndex = 36;
            this.labelWeapon5.Text = "labelWeapon5";
            // 
            // labelArmer
            // 
            this.labelArmer.AutoSize = true;
            this.labelArmer.Location = new System.Drawing.Point(119, 108);
            this.labelArmer.Name = "labelArmer";
            this.labelArmer.Size = new System.Drawing.Size(60, 12);
            this.labelArmer.TabIndex = 37;
            this.labelArmer.Text = "labelArmer";
            // 
            // labelOption1
            // 
            this.labelOption1.AutoSize = true;
            this.labelOption1.Location = new System.Drawing.Point(119, 123);
            this.labelOption1.Name = "labelOption1";
            this.labelOption1.Size = new System.Drawing.Size(68, 12);
            this.labelOption1.TabIndex = 38;
            this.labelOption1.Text = "labelOption1";
            // 
            // labelOption2
            // 
            this.labelOption2.AutoSize = true;
            this.labelOption2.Location = new System.Drawing.Point(118, 135);
            this.labelOption2.Name = "labelOption2";
            this.labelOption2.Size = new System.Drawing.Size(68, 12);
            this.labelOption2.TabIndex = 39;
            this.labelOption2.Text = "labelOption2";
            // 
            // labelOption3
            // 
            this.labelOption3.AutoSize = true;
            this.labelOption3.Location = new System.Drawing.Point(119, 147);
            this.labelOption3.Name = "labelOption3";
            this.labelOption3.Size = new System.Drawing.Size(68, 12);
            this.labelOption3.TabIndex = 40;
            this.labelOption3.Text = "labelOption3";
            // 
            // labelOption4
            // 
            this.labelOption4.AutoSize = true;
            this.labelOption4.Location = new System.Drawing.Point(119, 159);
            this.labelOption4.Name = "labelOption4";
            this.labelOption4.Size = new System.Drawing.Size(68, 12);
            this.labelOption4.TabIndex = 41;
            this.labelOption4.Text = "labelOption4";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(119, 3);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(58, 12);
            this.labelName.TabIndex = 43;
            this.labelName.Text = "labelName";
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(119, 15);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(55, 12);
            this.labelCode.TabIndex = 45;
            this.labelCode.Text = "labelCode";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(4, 41);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.TabIndex = 46;
            this.pictureBox1.TabStop = false;
            // 
            // UserControlUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(label13);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelOption4);
            this.Controls.Add(this.labelOption3);
            this.Controls.Add(this.labelOption2);
            this.Controls.Add(this.labelOption1);
            this.Controls.Add(this.labelArmer);
            this.Controls.Add(this.labelWeapon5);
            this.Controls.Add(this.labelWeapon4);
            this.Controls.Add(this.labelWeapon3);
            this.Controls.Add(this.labelWeapon2);
            this.Controls.Add(this.labelWeapon1);
            this.Controls.Add(this.labelBody);
            this.Controls.Add(label2);
            this.Controls.Add(label3);
            this.Controls.Add(label14);
            this.Controls.Add(label4);
            this.Controls.Add(label12);
            this.Controls.Add(label5);
            this.Controls.Add(label11);
            this.Controls.Add(label6);
            this.Controls.Add(label10);
            this.Controls.Add(label8);
            this.Controls.Add(label9);
            this.Controls.Add(label7);
            this.Controls.Add(this.pictureBox2);
            this.Name = "UserControlUnit";
            this.Size = new System.Drawing.Size(242, 176);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    // チームのクラス.
    public class Team
    {
        /// <summary>
        /// Set from the constructor argument and stored unchanged.
        /// </summary>
        public int Index;               // Index.

        public Bitmap Emblem;           // エンブレム.
        public String Name;             // チーム名.
        public String Owner;            // 持ち主.
        /// <summary>
        /// Always holds exactly three entries, and any of them may be null.
        /// </summary>
        public Sekkeizu[] Sekkeizu = new Sekkeizu[3];    // 設計図.

        /// <summary>
        /// Nine symbols in three lines, each line ending with a line break.
        /// </summary>
        public String Formation;        // 陣形.

        /// <summary>
        /// Each blueprint number indexes zu. For example, with zu.Count = 5, zuNo1 = 2 selects
        /// zu[2], while zuNo1 = 5 or -1 leaves slot 0 null.
        /// </summary>
        public Team(CHPData.Team team, List<Sekkeizu> zu, int index)
        {
            Index = index;

            // エンブレム.
            Emblem = team.Emblem;

            // チーム名
            Name = team.TeamName;

            // プレイヤー名.
            Owner = team.PlayerName;

            // 設計図.
            Sekkeizu[0] = team.zuNo1 >= 0 && team.zuNo1 < zu.Count ? zu[team.zuNo1] : null;
            // A negative or too-large blueprint number leaves the slot null, and the unit panel
            // then shows dashes.
            Sekkeizu[1] = team.zuNo2 >= 0 && team.zuNo2 < zu.Count ? zu[team.zuNo2] : null;
            Sekkeizu[2] = team.zuNo3 >= 0 && team.zuNo3 < zu.Count ? zu[team.zuNo3] : null;

            // 陣形.
            Formation = "";
            // For example, formation1 = 0, formation2 = 4 and formation3 = 8 give the rows "①○○",
            // "○②○" and "○○③".
            for (int i = 0; i < 9; i++)
            {
                // Cells 0 to 8 are read row by row. Slot 1 is tested before 2 and 3, so if two
                // slots name the same cell only the lower-numbered one is drawn. A slot value
                // outside 0 to 8 never matches, so that unit is missing from the grid.
                if (team.formation1 == i)
                    Formation += "①";
                else if (team.formation2 == i)
                    Formation += "②";
                else if (team.formation3 == i)
                    Formation += "③";
                else
                    Formation += "○";

                // A line break follows every third cell, so the text is three rows of three and
                // ends with a line break. For example, formation1 = 4 puts "①" in the centre of
                // the second row.
                if ((i + 1) % 3 == 0)
                    Formation += Environment.NewLine;
            }
        }

        /// <summary>
        /// List controls show this text, so the team name is what appears.
        /// </summary>
        public override String ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Objects is typed as object, so code reading it must check each entry's type.
    /// </summary>
    class CHPDirectory
    {
        public string Path;
        public List<object> Objects = new List<object>();
        public CHPDirectory()
        {
        }
    }

    class CHPFile
    {
        public string Filename;
        /// <summary>
        /// Starts empty, so teams can be added right after construction.
        /// </summary>
        public List<Team> Teams = new List<Team>();
        public CHPFile()
        {
        }
    }
}
