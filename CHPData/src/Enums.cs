/*
 * Wraps integer codes read from saved data in small typed classes that turn a code into a display
 * name by indexing a static name table. Each subclass supplies its table through Names, reports
 * its count as MAX, and converts implicitly to and from int, so a raw field can be assigned
 * straight to a typed value and back. CPUID adds derived properties, and WeaponID keeps a second
 * table indexed in parallel with its names.
 */
using System;

namespace CHPData
{
	/// <summary>
	/// Base class holding the raw code; subclasses only supply the name table, and equality,
	/// hashing and ToString all work from rawData.
	/// </summary>
	public abstract class Int32Value
	{
		public abstract string[] Names { get; }
		public int rawData;
		public Int32Value(int i)
		{
			this.rawData = i;
		}
		/// <summary>
		/// Equality compares rawData alone, so two Int32Value objects with the same code are equal
		/// even across subclasses, and a boxed int with that code is equal too; other objects fall
		/// back to reference equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is Int32Value)
				return this.rawData == ((Int32Value)obj).rawData;
			else if (obj is Int32)
				return this.rawData == (Int32)obj;
			else
				return base.Equals(obj);
		}
		/// <summary>
		/// Returns rawData so that values equal under Equals share a hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return this.rawData;
		}
		public override string ToString()
		{
			string[] names = this.Names;
			// A code past the end of the table yields the error text instead of throwing; with 8
			// CPU names, code 8 gives that text.
			if (this.rawData >= Names.Length)
				return "エラー";
			return names[this.rawData];
		}
	}
	//ボディID
	public class BodyID : Int32Value
	{
		/// <summary>
		/// Count of names, one more than the largest named code; the 32 body names give MAX 32 and
		/// codes 0 to 31.
		/// </summary>
		public static int MAX { get { return names.Length; } }
		public override string[] Names
		{
			get { return names; }
		}
		public BodyID(int i)
			: base(i)
		{
		}
		public static implicit operator int(BodyID id)
		{
			return id.rawData;
		}
		/// <summary>
		/// Builds a new object on each conversion, so typed values should be compared with Equals
		/// rather than by reference.
		/// </summary>
		public static implicit operator BodyID(int id)
		{
			return new BodyID(id);
		}
		/// <summary>
		/// The position in this array is the stored code.
		/// </summary>
		internal static string[] names = new string[]{
			"ブロックヘッド",
			"ネグローニ",
			"ジェイラー",
			"エッグノッグ",
			"綾影",
			"ラスティネール",
			"ノーランダー",
			"トリンカー",
			"月影",
			"セメタリーキーパー",
			"パークドッグ",
			"グラスホッパー",
			"アラクネー",
			"冥界",
			"ハデス",
			"チキンハンター",
			"トライポッド",
			"ダークコフィン",
			"マリアエレナ",
			"アヌビアス",
			"バッドドリーム",
			"ローケン",
			"バジリスク",
			"ホイリーコーン",
			"アングリフ",
			"フライド",
			"ロータス",
			"プリースト",
			"モッキンバード",
			"チァーイカ",
			"ターゲットドローン",
			"フォルクス",
	};
	}

	//ウェポンID
	public class WeaponID : Int32Value
	{
		/// <summary>
		/// Looks up kindNames by the same rawData, so kindNames must be at least as long as names.
		/// </summary>
		public string GetKindName()
		{
			return kindNames[this.rawData];
		}
		public static int MAX { get { return names.Length; } }
		public override string[] Names
		{
			get { return names; }
		}
		public WeaponID(int i)
			: base(i)
		{
		}
		public static implicit operator int(WeaponID id)
		{
			return id.rawData;
		}
		public static implicit operator WeaponID(int id)
		{
			return new WeaponID(id);
		}
		/// <summary>
		/// Index 0 is the empty slot; each later entry names a weapon kind and the specific item,
		/// and kindNames holds the kind for the same index.
		/// </summary>
		internal static string[] names = new string[]{
			"なし",
			"徹甲弾 - タングステン徹甲弾",
			"徹甲弾 - ウラニウム徹甲弾",
			"徹甲弾 - ノベリウム徹甲弾",
			"ビームガン - アルゴンビームガン",
			"ビームガン - プラズマビームガン",
			"ビームガン - ガリウムビームガン",
			"パルスガン - フォーゲッター",
			"パルスガン - ブルースクリーン",
			"ナパーム - Ｍ４ナパーム弾",
			"ナパーム - Ｍ６ナパーム弾",
			"炸裂砲 - パーティクル炸裂弾",
			"炸裂砲 - コーパスル炸裂弾",
			"炸裂砲 - モレキュール炸裂弾",
			"ショットガン - Ｆ８ショットシェル",
			"ショットガン - Ｆ１０ショットシェル",
			"ショットガン - Ｆ１２ショットシェル",
			"カノン砲 - 185mm砲弾",
			"カノン砲 - 215mm砲弾",
			"レールガン - 60mmペレット弾",
			"レールガン - 80mmペレット弾",
			"ハンドグレネード - ナパームレイン",
			"ハンドグレネード - クラスターハンマー",
			"ハンドグレネード - ライトニングスタナー",
			"投下爆弾 - ルシファー",
			"投下爆弾 - ミョルニール",
			"投下爆弾 - ベルゼバブ",
			"小型ロケット - ブラックパンサー",
			"小型ロケット - センティピード",
			"小型ロケット - ケンタウロス",
			"中型ロケット - ハルバード",
			"中型ロケット - ブルーキャット",
			"中型ロケット - ヘルハウンド",
			"大型ロケット - アルバトロス",
			"大型ロケット - イーフリート",
			"大型ロケット - ラグナロク",
			"小型ミサイル - ホーネット",
			"小型ミサイル - ヴァイパー",
			"小型ミサイル - ラプトル",
			"中型ミサイル - スペクター",
			"中型ミサイル - ワイバーン",
			"中型ミサイル - ムラマサ",
			"大型ミサイル - ウィスカーアンクル",
			"大型ミサイル - タイフーン",
			"大型ミサイル - オーディーン",
			"特殊弾 - ソニックブラスター",
			"特殊弾 - ジャミングフォグ",
			"特殊弾 - アースクェイク",
			"特殊弾 - ポーラーベア",
			"地雷 - カラカラ",
			"地雷 - デススフィア",
			"地雷 - ベヒーモス",
			"地雷 - ロージュー",
			"地雷 - ヴォルケーノ",
			"機雷 - アヴァランチ",
			"機雷 - クラーケン",
			"機雷 - ウィスプ",
			"機雷 - フォレストファイア",
			"機雷 - ヴァルキリー",
			"特殊弾 - フライングデコイ",
		};
		/// <summary>
		/// Grouped more coarsely than names in places: all three rocket sizes share one kind, as do
		/// the missile sizes, while each special shell keeps its own kind.
		/// </summary>
		internal static string[] kindNames = new string[]{
			"なし",
			"徹甲弾",
			"徹甲弾",
			"徹甲弾",
			"ビームガン",
			"ビームガン",
			"ビームガン",
			"パルスガン",
			"パルスガン",
			"ナパームガン",
			"ナパームガン",
			"炸裂砲",
			"炸裂砲",
			"炸裂砲",
			"ショットガン",
			"ショットガン",
			"ショットガン",
			"カノン砲",
			"カノン砲",
			"レールガン",
			"レールガン",
			"ハンドグレネード",
			"ハンドグレネード",
			"ハンドグレネード",
			"投下爆弾",
			"投下爆弾",
			"投下爆弾",
			"ロケット",
			"ロケット",
			"ロケット",
			"ロケット",
			"ロケット",
			"ロケット",
			"ロケット",
			"ロケット",
			"ロケット",
			"ミサイル",
			"ミサイル",
			"ミサイル",
			"ミサイル",
			"ミサイル",
			"ミサイル",
			"ミサイル",
			"ミサイル",
			"ミサイル",
			"ソニックブラスター",
			"ジャミングフォグ",
			"アースクェイク",
			"ポーラーベア",
			"地雷",
			"地雷",
			"地雷",
			"地雷",
			"地雷",
			"機雷",
			"機雷",
			"機雷",
			"機雷",
			"機雷",
			"フライングデコイ",
	};
	}

	//CpuID
	public class CPUID : Int32Value
	{
		/// <summary>
		/// Maps each listed CPU code to a size: 4 for code 0, 6 for codes 1–2, 10 for 3–4, 15 for
		/// 5–7, and 0 for any other code. 15 squared is 225, the chip count Sekkeizu reads for its
		/// main program.
		/// </summary>
		public int MainSize
		{
			get
			{
				switch (this.rawData)
				{
					case 0://TP-16
						return 4;
					case 1://SP-36
					case 2://SP-36H
						return 6;
					case 3://MP-100L
					case 4://MP-100H
						return 10;
					case 5://LP-323L
					case 6://LP-323M
					case 7://LP-323H
						return 15;
					default:
						return 0;//エラー
				}
			}
		}
		/// <summary>
		/// True for every code above 4, which among the listed CPUs means the three LP-323 models,
		/// the same ones whose MainSize is 15.
		/// </summary>
		public bool ExistSub
		{
			get { return this.rawData > 4; }
		}
		public static int MAX{get{return names.Length;}}
		public override string[] Names
		{
			get { return names; }
		}
		public CPUID(int i)
			: base(i)
		{
		}
		public static implicit operator int(CPUID id)
		{
			return id.rawData;
		}
		public static implicit operator CPUID(int id)
		{
			return new CPUID(id);
		}
		internal static string[] names = new string[]{
			"TP-16",
			"SP-36",
			"SP-36H",
			"MP-100L",
			"MP-100H",
			"LP-323L",
			"LP-323M",
			"LP-323H",
		};
	}

	//装甲厚
	public class ArmerThickness : Int32Value
	{
		public static int MAX { get { return names.Length; } }
		public override string[] Names
		{
			get { return names; }
		}
		public ArmerThickness(int i)
			: base(i)
		{
		}
		public static implicit operator int(ArmerThickness id)
		{
			return id.rawData;
		}
		public static implicit operator ArmerThickness(int id)
		{
			return new ArmerThickness(id);
		}
		internal static string[] names = new string[]{
			"10mm",
			"20mm",
			"30mm",
			"40mm",
			"50mm",
			"60mm",
			"70mm",
			"80mm",
			"90mm",
			"100mm",
			"120mm",
			"150mm",
	};
	}

	//追加装甲
	public class ExArmer : Int32Value
	{
		public static int MAX{get{return names.Length;}}
		public override string[] Names
		{
			get { return names; }
		}
		public ExArmer(int i)
			: base(i)
		{
		}
		public static implicit operator int(ExArmer id)
		{
			return id.rawData;
		}
		public static implicit operator ExArmer(int id)
		{
			return new ExArmer(id);
		}
		internal static string[] names = new string[]{
			"なし",
			"対徹甲",
			"対爆発",
			"対ビーム",
			"対熱",
			"対スタン",
			"電撃",
			"エネルギー装甲",
	};
	}

	//補助装置
	public class OptionDevice : Int32Value
	{
		public static int MAX { get { return names.Length; } }
		public override string[] Names
		{
			get { return names; }
		}
		public OptionDevice(int i)
			: base(i)
		{
		}
		public static implicit operator int(OptionDevice id)
		{
			return id.rawData;
		}
		public static implicit operator OptionDevice(int id)
		{
			return new OptionDevice(id);
		}
		internal static string[] names = new string[]{
			"なし",
			"誘導妨害装置",
			"機体修復装置",
			"機体冷却装置",
			"自爆装置",
			"追加エネルギータンク",
			"加速装置",
			"レーダー強化装置",
			"連射装置",
			"シールド発生装置",
			"飛翔体偏向装置",
	};
	}
}
