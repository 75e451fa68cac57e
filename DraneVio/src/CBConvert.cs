/*
 * Reduces an address to the digits, single letters and hyphens the customer barcode carries. After
 * SpecialConvert.ConvAscii, one pass turns kanji numerals that stand before a block marker into
 * digits, keeps lone capital letters, and maps everything else to '-'. Hyphen runs are then
 * collapsed, and hyphens around letters and at the ends are stripped.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace DraneVio
{
	/// <summary>
	/// 住所からカスタマバーコードの住所表示番号(0-9,A-Z,-)を抜き出す
	/// </summary>
	internal static class CBConvert
	{
		public static string ConvertAddress(string address)
		{
			string s = SpecialConvert.ConvAscii(address ?? "");
			// 「&」「/」「・」「.」は英字の連続を判定する前に取り除いて詰める
			s = Regex.Replace(s, "[&/.･]", "");
			StringBuilder sb = new StringBuilder();
			for(int i=0; i<s.Length; i++)
			{
				char c = s[i];
				if(SpecialConvert.IsKansuuji(c))
				{
					// 丁目・番・号などの前の漢数字だけを数字にする(八王子、三鷹などは残す)
					int e = i;
					while(e < s.Length && SpecialConvert.IsKansuuji(s[e]))
						e++;
					// The numeral run is handed to ConvKansuuji only if it ends the string or is
					// followed by 丁, 番, 号, の, '-', whitespace or a digit.
					if(e == s.Length || "丁番号の-".IndexOf(s[e]) >= 0 || char.IsWhiteSpace(s[e]) || ('0'<=s[e] && s[e]<='9'))
					{
						sb.Append(SpecialConvert.ConvKansuuji(s.Substring(i, e-i)));
						i = e-1;
						continue;
					}
				}
				if('A'<=c && c<='Z')
				{
					// 2文字以上続く英字(建物名など)は除く
					bool prev = 0<i && 'A'<=s[i-1] && s[i-1]<='Z';
					bool next = i+1<s.Length && 'A'<=s[i+1] && s[i+1]<='Z';
					// 数字の後の F は階を表すのでハイフンにする
					bool floor = c=='F' && 0<i && '0'<=s[i-1] && s[i-1]<='9';
					// "12F" becomes "12-" because an F after a digit is a floor. A letter inside a
					// run such as "AB" becomes '-'.
					sb.Append((prev || next || floor) ? '-' : c);
				}
				else if('0'<=c && c<='9')
					sb.Append(c);
				else
					sb.Append('-');
			}
			string r = sb.ToString();
			while(r.Contains("--"))
				r = r.Replace("--", "-");
			// 英字1文字の前後のハイフンは取り除く
			r = Regex.Replace(r, "-*([A-Z])-*", "$1");
			return r.Trim('-');
		}
	}
}
