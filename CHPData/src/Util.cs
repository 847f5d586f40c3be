using System;
using System.Text;

namespace CHPData
{
	static class Util
	{
		/// <summary>
		/// Reads a fixed field of exactly size bytes and decodes it as code page 932 (Shift_JIS).
		/// All size bytes are consumed even when the text is shorter, so the next field starts at
		/// the right offset.
		/// </summary>
		public static string ReadString(System.IO.BinaryReader stream, int size)
		{
			byte[] tmp = new byte[size];
			stream.Read(tmp, 0, size);
			int length = 0;
			// The text ends at the first NUL. If there is none, the whole field is text.
			for (int i = 0; i < size; i++)
			{
				if (tmp[i] == 0)
					break;
				length++;
			}
			return Encoding.GetEncoding(932).GetString(tmp, 0, length);
		}
		/// <summary>
		/// Writes str into a fixed field of length bytes: the encoded text, one NUL, then 0xcd
		/// filler. For example, "ABC" with length 7 becomes 3 bytes, then NUL, then three 0xcd
		/// bytes. A text that fills the whole field is written without the NUL, as ReadString
		/// reads it.
		/// </summary>
		public static void WriteString(System.IO.BinaryWriter bw, string str, int length)
		{
			byte[] a = Encoding.GetEncoding(932).GetBytes(str);
			length -= a.Length;
			bw.Write(a, 0, a.Length);

			// A NUL is added where it fits, unless the encoded text already ends in one.
			if (length > 0 && (a.Length == 0 || a[a.Length - 1] != 0))
			{
				length--;
				byte nil=0;
				bw.Write(nil);
			}
			// Throws if the text does not fit in length bytes.
			if(length < 0)
				throw new Exception("文字列が長すぎます:"+str);
			for(;length>0;--length)
			{
				byte fill= 0xcd;
				bw.Write(fill);
			}
		}
	}
}
