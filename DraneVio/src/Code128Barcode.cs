/*
 * Encodes 7-bit text as Code 128. SetCode turns the string into symbol values and places a start
 * code, plus a switch code wherever the character set changes. It appends the mod-103 check value
 * and stores the result in symbols. DrawExec paints each value's width pattern from
 * code128pattern, then the stop pattern, then the text under the bars. GetModuleCount sizes the
 * symbol from symbols, or estimates it from length before any code is set.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DraneVio
{
	/// <summary>
	/// Code 128. Runs of 4 or more digits use set C, control characters set A, the rest set B.
	/// </summary>
	public class Code128Barcode : LinearBarcode
	{
		private string code128code = "";
		private List<int> symbols = new List<int>();	// スタートからチェックまでの値
		public Code128Barcode(Graphics g)
			: base(g)
		{
			length = 10;
			moduleWidthF = 0.191F;
			barHeightF = 5F;
		}
		protected override void DrawExec()
		{
			drawX = moduleWidthF * quietZone;
			// With text shown, the bars are shortened by 12 modules. The text box is the bottom 10
			// modules.
			float barH = textFlg ? barHeightF - moduleWidthF * 12F : barHeightF;
			float x0 = drawX;
			foreach(int v in symbols)
				DrawSymbol(code128pattern[v], barH);
			DrawSymbol(stopPattern, barH);
			DrawTextString(new RectangleF(x0, barHeightF - moduleWidthF * 10F, drawX - x0, moduleWidthF * 10F), code128code);
		}
		private void DrawSymbol(string p, float barH)
		{
			for(int j=0; j<p.Length; j++)
			{
				// Each pattern digit is a width in modules: even positions are bars, odd positions
				// are spaces.
				float barWidth = moduleWidthF * (p[j]-'0');
				if(j%2==0)
					FillRectangle(drawX, 0F, barWidth, barH);
				drawX += barWidth;
			}
		}
		protected override int GetModuleCount()
		{
			// 11 modules for each symbol (start and check included), 13 for stop, quiet zones.
			int n = (symbols.Count > 0) ? symbols.Count : length + 2;
			return (int)(11*n + 13 + 2*quietZone);
		}
		protected override bool IsValidCode()
		{
			return 0 < symbols.Count;
		}
		public bool SetCode(string s)
		{
			errorMessage = "";
			// Any character above 127 rejects the whole string, and symbols is left unchanged.
			for(int i=0; i<s.Length; i++)
				if(127 < s[i])
				{
					errorMessage = "不正な文字が含まれています";
					return false;
				}
			List<int> v = new List<int>();
			Code128CodeSet set = Code128CodeSet.CodeNone;
			int i0 = 0;
			while(i0 < s.Length)
			{
				int run = 0;
				while(i0+run < s.Length && '0'<=s[i0+run] && s[i0+run]<='9')
					run++;
				// Set C is used only for even runs of at least 4 digits. "12345" gives StartB,
				// '1', CodeC, 23, 45, because the next pass sees the 4-digit run "2345".
				if(4 <= run && run%2 == 0)
				{
					if(set == Code128CodeSet.CodeNone)
						v.Add((int)Code128Char.StartC);
					else if(set != Code128CodeSet.CodeSetC)
						v.Add(set == Code128CodeSet.CodeSetA ? (int)Code128CharA.CodeC : (int)Code128CharB.CodeC);
					set = Code128CodeSet.CodeSetC;
					for(; 0<run; run-=2, i0+=2)
						v.Add((s[i0]-'0')*10 + (s[i0+1]-'0'));
					continue;
				}
				// 奇数桁の数字列は1桁をA/Bで出してからCへ
				char c = s[i0];
				// Control characters force set A, and characters from 96 up force set B. Otherwise
				// the current A or B set is kept; coming from no set or from set C, NextSet looks
				// ahead.
				Code128CodeSet need = (c < 32) ? Code128CodeSet.CodeSetA : (96 <= c) ? Code128CodeSet.CodeSetB
					: (set == Code128CodeSet.CodeSetA || set == Code128CodeSet.CodeSetB) ? set : NextSet(s, i0);
				if(set == Code128CodeSet.CodeNone)
					v.Add(need == Code128CodeSet.CodeSetA ? (int)Code128Char.StartA : (int)Code128Char.StartB);
				else if(set != need)
					v.Add(need == Code128CodeSet.CodeSetA
						? (set == Code128CodeSet.CodeSetB ? (int)Code128CharB.CodeA : (int)Code128CharC.CodeA)
						: (set == Code128CodeSet.CodeSetA ? (int)Code128CharA.CodeB : (int)Code128CharC.CodeB));
				set = need;
				// In set A a control character maps to c+64 (NUL gives 64). Other characters map
				// to c-32 ('A' gives 33).
				v.Add((c < 32) ? c + 64 : c - 32);
				i0++;
			}
			if(v.Count == 0)
			{
				errorMessage = "コードが空です";
				return false;
			}
			// チェックキャラクタ = (スタート + Σ 位置×値) mod 103
			int sum = v[0];
			for(int i=1; i<v.Count; i++)
				sum += i * v[i];
			v.Add(sum % 103);
			symbols = v;
			code128code = s;
			Length = s.Length;
			return true;
		}
		// 制御文字が小文字より先に現れればA、そうでなければB
		private static Code128CodeSet NextSet(string s, int start)
		{
			for(int i=start; i<s.Length; i++)
			{
				if(s[i] < 32)
					return Code128CodeSet.CodeSetA;
				if(96 <= s[i])
					return Code128CodeSet.CodeSetB;
			}
			return Code128CodeSet.CodeSetB;
		}
		public override void DrawBarcode()
		{
			Draw();
		}
		/// <summary>
		/// When SetCode rejects the string, the error message is drawn instead of bars.
		/// </summary>
		public void DrawBarcode(string s)
		{
			if(SetCode(s))
				Draw();
			else
				DrawErrorMessage();
		}
		//バー、スペースの順のモジュール数(値0-105)
		private static string[] code128pattern = new string[]
		{
			"212222","222122","222221","121223","121322","131222","122213","122312","132212","221213",
			"221312","231212","112232","122132","122231","113222","123122","123221","223211","221132",
			"221231","213212","223112","312131","311222","321122","321221","312212","322112","322211",
			"212123","212321","232121","111323","131123","131321","112313","132113","132311","211313",
			"231113","231311","112133","112331","132131","113123","113321","133121","313121","211331",
			"231131","213113","213311","213131","311123","311321","331121","312113","312311","332111",
			"314111","221411","431111","111224","111422","121124","121421","141122","141221","112214",
			"112412","122114","122411","142112","142211","241211","221114","413111","241112","134111",
			"111242","121142","121241","114212","124112","124211","411212","421112","421211","212141",
			"214121","412121","111143","111341","131141","114113","114311","411113","411311","113141",
			"114131","311141","411131","211412","211214","211232"
		};
		private const string stopPattern = "2331112";
	}
}
