/*
 * Checks that a design record loads fully and saves back byte for byte, that brief loading skips
 * the program but still consumes the whole record, and that saving rejects a name too long for its
 * field.
 */
using System.IO;
using CHPData;
using Xunit;

namespace CHPTeamViewer.Tests
{
    public class SekkeizuTests
    {
        [Fact]
        public void LoadAndSaveRoundTrip()
        {
            byte[] record = Records.Sekkeizu("テスト機", "TST1", 3, new[] { 1, 49, 0, 0, 59 }, 9, 2);
            Assert.Equal(Records.SekkeizuSize, record.Length);

            Sekkeizu zu = new Sekkeizu(new MemoryStream(record), false);
            Assert.Equal("テスト機", zu.Name);
            Assert.Equal("TST1", zu.CodeName);
            Assert.Equal(0x91, zu.programMain[1].rawData[0]);
            Assert.Equal(112, zu.startPosMain);
            MemoryStream saved = new MemoryStream();
            zu.Save(saved);
            Assert.Equal(record, saved.ToArray());

            MemoryStream brief = new MemoryStream(record);
            zu = new Sekkeizu(brief, true);
            Assert.Equal(Records.SekkeizuSize, brief.Position);
            Assert.Equal(59, zu.weaponID[4]);
            Assert.Null(zu.programMain);
        }

        [Fact]
        public void SaveThrowsWhenNameDoesNotFit()
        {
            Sekkeizu zu = new Sekkeizu(new MemoryStream(Records.Sekkeizu("A", "B", 0, new int[5], 0, 0)), false);
            // Twelve two-byte kanji plus A make 25 bytes, which with the NUL fill the 26-byte
            // field exactly; one more kanji makes 27 bytes, and Save throws.
            zu.Name = "一二三四五六七八九十一二A";     // 25 バイトと NUL で 26 バイト
            zu.Save(new MemoryStream());
            zu.Name = "一二三四五六七八九十一二三A";   // 27 バイト: 入らない
            Assert.Throws<System.Exception>(() => zu.Save(new MemoryStream()));
        }
    }
}
