/*
 * Checks the binary readers and helpers from CHPData against records built byte by byte: team
 * slots, emblem bitmaps, ID name tables and program-chip drawing.
 */
using System.Drawing;
using System.IO;
using CHPData;
using Xunit;

namespace CHPTeamViewer.Tests
{
    public class CHPDataTests
    {
        [Fact]
        public void TeamRecord()
        {
            MemoryStream stream = new MemoryStream(Records.Team(1, "チームA", "山田", new[] { 5, 6, 7 }, new[] { 4, 0, 8 }));
            CHPData.Team team = new CHPData.Team(stream);
            Assert.True(team.IsValid);
            Assert.Equal("チームA", team.TeamName);
            Assert.Equal("山田", team.PlayerName);
            Assert.Equal(new[] { 5, 6, 7, 4, 0, 8 }, new[] { team.zuNo1, team.zuNo2, team.zuNo3, team.formation1, team.formation2, team.formation3 });
            // The reader must leave the stream at exactly one record's end, 832 bytes, so that
            // consecutive slots can be read back to back.
            Assert.Equal(Records.TeamSize, stream.Position);

            // A flag of 0 marks an empty slot, which still consumes the whole record but leaves
            // both names null.
            stream = new MemoryStream(Records.Team(0, "空き", "空き", new int[3], new int[3]));
            team = new CHPData.Team(stream);
            Assert.False(team.IsValid);
            Assert.Equal(Records.TeamSize, stream.Position);
            Assert.Null(team.TeamName);
            Assert.Null(team.PlayerName);
        }

        [Fact]
        public void EmblemToBitmap()
        {
            byte[] data = new byte[576];
            // Pixel bytes come first, two pixels per byte with the low nibble for the even x, and
            // the palette starts at byte 512.
            data[0] = 0x21;     // x=0: パレット1, x=1: パレット2
            data[1] = 0x03;     // x=2: パレット3
            // Palette entries are four bytes each, so entry 1 starts at 512 + 4 and these 12 bytes
            // fill entries 1 to 3.
            new byte[] { 128, 28, 228, 255, 228, 128, 28, 255, 20, 128, 128, 255 }.CopyTo(data, 512 + 4);
            Bitmap bitmap = new Emblem(new BinaryReader(new MemoryStream(data)));
            Assert.Equal(System.Drawing.Color.FromArgb(255, 127, 0, 255).ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
            Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 127, 0).ToArgb(), bitmap.GetPixel(1, 0).ToArgb());
            // Entry 3 is expected to come out fully transparent rather than as an opaque colour.
            Assert.Equal(System.Drawing.Color.Transparent.ToArgb(), bitmap.GetPixel(2, 0).ToArgb());
        }

        [Fact]
        public void IdTables()
        {
            Assert.Equal("地雷", new WeaponID(49).GetKindName());
            Assert.Equal("機雷", new WeaponID(54).GetKindName());
            Assert.Equal("フライングデコイ", new WeaponID(59).GetKindName());
            // An ID equal to MAX is out of range and names itself with the error text.
            Assert.Equal("エラー", new BodyID(BodyID.MAX).ToString());
            Assert.Equal(4, new CPUID(0).MainSize);
            Assert.False(new CPUID(0).ExistSub);
            Assert.Equal(15, new CPUID(7).MainSize);
            Assert.True(new CPUID(7).ExistSub);
            Assert.Equal(new BodyID(3), new BodyID(3));
            // The list initializer relies on an implicit conversion from int to WeaponID, and
            // Contains relies on value equality.
            Assert.Contains(new WeaponID(49), new System.Collections.Generic.List<WeaponID> { 49 });
        }

        // チップを (0,0) に描く. 枠は (8,8) から 75x75.
        static Bitmap Draw(params byte[] chip)
        {
            // A white 100x100 canvas leaves a margin around the 75x75 frame, so any pixel the chip
            // does not draw stays white.
            Bitmap bitmap = new Bitmap(100, 100);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7))
            {
                g.Clear(System.Drawing.Color.White);
                new Chip(chip).Draw(g, font, 0, 0);
            }
            return bitmap;
        }

        [Fact]
        public void ChipDraw()
        {
            // A chip whose first byte is 0 draws nothing at all, leaving every pixel white.
            Bitmap empty = Draw(0, 0x42, 0, 0, 0, 0, 0, 0);
            for (int y = 0; y < 100; y++)
                for (int x = 0; x < 100; x++)
                    Assert.Equal(System.Drawing.Color.White.ToArgb(), empty.GetPixel(x, y).ToArgb());

            // ★武装残数: 次は右, 分岐先は下.
            Bitmap branch = Draw(0x91, 0x42, 5, 0, 0, 0, 0, 0);
            Assert.Equal(System.Drawing.Color.PaleVioletRed.ToArgb(), branch.GetPixel(75, 75).ToArgb());
            // The point (45, 86) lies below the frame, where only a chip with a branch draws its
            // red downward arrow; the move chip leaves it white.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), branch.GetPixel(45, 86).ToArgb());

            Bitmap move = Draw(0xc5, 0x42, 2, 0, 0, 0, 0, 0);
            Assert.Equal(System.Drawing.Color.LightBlue.ToArgb(), move.GetPixel(75, 75).ToArgb());
            Assert.Equal(System.Drawing.Color.White.ToArgb(), move.GetPixel(45, 86).ToArgb());
        }
    }
}
