/*
 * Builds raw save-file records for the tests with BinaryWriter, writing each field in file order
 * so that readers can be checked and a saved record can be compared byte for byte.
 */
using System.IO;
using System.Text;

namespace CHPTeamViewer.Tests
{
    // テスト用のレコードをバイト列で組み立てる.
    static class Records
    {
        public const int SekkeizuSize = 6672;
        public const int TeamSize = 832;

        // 固定長の文字列フィールド: Shift_JIS の本文, NUL, 残りは 0xcd.
        static void Text(BinaryWriter w, string s, int size)
        {
            // Code page 932 is Shift_JIS; the field holds the text bytes, one NUL, then 0xcd up to
            // size, so s must encode to at most size - 1 bytes or the field overruns.
            byte[] a = Encoding.GetEncoding(932).GetBytes(s);
            w.Write(a);
            w.Write((byte)0);
            for (int i = a.Length + 1; i < size; i++)
                w.Write((byte)0xcd);
        }

        // 設計図 1 件 (6672 バイト).
        public static byte[] Sekkeizu(string name, string code, int body, int[] weapons, int armer, int armerEx)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // The field widths add up to 6672 bytes: a 48-byte header, a 576-byte emblem, 100
            // bytes of ids, 3340 filler bytes, 323 chips of 8 bytes and 24 trailing bytes.
            w.Write(1);
            Text(w, name, 26);
            w.Write(new byte[] { 0xcd, 0xcd });
            w.Write(3);
            Text(w, code, 7);
            w.Write(new byte[5]);
            for (int i = 0; i < 576; i++)       // エンブレム
                w.Write((byte)(i * 7));
            w.Write(body);
            for (int i = 0; i < 5; i++)         // 塗装
                w.Write(0x40506070 + i);
            for (int i = 0; i < 5; i++)
                w.Write(weapons[i]);
            for (int i = 0; i < 5; i++)
                w.Write(weapons[i] == 0 ? 0 : 10 + i);
            w.Write(armer);
            w.Write(armerEx);
            w.Write(7);                         // CPU
            for (int i = 0; i < 4; i++)
                w.Write(i);                     // オプション
            w.Write(1000);
            w.Write(2);
            for (int i = 0; i < 3340; i++)
                w.Write((byte)(i % 251));
            for (int i = 0; i < 225 + 49 + 49; i++)     // プログラムチップ
            {
                // In each run of 40 chips, the chip at position 1 is the 0x91 chip, which
                // SekkeizuTests reads back as programMain[1].
                if (i % 40 == 0)
                    w.Write(new byte[] { 0xc5, 0x22, 2, 0, 0, 0, 0, 0 });
                else if (i % 40 == 1)
                    w.Write(new byte[] { 0x91, 0x42, 5, 0, 1, 0, 0, 0 });
                else
                    w.Write(new byte[8]);
            }
            w.Write(new byte[12]);
            w.Write((byte)112);                 // 開始位置
            w.Write(new byte[4]);
            w.Write((byte)24);
            w.Write(new byte[4]);
            w.Write((byte)3);
            w.Write((byte)0);
            return ms.ToArray();
        }
    
        // チーム 1 件 (832 バイト). flag 0 は空きの枠.
        public static byte[] Team(int flag, string name, string player, int[] zuNo, int[] formation)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // The layout totals 832 bytes: the flag, 12 zero bytes, a 576-byte emblem, two 25-byte
            // names, 46 zero bytes and three 48-byte unit entries, each holding a design number
            // and a formation position.
            w.Write(flag);
            w.Write(new byte[12]);
            for (int i = 0; i < 576; i++)       // エンブレム
                w.Write((byte)(i < 512 ? 0x10 : 128));
            Text(w, name, 25);
            Text(w, player, 25);
            w.Write(new byte[46]);
            for (int i = 0; i < 3; i++)
            {
                w.Write(zuNo[i]);
                w.Write(formation[i]);
                w.Write(new byte[40]);
            }
            return ms.ToArray();
        }
    }
}
