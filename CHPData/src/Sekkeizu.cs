/*
 * Reads one fixed-layout design record from a binary stream field by field in the constructor.
 * Save writes the same fields back in the same order, so the two methods must change together.
 * Blocks whose meaning is not decoded are kept as raw byte arrays and written back unchanged,
 * which keeps the record's size and offsets intact. In brief mode the constructor reads only the
 * header and equipment, then seeks past the program section.
 */
using System.IO;

namespace CHPData
{
	public class Sekkeizu
	{
		public int flagValid;
		public string Name;
		public int protection;
		public string CodeName;
		public Emblem Emblem;
		public int body;
		public int paintPattern;
		public Color paintColor1;
		public Color paintColor2;
		public int paintSpecular;
		public int emblemPlace;
		public int[] weaponID;
		public int[] weaponBullet;
		public int armerTickness;
		public int armerEx;
		public int cpuID;
		public int[] optionDevice;
		public int energy;
		public int engine;

		public byte[] unknown2 = new byte[2];
		public byte[] unknown3 = new byte[5];
		public byte[] unknown4 = new byte[3340];
		public Chip[] programMain;
		public Chip[] programSub1;
		public Chip[] programSub2;
		public byte[] unknown5 = new byte[12];
		public byte startPosMain;
		public byte[] unknown6 = new byte[4];
		public byte startPosSub1;
		public byte[] unknown7 = new byte[4];
		public byte startPosSub2;
		public byte[] unknown8 = new byte[1];

		/// <summary>
		/// Leaves the stream at the end of this record in both modes, so records can be read one
		/// after another from the same stream.
		/// </summary>
		public Sekkeizu(Stream stream, bool brief_mode)
		{
			BinaryReader st = new BinaryReader(stream);
			//general
			flagValid = st.ReadInt32();
			// Text fields are fixed-width Shift_JIS (code page 932) and end at the first zero
			// byte.
			Name = Util.ReadString(st, 26);
			st.Read(unknown2, 0, unknown2.Length);
			protection = st.ReadInt32();
			CodeName = Util.ReadString(st, 7);
			st.Read(unknown3, 0, unknown3.Length);

			Emblem = new Emblem(st);

			body = st.ReadInt32();
			paintPattern = st.ReadInt32();
			paintColor1 = ReadColor(st);
			paintColor2 = ReadColor(st);
			paintSpecular = st.ReadInt32();
			emblemPlace = st.ReadInt32();

			//装備
			weaponID = new int[5];
			for (int i = 0; i < weaponID.Length; i++)
				weaponID[i] = st.ReadInt32();
			weaponBullet = new int[5];
			for (int i = 0; i < weaponBullet.Length; i++)
				weaponBullet[i] = st.ReadInt32();

			armerTickness = st.ReadInt32();
			armerEx = st.ReadInt32();
			cpuID = st.ReadInt32();
			optionDevice = new int[4];
			for (int i = 0; i < optionDevice.Length; i++)
				optionDevice[i] = st.ReadInt32();

			energy = st.ReadInt32();
			engine = st.ReadInt32();

			if (brief_mode)
			{
				// Skips the remaining 5948 bytes. These are 3340 unknown, 1800 for 225 eight-byte
				// main chips, 392 for each 49-chip subprogram, 12 unknown, and the three start
				// bytes followed by 4, 4 and 1 further bytes. The skip needs a seekable stream and
				// leaves the chip arrays null, so Save needs a record read with brief_mode false.
				stream.Seek(unknown4.Length + 1800 + 392 + 392 + unknown5.Length + 1 + unknown6.Length + 1 + unknown7.Length + 1 + unknown8.Length, SeekOrigin.Current);
				return;
			}

			st.Read(unknown4, 0, unknown4.Length);

			//プログラム
			programMain = ReadChip(st, 225);
			programSub1 = ReadChip(st, 49);
			programSub2 = ReadChip(st, 49);

			st.Read(unknown5, 0, unknown5.Length);

			startPosMain = st.ReadByte();
			st.Read(unknown6, 0, unknown6.Length);
			startPosSub1 = st.ReadByte();
			st.Read(unknown7, 0, unknown7.Length);
			startPosSub2 = st.ReadByte();
			st.Read(unknown8, 0, unknown8.Length);

		}

		private Color ReadColor(BinaryReader stream)
		{
			byte[] buffer = new byte[4];
			stream.Read(buffer, 0, buffer.Length);
			return new Color(buffer);
		}
		/// <summary>
		/// Reads num chips of 8 bytes each in order; 225 chips take 1800 bytes.
		/// </summary>
		private Chip[] ReadChip(BinaryReader stream, int num)
		{
			Chip[] cs = new Chip[num];
			for (int i = 0; i < num; i++)
			{
				byte[] tmp = new byte[8];
				stream.Read(tmp, 0, 8);
				cs[i] = new Chip(tmp);
			}
			return cs;
		}

		/// <summary>
		/// Writes each array at its current length, so the record keeps its size only while
		/// weaponID and weaponBullet hold 5 entries, optionDevice 4, each colour 4 bytes, and the
		/// chip arrays 225, 49 and 49 chips of 8 bytes.
		/// </summary>
		public void Save(Stream stream)
		{
			BinaryWriter st = new BinaryWriter(stream);
			//general
			st.Write(flagValid);
			// Name and CodeName must fit their field sizes, or WriteString throws.
			Util.WriteString(st,Name,26);
			st.Write(unknown2, 0, unknown2.Length);
			st.Write(protection);
			Util.WriteString(st, CodeName, 7);
			st.Write(unknown3, 0, unknown3.Length);

			st.Write(Emblem.rawData, 0, Emblem.rawData.Length);

			st.Write(body);
			st.Write(paintPattern);
			WriteColor(st, paintColor1);
			WriteColor(st, paintColor2);
			st.Write(paintSpecular);
			st.Write(emblemPlace);

			//装備
			for (int i = 0; i < weaponID.Length; i++)
				st.Write(weaponID[i]);
			for (int i = 0; i < weaponBullet.Length; i++)
				st.Write(weaponBullet[i]);

			st.Write(armerTickness);
			st.Write(armerEx);
			st.Write(cpuID);
			for (int i = 0; i < optionDevice.Length; i++)
				st.Write(optionDevice[i]);

			st.Write(energy);
			st.Write(engine);

			st.Write(unknown4, 0, unknown4.Length);

			//プログラム
			WriteChip(st, programMain);
			WriteChip(st, programSub1);
			WriteChip(st, programSub2);

			st.Write(unknown5, 0, unknown5.Length);

			st.Write(startPosMain);
			st.Write(unknown6, 0, unknown6.Length);
			st.Write(startPosSub1);
			st.Write(unknown7, 0, unknown7.Length);
			st.Write(startPosSub2);
			st.Write(unknown8, 0, unknown8.Length);
		}

		private void WriteColor(BinaryWriter bw, Color[] colors)
		{
			for (int i = 0; i < colors.Length; i++)
			{
				WriteColor(bw, colors[i]);
			}
		}
		private void WriteColor(BinaryWriter bw, Color c)
		{
			bw.Write(c.rawData, 0, c.rawData.Length);
		}

		private void WriteChip(BinaryWriter bw, Chip[] chips)
		{
			for (int i = 0; i < chips.Length; i++)
			{
				WriteChip(bw, chips[i]);
			}
		}
		private void WriteChip(BinaryWriter bw, Chip c)
		{
			bw.Write(c.rawData, 0, c.rawData.Length);
		}
	}
}
