/*
 * Turns raw chip records into labelled boxes drawn on a Graphics grid, and turns emblem data into
 * 32×32 bitmaps. In a chip, byte 0 is an opcode. Bit 6 of it is folded in before each lookup, so
 * both forms of an instruction share one colour, name and layout. Byte 1 packs the next-chip
 * direction in its low nibble and the branch direction in its high nibble. Bytes 2 onward are
 * parameters that Draw decodes per opcode through the small lookup helpers. An Emblem reads a
 * 576-byte block once and builds its bitmap lazily on the first conversion, then reuses it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
namespace CHPData
{
	/// <summary>
	/// One program element read from its raw bytes; every method decodes straight from rawData, and
	/// no parsed state is kept between calls.
	/// </summary>
	public class Chip
	{
		/// <summary>
		/// Byte 0 is the opcode, byte 1 holds the two direction nibbles, and bytes 2 onward are
		/// parameters. Draw reads indices up to 7 for many opcodes, including the default dump, so
		/// a non-empty chip needs at least 8 bytes.
		/// </summary>
		public byte[] rawData;
		public Chip(byte[] data)
		{
			// Keeps the caller's array reference rather than a copy, so later writes to that array
			// show up on the next Draw.
			rawData = data;
		}

		public void Draw(Graphics g,Font font,int x,int y)
		{
			// 空のチップなら何もせず終了する
			if (rawData[0]==0 || rawData[0]==0x80)
			{
				// Opcodes 0x00 and 0x80 leave the cell blank: no box, arrows or text.
				return;
			}

			// 間隔と幅高さの設定
			int d = 8; int w = 75; int h = 75;
			// Cells are 75 pixels wide with an 8-pixel gap before each one. For example, x=2 gives
			// ox = 3*8 + 2*75 = 174.
			int ox = ( x + 1) * d + x * w;
			int oy = ( y + 1) * d + y * h;
			// チップの枠
			Rectangle r = new Rectangle(ox,oy,w,h);
			// The fill comes before the outline so the black border stays visible on top of the
			// category colour.
			g.FillRectangle(GetBrush(),r);
			g.DrawRectangle(Pens.Black,r);
			int dx=0,dy=0;
			PointF[] p = new PointF[3];

			// 次のチップへの方向
			switch(rawData[1] & 0x0f)
			{
				// Codes 0 to 7 step clockwise from straight up in screen coordinates, where y
				// grows downward. Codes 8 to 15 match no case, so dx and dy stay 0 and the
				// triangle sits at the centre of the box.
				case 0: dx= 0; dy=-1; break;
				case 1: dx= 1; dy=-1; break;
				case 2: dx= 1; dy= 0; break;
				case 3: dx= 1; dy= 1; break;
				case 4: dx= 0; dy= 1; break;
				case 5: dx=-1; dy= 1; break;
				case 6: dx=-1; dy= 0; break;
				case 7: dx=-1; dy=-1; break;
			}

			// (x1, y1) is (dx, dy) turned 90 degrees and scaled by 2; it spreads the triangle's
			// base across the arrow direction.
			int x1 = -dy*2;
			int y1 = dx*2;
			// This is the midpoint of the box edge or corner on the arrow side. Integer division
			// makes w/2 = 37, so for dx=1 the point is ox+74, and for dx=-1 it is ox+37-37 = ox.
			int mx = ox + w / 2 + dx * w / 2;
			int my = oy + h / 2 + dy * h / 2;
			// For direction 2 (right): x1=0 and y1=2, so the points are (mx, my+4), the tip (mx+8,
			// my) and (mx, my-2). The tip lies in the gap between cells.
			p[0] = new PointF(mx + x1,my + y1 *2);
			p[1] = new PointF(mx+dx*d,my+dy*d);
			p[2] = new PointF(mx - x1,my - y1);

			g.FillPolygon(Brushes.Green,p);

			// Only branch opcodes get a second arrow; the switch below can still cancel it.
			bool flag = IsBrunch();
			// 分岐先の方向
			switch(rawData[1] >> 4)
			{
				case 0: dx= 0; dy=-1; break;
				case 1: dx= 1; dy=-1; break;
				case 2: dx= 1; dy= 0; break;
				case 3: dx= 1; dy= 1; break;
				case 4: dx= 0; dy= 1; break;
				case 5: dx=-1; dy= 1; break;
				case 6: dx=-1; dy= 0; break;
				case 7: dx=-1; dy=-1; break;
				// A high nibble of 8 to 15 hides the red arrow even on a branch opcode.
				default: flag = false;break;
			}

			if(flag)
			{
				x1 = -dy*2;
				y1 = dx*2;
				int mx2 = ox + w / 2 + dx * w / 2;
				int my2 = oy + h / 2 + dy * h / 2;
				p[0] = new PointF(mx2+x1,my2+y1*2);
				p[1] = new PointF(mx2+dx*d,my2+dy*d);
				p[2] = new PointF(mx2-x1,my2-y1);
				g.FillPolygon(Brushes.Red,p);
			}

			// 文字列の左上
			PointF pt = new PointF(ox+2f,oy+2f);

			// 部隊
			string[] team = {"敵","味方","指定なし"};

			// 機種
			string[] model = {"二脚","多脚","ホバー","車両","飛行","指定なし"};

			// 動作
			string[] act = {"静止","移動","旋回","ジャンプ","射撃","格闘","防御","特殊動作","被弾","アンロック"};

			// The ★ shows when bit 6 is clear. The hex value is the unfolded byte 0, so it tells
			// the two forms apart even though they share a name.
			g.DrawString(string.Format("{0}{1:X}:{2}", ((rawData[0]&0x40)==0?"★":""), rawData[0],GetChipName()), font, Brushes.Black,pt);
			pt.Y += 12.0f;

			// Bit 6 of the opcode is the flag shown as ★ when clear; forcing it on makes both
			// forms of an instruction select the same case.
			switch(rawData[0] | 0x40)	// フラグのビット6を立てて判定する
			{
				case 0xc2:
					// Byte 2 is shown as a count per 30 seconds.
					g.DrawString(string.Format("{0}/30sec", rawData[2]), font, Brushes.Black,pt);
					break;
				case 0xda:
					// The stored byte is zero-based, so 0 displays as 1.
					g.DrawString(string.Format("{0}", rawData[2] + 1), font, Brushes.Black,pt);
					break;
				case 0xea:	// カウンタ入力
					// Byte 2 names the target counter and byte 3 selects the input source; sources
					// above 18 show ？.
					g.DrawString(CounterName(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					string sousin="？";
					switch(rawData[3])
					{
						case 0: sousin = "味方機数"; break;
						case 1: sousin = "敵機数"; break;
						case 2: sousin = "戦闘経過時間"; break;
						case 3: sousin = "乱数"; break;
						case 4: sousin = "自機X座標"; break;
						case 5: sousin = "自機Y座標"; break;
						case 6: sousin = "自機Z座標"; break;
						case 7: sousin = "自機の向き"; break;
						case 8: sousin = "ﾀｰｹﾞｯﾄ識別番号"; break;
						case 9: sousin = "ﾀｰｹﾞｯﾄのいる方向"; break;
						case 10: sousin = "ﾀｰｹﾞｯﾄのいる仰角"; break;
						case 11: sousin = "ﾀｰｹﾞｯﾄX座標"; break;
						case 12: sousin = "ﾀｰｹﾞｯﾄY座標"; break;
						case 13: sousin = "ﾀｰｹﾞｯﾄZ座標"; break;
						case 14: sousin = "ﾀｰｹﾞｯﾄの向き"; break;
						case 15: sousin = "ﾀｰｹﾞｯﾄ機体"; break;
						case 16: sousin = "ﾀｰｹﾞｯﾄ動作"; break;
						case 17: sousin = "ﾀｰｹﾞｯﾄ距離"; break;
						case 18: sousin = "ﾀｰｹﾞｯﾄXY距離"; break;
					}
					g.DrawString(sousin, font, Brushes.Black,pt);
					break;
				case 0xeb:
					// Bytes 2 to 5 form a little-endian value scaled by 0.1, as worked in
					// MakeFloat.
					g.DrawString(string.Format("数値={0}",MakeFloat(rawData[2],rawData[3],rawData[4],rawData[5])), font, Brushes.Black,pt);
					pt.Y += 12;
					// Byte 6 packs two counter indices, the low nibble and the high nibble, each 0
					// to 15; indices above 8 come back from CounterName as ？:n.
					g.DrawString("カ="+CounterName(rawData[6] & 0xf), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString("パ="+CounterName(rawData[6] >> 4), font, Brushes.Black,pt);
					pt.Y += 12;
					string sousa="？";
					// Operator codes above 10 keep the ？ placeholder.
					switch(rawData[7])
					{
						case 0: sousa="←"; break;
						case 1: sousa="+"; break;
						case 2: sousa="-"; break;
						case 3: sousa="×"; break;
						case 4: sousa="÷"; break;
						case 5: sousa="int"; break;
						case 6: sousa="mod"; break;
						case 7: sousa="abs"; break;
						case 8: sousa="max"; break;
						case 9: sousa="min"; break;
						case 10: sousa="sqr"; break;
					}
					g.DrawString("演算子="+sousa, font, Brushes.Black,pt);
					break;
				case 0xc5:
					g.DrawString(MoveDirection(rawData[2]), font, Brushes.Black,pt);
					break;
				case 0xc6:
					g.DrawString(TurnDirection(rawData[2]), font, Brushes.Black,pt);
					break;
				case 0xc7:	// ジャンプ
					g.DrawString(JampDirection(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[3]), font, Brushes.Black,pt);
					break;
				case 0xc8:	// 急加速
					g.DrawString(MoveDirection(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[3]), font, Brushes.Black,pt);
					break;
				case 0xc9:	// 急旋回
					g.DrawString(MoveDirection(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[3]), font, Brushes.Black,pt);
					break;
				case 0xca:	// 格闘
					g.DrawString(FightMode(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[3]), font, Brushes.Black,pt);
					break;
				case 0xcb:	// ガード
					g.DrawString(GuardMode(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(string.Format("{0}/30sec",rawData[3]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[4]), font, Brushes.Black,pt);
					break;
				case 0xcc:	// 特殊
					g.DrawString(SpecialAction(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[3]), font, Brushes.Black,pt);
					break;
				case 0xce:	// 射撃(指定範囲)
					// DrawRange consumes bytes 2 to 5 and returns the point below its last line,
					// so the next lines continue from there.
					pt = DrawRange(g,font,pt);
					// Byte 6 packs the weapon slot (low 3 bits, plus 1) and the round count (upper
					// 5 bits). For example, 0x1A gives weapon 3 × 3 rounds.
					g.DrawString(string.Format("武装{0}×{1}発", (rawData[6] & 7)+1,rawData[6] >> 3), font, Brushes.Black,pt);
					pt.Y += 12;
					// Byte 7's low nibble is the fire mode and its high nibble is the execution
					// mode.
					g.DrawString(string.Format("{0}/{1}", FireMode(rawData[7] & 0xf),ExecMode(rawData[7] >> 4)), font, Brushes.Black,pt);
					break;
				case 0xcf:	// 射撃(指定方向)
					// Angles are stored in 2-degree units. For example, byte 100 gives 200, which
					// Angle180 turns into -160.
					g.DrawString("角度="+Angle180(rawData[2]*2), font, Brushes.Black,pt);
					pt.Y += 12;
					// The elevation byte is read as signed, so 0xF6 is -10 and displays as -20.
					g.DrawString("仰角="+(((SByte)rawData[3])*2), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString("武装"+(rawData[4]+1)+" x"+rawData[5]+"発", font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[6]), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xe2:	// 射撃(ターゲット)
					g.DrawString("武装"+(rawData[2]+1)+" x"+rawData[3]+"発", font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(FireMode(rawData[4]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[5]), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xe3:	// ジャンプ旋回
					g.DrawString(JampDirection(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(TurnDirection(rawData[3]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[4]), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xe4:	// 移動旋回
					g.DrawString(MoveDirection(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(TurnDirection(rawData[3]), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xe5:	// 移動射撃
					g.DrawString(MoveDirection(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString("武装"+(rawData[3]+1)+" x"+rawData[4]+"発", font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[5]), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xe6:	// ジャンプ射撃
					g.DrawString(JampDirection(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString("武装"+(rawData[3]+1)+" x"+rawData[4]+"発", font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[5]), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xed:	// カウンタ射撃
					g.DrawString("方位="+CounterName(rawData[2]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString("仰角="+CounterName(rawData[3]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString("武装"+(rawData[4]+1)+" x"+rawData[5]+"発", font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(ExecMode(rawData[6]), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xcd:	// 飛行高度
					g.DrawString(rawData[2]+"m", font, Brushes.Black,pt);
					break;
				case 0xd0:	// オプション起動
					g.DrawString("オプション"+(rawData[2]+1),font,Brushes.Black,pt);
					break;
				case 0xdb:	// ターゲット指定
					pt = DrawRange(g,font,pt);
					// These indices are not range-checked. A byte past the end of team or model
					// throws IndexOutOfRangeException instead of showing a ？ fallback.
					g.DrawString(team[rawData[6]], font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(model[rawData[7]], font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xe7:	// 自動旋回
					// Byte 2 is printed raw with a ？ label only when it is non-zero.
					if(rawData[2]!=0)
					{
						g.DrawString("？:"+rawData[2],font,Brushes.Black,pt);
						pt.Y += 12;
					}
					g.DrawString(CalcDistance(rawData[4])+"m", font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString("方位="+Angle180(rawData[5] * 2), font, Brushes.Black,pt);
					pt.Y += 12;
					// Bearing and width both use 2-degree units, but only the bearing is folded
					// into the ±180 range.
					g.DrawString("幅　="+rawData[3] * 2, font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(rawData[6]==0? "作動":"解除",font,Brushes.Black,pt);
					break;
				case 0xe8:	// 照準位置
					string[] parts={"本体","武装1","武装2","武装3","武装4","武装5"};
					g.DrawString(parts[rawData[2]],font,Brushes.Black,pt);
					break;
				case 0xec:	// ターゲット指定(カウンタ)
					g.DrawString(CounterName(rawData[2]), font, Brushes.Black,pt);
					break;
				case 0xd1:	// 武装残数
					// Byte 5 picks the comparison (0 means ≧, anything else means ≦) against the
					// count in byte 2.
					g.DrawString("武装"+(rawData[4]+1)+(rawData[5]==0?" ≧ ":" ≦ ")+rawData[2], font, Brushes.Black,pt);
					break;
				case 0xd2:	// エリア外
					pt = DrawRange(g,font,pt);
					break;
				case 0xd3:	// 周辺機体
					pt = DrawRange(g,font,pt);
					// Team comes from the low nibble of byte 6 and model from the high nibble.
					// Byte 7 packs the unit count (low nibble) and the comparison (high nibble).
					g.DrawString(string.Format("{0} {1}",team[rawData[6] & 0xf],model[rawData[6] >> 4]), font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(string.Format("{0}機 {1}",rawData[7] & 0xf,BrunchState(rawData[7] >> 4)), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xd4:	// 周辺障害物
					pt = DrawRange(g,font,pt);
					g.DrawString(string.Format("{0}m {1}",rawData[6],BrunchState(rawData[7])), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xd5:	// 周辺危険物
					pt = DrawRange(g,font,pt);
					string[] dangers={"徹甲弾","ビーム","パルス","ナパーム","グレネード","爆弾","ロケット","ミサイル","地雷","機雷","高速飛翔体","全て"};
					g.DrawString(dangers[rawData[6]], font, Brushes.Black,pt);
					pt.Y += 12;
					// Here byte 7 splits at bit 3 instead: the low 3 bits are the round count (0
					// to 7) and the rest is the comparison.
					g.DrawString(string.Format("{0}発 {1}",rawData[7] & 7,BrunchState(rawData[7] >> 3)), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xd6:	// 自機ステータス
					string[] status={"耐久度","エネルギー残量","耐久熱量"};
					g.DrawString(status[rawData[2]], font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(string.Format("{0}% {1}",rawData[3],BrunchState(rawData[4])), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xd7:	// 自機動作
					g.DrawString(act[rawData[2]], font, Brushes.Black,pt);
					break;
				case 0xd8:	// ランダム
					g.DrawString(""+rawData[2]+"%", font, Brushes.Black,pt);
					break;
				case 0xd9:	// 時間
					// Byte 4 picks the reference point: 0 means the start time, anything else the
					// end time.
					g.DrawString((rawData[4]==0?"開始":"終了")+"時刻から", font, Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(string.Format("{0}秒 {1}",rawData[2],BrunchState(rawData[5])), font, Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xdc:	// ターゲット位置
					pt = DrawRange(g,font,pt);
					break;
				case 0xdd:	// ﾀｰｹﾞｯﾄ→自機位置
					pt = DrawRange(g,font,pt);
					break;
				case 0xde:	// ターゲット動作
					g.DrawString(act[rawData[2]],font,Brushes.Black,pt);
					break;
				case 0xdf:	// ターゲット機種
					// Bytes at or above BodyID.MAX show a fixed label instead of indexing names.
					if(rawData[2]<BodyID.MAX)
					{
						g.DrawString(BodyID.names[rawData[2]],font,Brushes.Black,pt);
					}
					else
					{
						g.DrawString("非ターゲットロック",font,Brushes.Black,pt);
					}
					break;
				case 0xe0:	// 被ロック
					g.DrawString(""+rawData[2],font,Brushes.Black,pt);
					break;
				case 0xe1:	// ターゲット武装
					g.DrawString("武装"+(rawData[2]+1),font,Brushes.Black,pt);
					pt.Y += 12;
					string[] weapons={"なし","アサルト","ビーム","パルス","ナパーム","炸裂砲","ショットガン","カノン砲","レールガン",
						"ハンドグレネード","投下爆弾","ロケット","ミサイル","地雷","機雷"};
					// The slot line is drawn again with the weapon type appended; byte 3 indexes
					// the 15-entry weapon table.
					g.DrawString("武装"+(rawData[2]+1)+" が "+weapons[rawData[3]],font,Brushes.Black,pt);
					pt.Y += 12;
					break;
				case 0xee:	// カウンタ分岐
					// The threshold uses the same packed float as the counter-calculation chip;
					// byte 6 holds the two counter nibbles and byte 7 indexes the three comparison
					// symbols.
					g.DrawString(""+(MakeFloat(rawData[2],rawData[3],rawData[4],rawData[5])),font,Brushes.Black,pt);
					pt.Y += 12;
					string[] condition={"≧","≦","=="};
					g.DrawString(CounterName(rawData[6]&15)+condition[rawData[7]]+CounterName(rawData[6]>>4),font,Brushes.Black,pt);
					break;
				// These opcodes have no parameters to show, so only the header line is drawn.
				case 0xc1:
				case 0xc3:
				case 0xc4:
				case 0xe9:
					break;
				default:
					// Unlisted opcodes dump bytes 2 to 7 twice, first in decimal and then in hex,
					// three bytes per line.
					g.DrawString(
						string.Format("{0},{1},{2}",rawData[2],rawData[3],rawData[4]),font,Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(
						string.Format("{0},{1},{2}",rawData[5],rawData[6],rawData[7]),font,Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(
						string.Format("{0:X},{1:X},{2:X}",rawData[2],rawData[3],rawData[4]),font,Brushes.Black,pt);
					pt.Y += 12;
					g.DrawString(
						string.Format("{0:X},{1:X},{2:X}",rawData[5],rawData[6],rawData[7]),font,Brushes.Black,pt);
					pt.Y += 12;
					break;
			}
		}
		/// <summary>
		/// Decodes an area held in bytes 2 to 5, draws it from p downward, and returns the advanced
		/// point.
		/// </summary>
		private PointF DrawRange(Graphics g,Font font,PointF p)
		{
			// Bit 0 of byte 2 chooses the form: clear means polar (distance and angle), set means
			// rectangular (offset and size).
			if((rawData[2] & 1)==0)
			{
				g.DrawString("極座標指定", font, Brushes.Black,p);
				p.Y += 12;
				g.DrawString(string.Format("距離={0}m",CalcDistance(rawData[4])), font, Brushes.Black,p);
				p.Y += 12;
				// Bearing comes from byte 5 and width from byte 3, both in 2-degree units.
				g.DrawString(string.Format("角度={0}/{1}",Angle180(rawData[5] * 2),rawData[3] * 2), font, Brushes.Black,p);
				p.Y += 12;
			}
			else
			{
				g.DrawString("直行座標指定", font, Brushes.Black,p);
				p.Y += 12;
				// Bit 0 is the mode flag, so the width uses the remaining 7 bits of byte 2.
				int w = CalcDistance(rawData[2] >> 1);
				int h = CalcDistance(rawData[3]);
				// Offsets are signed bytes, so CalcDistance mirrors its scale below zero.
				int x = CalcDistance((SByte)rawData[4]);
				int y = CalcDistance((SByte)rawData[5]);
				g.DrawString(string.Format("({0},{1})",x,y), font, Brushes.Black,p);
				p.Y += 12;
				g.DrawString(string.Format("({0}x{1})",w,h), font, Brushes.Black,p);
				p.Y += 12;
			}
			return p;
		}
		/// <summary>
		/// Colours each box by opcode category. The PaleVioletRed group is exactly the opcode set
		/// IsBrunch reports as branches.
		/// </summary>
		private Brush GetBrush()
		{
			switch(rawData[0] | 0x40)
			{
				case 0x81:case 0xAA:case 0xAB:case 0xC1:case 0xC2:
				case 0xC3:case 0xDA:case 0xEA:case 0xEB:case 0xEF:
				case 0xF0:
					return Brushes.LightGreen;
				case 0xd1:case 0xd2:case 0xd3:case 0xd4:case 0xd5:
				case 0xd6:case 0xd7:case 0xd8:case 0xd9:case 0xdc:
				case 0xdd:case 0xde:case 0xdf:case 0xe0:case 0xe1:
				case 0xe9:case 0xEE:
					return Brushes.PaleVioletRed;
				case 0xc4:case 0xc5:case 0xc6:case 0xc7:case 0xc8:
				case 0xc9:case 0xca:case 0xcb:case 0xcc:case 0xce:
				case 0xcf:case 0xe2:case 0xe3:case 0xe4:case 0xe5:
				case 0xe6:case 0xed:
					return Brushes.LightBlue;
				case 0xcd:case 0xd0:case 0xdb:case 0xe7:case 0xe8:
				case 0xec:
					return Brushes.PaleTurquoise; 
				case 0xf1:
					return Brushes.LightGray;
				default:
					return Brushes.White;
			}
		}
		/// <summary>
		/// Maps the folded opcode to its display name; anything unlisted shows ？.
		/// </summary>
		private string GetChipName()
		{
			switch(rawData[0] | 0x40)
			{
				case 0xC1:
					return "NOP";
				case 0xC2:
					return "Stop";
				case 0xC3:
					return "Wait";
				case 0xDA:
					return "SUB";
				case 0xEA:
					return "カウンタ入力";
				case 0xEB:
					return "カウンタ演算";
				case 0xEF:
					return "カウンタ送信";
				case 0xF0:
					return "カウンタ受信";
				case 0xd1:
					return "武装残数";
				case 0xd2:
					return "エリア外";
				case 0xd3:
					return "周辺機体";
				case 0xd4:
					return "周辺障害物";
				case 0xd5:
					return "周辺危険物";
				case 0xd6:
					return "自機ステータス";
				case 0xd7:
					return "自機動作";
				case 0xd8:
					return "ランダム";
				case 0xd9:
					return "時間";
				case 0xdc:
					return "ターゲット位置";
				case 0xdd:
					return "ﾀｰｹﾞｯﾄ→自機位置";
				case 0xde:
					return "ターゲット動作";
				case 0xdf:
					return "ターゲット機種";
				case 0xe0:
					return "被ロック";
				case 0xe1:
					return "ターゲット武装";
				case 0xe9:
					return "ターゲット地表";
				case 0xEE:
					return "カウンタ分岐";
				case 0xc4:
					return "動作中止";
				case 0xc5:
					return "移動";
				case 0xc6:
					return "旋回";
				case 0xc7:
					return "ジャンプ";
				case 0xc8:
					return "急速移動";
				case 0xc9:
					return "急速旋回";
				case 0xca:
					return "格闘";
				case 0xcb:
					return "ガード";
				case 0xcc:
					return "特殊動作";
				case 0xce:
					return "射撃(指定範囲)";
				case 0xcf:
					return "射撃(指定方向)";
				case 0xe2:
					return "射撃(ターゲット)";
				case 0xe3:
					return "ジャンプ旋回";
				case 0xe4:
					return "移動旋回";
				case 0xe5:
					return "移動射撃";
				case 0xe6:
					return "ジャンプ射撃";
				case 0xed:
					return "カウンタ射撃";
				case 0xcd:
					return "飛行高度";
				case 0xd0:
					return "オプション起動";
				case 0xdb:
					return "ﾀｰｹﾞｯﾄ指定(範囲)";
				case 0xe7:
					return "自動旋回";
				case 0xe8:
					return "照準位置";
				case 0xec:
					return "ﾀｰｹﾞｯﾄ指定(ｶｳﾝﾀ)";
				case 0x71:case 0xf1:
					// 0x71 and 0xF1 share this label.
					return "return?";
				default:
					return "？";
			}
		}
		/// <summary>
		/// True for the conditional opcodes; Draw uses it to decide whether the branch arrow may
		/// appear.
		/// </summary>
		private bool IsBrunch()
		{
			switch(rawData[0] | 0x40)
			{
				case 0xd1:
				case 0xd2:
				case 0xd3:
				case 0xd4:
				case 0xd5:
				case 0xd6:
				case 0xd7:
				case 0xd8:
				case 0xd9:
				case 0xdc:
				case 0xdd:
				case 0xde:
				case 0xdf:
				case 0xe0:
				case 0xe1:
				case 0xe9:
				case 0xEE:
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// Indices 0 to 7 are counters A to H, 8 means a literal number, and anything else shows ？
		/// with the raw index.
		/// </summary>
		private string CounterName(int n)
		{
			switch(n)
			{
				case 0: return "A";
				case 1: return "B";
				case 2: return "C";
				case 3: return "D";
				case 4: return "E";
				case 5: return "F";
				case 6: return "G";
				case 7: return "H";
				case 8: return "数値";
				default: return string.Format("？:{0}",n);
			}
		}
		private float MakeFloat(byte a,byte b,byte c,byte d)
		{
			// The four bytes combine little-endian into an unsigned 32-bit value. For example,
			// 0x39, 0x30, 0, 0 gives 12345.
			uint n = a;
			n += ((uint)b) << 8;
			n += ((uint)c) << 16;
			n += ((uint)d) << 24;
			// Scaling by 0.1 turns 12345 into 1234.5. Values above 2^24 lose low digits when
			// converted to float.
			return n * 0.1f;
		}
		private string MoveDirection(byte d)
		{
			switch(d)
			{
				case 0: return "←";
				case 1: return "→";
				case 2: return "↑";
				case 3: return "↓";
				default: return string.Format("？:{0}",d);
			}
		}
		private string TurnDirection(byte d)
		{
			switch(d)
			{
				case 0: return "左";
				case 1: return "右";
				default: return string.Format("？:{0}",d);
			}
		}
		private string ExecMode(int d)
		{
			switch(d)
			{
				case 0: return "一時停止";
				case 1: return "通過";
				default: return string.Format("？:{0}",d);
			}
		}
		private string FightMode(byte d)
		{
			switch(d)
			{
				case 0: return "下段";
				case 1: return "上段";
				case 2: return "遠距離";
				case 3: return "自動";
				default: return string.Format("？:{0}",d);
			}
		}
		/// <summary>
		/// Jump directions use the same four codes as movement.
		/// </summary>
		private string JampDirection(byte d)
		{
			return MoveDirection(d);
		}
		private string GuardMode(byte d)
		{
			switch(d)
			{
				case 0: return "ガード";
				case 1: return "伏せ";
				default: return string.Format("？:{0}",d);
			}
		}
		private string SpecialAction(byte d)
		{
			switch(d)
			{
				case 0: return "特殊動作1";
				case 1: return "特殊動作2";
				case 2: return "特殊動作3";
				default: return string.Format("？:{0}",d);
			}
		}
		/// <summary>
		/// Converts a step count into metres on a widening scale. Steps add 2 m up to 100, then 5 m
		/// up to 200, then 10 m up to 400, then 20 m beyond that. So 50 steps give 100, 70 give
		/// 200, 90 give 400, and 255 give 3700.
		/// </summary>
		private int CalcDistance(int d)
		{
			int n=0;
			while(d>0)
			{
				d--;
				if(n<100) n+=2;
				else if(n<200) n+= 5;
				else if(n<400) n+=10;
				else n+= 20;
			}
			// Negative counts mirror the same bands downward; for example, -128 gives -1160.
			while(d<0)
			{
				d++;
				if(n> -100) n-=2;
				else if(n> -200) n-= 5;
				else if(n> -400) n-=10;
				else n-= 20;
			}
			return n;
		}
		private int Angle180(int a)
		{
			// Folds 0 to 360 into -179 to 180. Inputs above 360 come from byte values past 180 and
			// still subtract only 360, so 400 gives 40.
			if(a<=180) return a; else return a-360;
		}
		private string FireMode(int d)
		{
			switch(d)
			{
				case 0: return "通常射撃";
				case 1: return "乱射";
				case 2: return "狙撃";
				default: return string.Format("？:{0}",d);
			}
		}
		/// <summary>
		/// Comparison codes: 0 means at least, 1 means at most, 2 means equal, and others show ？.
		/// </summary>
		private string BrunchState(int d)
		{
			switch(d)
			{
				case 0: return "以上";
				case 1: return "以下";
				case 2: return "同じ";
				default: return string.Format("？:{0}",d);
			}
		}
	}

	/// <summary>
	/// A 32×32 image stored as 4-bit palette indices followed by a 16-entry palette.
	/// </summary>
	public class Emblem
	{
		public byte[] rawData;
		private Bitmap bitmap;
		public Emblem(BinaryReader br)
		{
			// 32 rows of 16 bytes hold two pixels per byte (512 bytes), followed by 16 palette
			// entries of 4 bytes each (64 bytes).
			rawData = new byte[32*16+16*4];
			// If the stream ends early, Read returns fewer bytes and the rest of the array keeps
			// its zero fill.
			br.Read(rawData,0,rawData.Length);
		}
		/// <summary>
		/// The bitmap is built on the first conversion and cached. Later conversions return the
		/// same Bitmap object, and edits to rawData after that are not reflected.
		/// </summary>
		public static implicit operator Bitmap(Emblem e)
		{
			if(e.bitmap == null)
			{
				e.bitmap = new Bitmap(32,32,System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				for(int y = 0;y<32;y++)
				{
					for(int x=0;x<32;x++)
					{
						// 現在の座標のパレット番号
						byte b = e.rawData[y*16+x/2];
						// Even x takes the low nibble and odd x the high nibble. For example,
						// pixel (5,3) reads byte 3*16+2 = 50 and uses its high nibble.
						int pn = (x%2==0) ? (b%16) : (b/16);
						// Palette entry pn starts at offset 512 + pn*4, and its four bytes go to
						// Color.Convert in stored order.
						System.Drawing.Color c = CHPData.Color.Convert(e.rawData[512+pn*4],e.rawData[512+pn*4+1],e.rawData[512+pn*4+2],e.rawData[512+pn*4+3]);
						e.bitmap.SetPixel(x,y,c);
					}
				}
			}
			return e.bitmap;
		}

	}
}
