/*
 * Wraps four stored colour bytes and converts them to a System.Drawing.Color. The first three
 * bytes are channels on a 28–228 scale and the fourth is alpha.
 */
using System;

namespace CHPData
{
	public class Color
	{
		public byte[] rawData;
		public Color(byte[] data)
		{
			this.rawData = data;
		}

		//RGB値をreal色に変換
		public static implicit operator System.Drawing.Color(Color c)
		{
			return Convert(c.rawData[0], c.rawData[1], c.rawData[2], c.rawData[3]);
		}
		public static System.Drawing.Color Convert(int r, int g, int b, int a)
		{
			// Any channel outside 28–228 makes the whole colour transparent; otherwise 228 maps to
			// 255, 128 to 127 and 28 to 0.
			if (r < 28 || r > 228 || g < 28 || g > 228 || b < 28 || b > 228)
			{
				return System.Drawing.Color.Transparent;
			}
			else
			{
				return System.Drawing.Color.FromArgb(
					a,
					(r-28)/2*255/100,
					(g - 28) / 2 * 255 / 100,
					(b - 28) / 2 * 255 / 100
				);
			}
		}
	}
}
