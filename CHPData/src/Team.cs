/*
 * Reads one team slot from a binary stream. The slot holds a status flag and, only when it is
 * populated, an emblem, two names and three zuNo/formation pairs, separated by undecoded raw byte
 * blocks.
 */
using System.IO;

namespace CHPData
{
	public class Team
	{
		public int flagValid;
		public Emblem Emblem;
		public string TeamName;
		public string PlayerName;
		public int zuNo1;
		public int formation1;
		public int zuNo2;
		public int formation2;
		public int zuNo3;
		public int formation3;
		public bool IsValid
		{
			get { return flagValid == 1 || flagValid == 2; }
		}
		public byte[] unknown1 = new byte[12];
		public byte[] unknown2 = new byte[46];
		public byte[] unknown3 = new byte[40];
		public byte[] unknown4 = new byte[40];
		public byte[] unknown5 = new byte[40];

		public Team(Stream stream)
		{
			BinaryReader st = new BinaryReader(stream);
			//general
			flagValid = st.ReadInt32();
			// Flags other than 1 and 2 mark an empty slot. The remaining 0x33c bytes are skipped
			// so the stream reaches the next slot, and every other field stays null or zero.
			if (flagValid != 1 && flagValid != 2)//選手がいない
			{
				stream.Seek(0x33c, System.IO.SeekOrigin.Current);
				return;
			}
			st.Read(unknown1, 0, unknown1.Length);
			Emblem = new Emblem(st);
			TeamName = Util.ReadString(st, 25);
			PlayerName = Util.ReadString(st, 25);
			st.Read(unknown2, 0, unknown2.Length);
			zuNo1 = st.ReadInt32();
			formation1 = st.ReadInt32();
			st.Read(unknown3, 0, unknown3.Length);
			zuNo2 = st.ReadInt32();
			formation2 = st.ReadInt32();
			st.Read(unknown4, 0, unknown4.Length);
			zuNo3 = st.ReadInt32();
			formation3 = st.ReadInt32();
			st.Read(unknown5, 0, unknown5.Length);
		}
	}
}
