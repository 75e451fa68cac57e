/*
 * Normalizes text in two ways. ConvAscii runs each character through the table in ConvChar, which
 * folds letters of either width and case to uppercase ASCII, full-width digits to ASCII digits,
 * and a few marks to one half-width form. ConvKansuuji reads a string of kanji numerals from right
 * to left and returns its value as a decimal string. It uses IsKansuujiNum and IsKansuujiKeta to
 * sort each character into a digit or a unit, and ConvKansuujiNum to get each digit's value. All
 * members are static, and no state is kept between calls.
 */
using System;

namespace DraneVio
{
	/// <summary>
	/// SpecialConvert の概要の説明です。
	/// </summary>
	internal class SpecialConvert
	{
		/// <summary>
		/// Every member is static, so an instance carries nothing and the constructor does no work.
		/// </summary>
		public SpecialConvert()
		{
		}
		#region 変換メソッド
		#region 記号全角統一
		/// <summary>
		/// 数字記号全角とASCII記号を半角に統一
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string ConvAscii(string s)
		{
			// Starting from the input keeps in place every character that ConvChar leaves alone. A
			// null s throws at s.Length, and an empty s is returned as is.
			string sRet = s;
			for(int i = 0; i < s.Length ; i++)
				sRet = sRet.Replace(s[i],ConvChar(s[i]));
			return sRet;
		}
		private static char ConvChar(char c)
		{

			// Only these marks are mapped to a half-width character: the hyphen, period, slash and
			// ampersand pairs, both middle dots, and both long vowel marks. The other listed
			// marks, and every unlisted character, come back exactly as given.
			switch(c)
			{	//数字記号と全角ASCII記号,AsciiでないASCII記号
				//------------------------
				//半角英文字
				//------------------------
				case 'Ａ':
				case 'ａ':
				case 'a':
				case 'A':
					return 'A';
				case 'Ｂ':
				case 'ｂ':
				case 'b':
				case 'B':
					return 'B';
				case 'Ｃ':
				case 'ｃ':
				case 'c':
				case 'C':
					return 'C';
				case 'Ｄ':
				case 'ｄ':
				case 'd':
				case 'D':
					return 'D';
				case 'Ｅ':
				case 'ｅ':
				case 'e':
				case 'E':
					return 'E';
				case 'Ｆ':
				case 'ｆ':
				case 'f':
				case 'F':
					return 'F';
				case 'Ｇ':
				case 'ｇ':
				case 'g':
				case 'G':
					return 'G';
				case 'Ｈ':
				case 'ｈ':
				case 'h':
				case 'H':
					return 'H';
				case 'I':
				case 'ｉ':
				case 'i':
				case 'Ｉ':
					return 'I';
				case 'Ｊ':
				case 'ｊ':
				case 'j':
				case 'J':
					return 'J';
				case 'Ｋ':
				case 'ｋ':
				case 'k':
				case 'K':
					return 'K';
				case 'L':
				case 'ｌ':
				case 'l':
				case 'Ｌ':
					return 'L';
				case 'Ｍ':
				case 'ｍ':
				case 'm':
				case 'M':
					return 'M';
				case 'Ｎ':
				case 'ｎ':
				case 'n':
				case 'N':
					return 'N';
				case 'Ｏ':
				case 'ｏ':
				case 'o':
				case 'O':
					return 'O';
				case 'Ｐ':
				case 'ｐ':
				case 'p':
				case 'P':
					return 'P';
				case 'Ｑ':
				case 'ｑ':
				case 'q':
				case 'Q':
					return 'Q';
				case 'Ｒ':
				case 'ｒ':
				case 'r':
				case 'R':
					return 'R';
				case 'Ｓ':
				case 'ｓ':
				case 's':
				case 'S':
					return 'S';
				case 'Ｔ':
				case 'ｔ':
				case 't':
				case 'T':
					return 'T';
				case 'Ｕ':
				case 'ｕ':
				case 'u':
				case 'U':
					return 'U';
				case 'Ｖ':
				case 'ｖ':
				case 'v':
				case 'V':
					return 'V';
				case 'Ｗ':
				case 'ｗ':
				case 'w':
				case 'W':
					return 'W';
				case 'Ｘ':
				case 'ｘ':
				case 'x':
				case 'X':
					return 'X';
				case 'Ｙ':
				case 'ｙ':
				case 'y':
				case 'Y':
					return 'Y';
				case 'Ｚ':
				case 'ｚ':
				case 'z':
				case 'Z':
					return 'Z';
				//------------------------
				//半角数字記号
				//------------------------
				case '１':
				case '1':
					return '1';
				case '２':
				case '2':
					return '2';
				case '３':
				case '3':
					return '3';
				case '４':
				case '4':
					return '4';
				case '５':
				case '5':
					return '5';
				case '６':
				case '6':
					return '6';
				case '７':
				case '7':
					return '7';
				case '８':
				case '8':
					return '8';
				case '９':
				case '9':
					return '9';
				case '０':
				case '0':
					return '0';
				//------------------------
				//半角記号
				//------------------------
				case '＇':
				case '\'':
					// Here, and in most symbol cases below, c itself is returned, so whichever
					// width was passed in is kept.
					return c;
				case '（':
				case '(':
					return c;
				case '）':
				case ')':
					return c;
				case '＊':
				case '*':
					return c;
				case '＋':
				case '+':
					return c;
				case '，':
				case ',':
					return c;
				case '－':
				case '-':
					return '-';
				case '．':
				case '.':
					return '.';
				case '･':
				case '・':
					// Either middle dot comes out as the half-width one, so both forms give the
					// same result.
					return '･';
				case '／':
				case '/':
					return '/';
				case '：':
				case ':':
					return c;
				case '；':
				case ';':
					return c;
				case '＜':
				case '<':
					return c;
				case '＝':
				case '=':
					return c;
				case '＞':
				case '>':
					return c;
				case '？':
				case '?':
					return c;
				case '＠':
				case '@':
					return c;
				case '［':
				case '[':
					return c;
				case '＼':
				case '\\':
					return c;
				case '］':
				case ']':
					return c;
				case '＾':
				case '^':
					return c;
				case '＿':
				case '_':
					return c;
				case '｀':
				case '`':
					return c;
				case '｛':
				case '{':
					return c;
				case '｜':
				case '|':
					return c;
				case '｝':
				case '}':
					return c;
				case '～':
					return c;
				case '｟':
					return '｟';
				case '｠':
					return '｠';
				case '｡':
					return '｡';
				case '｢':
					return '｢';
				case '｣':
					return '｣';
				case '､':
					return '､';
				case 'ｦ':
					return 'ｦ';
				case 'ｧ':
					return 'ｧ';
				case 'ｨ':
					return 'ｨ';
				case 'ｩ':
					return 'ｩ';
				case 'ｪ':
					return 'ｪ';
				case 'ｫ':
					return 'ｫ';
				case 'ｬ':
					return 'ｬ';
				case 'ｭ':
					return 'ｭ';
				case 'ｮ':
					return 'ｮ';
				case 'ｯ':
					return 'ｯ';
				case 'ー':
				case 'ｰ':
					// Both long vowel marks become an ASCII hyphen, the same output as the hyphen
					// cases, so after conversion they cannot be told from a dash.
					return '-';
				case '＆':
				case '&':
					return '&';
				//------------------------
				//それ以外
				//------------------------
				default:
					return c;
			}
		}
		#endregion
		/// <summary>
		/// 漢数字を算用数字に変換
		/// 一万二千三百四十五 => 12345
		/// 十二億 => 1200000000
		/// 五一二万八百六十一 => 5121861
		/// 二　二五六　一二八 => 2256128
		/// (記号は無視する)
		/// オーバーフローはしない
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string ConvKansuuji(string s)
		{
			// iSum collects the result, and iTmp is the place value the next digit will use. iStat
			// is the 1-based decimal position last reached: 1 is ones, 2 to 4 are tens to
			// thousands, 5 is 万, 6 to 8 are its tens to thousands, 9 is 億 and 10 is its tens. Each
			// digit advances iStat by one, and each unit sets it.
			int iSum = 0;
			int iTmp = 0;
			int iStat = 0;//0:kanzi 1:suuji 2:reset
			// True right after a unit that no digit has claimed yet, meaning that unit carries an
			// implied 1, as 十 alone stands for 10.
			bool bZeroFlag = false;

			//後ろから数えていく
			for(int i = s.Length - 1 ; i >= 0 ; i--)
			{
				// Reading right to left lets each digit take the place value fixed by the unit on
				// its right. For 一万二千三百四十五: 五 adds 5; 十 sets 10, so 四 adds 40; 百 sets 100 for 三; 千
				// sets 1000 for 二; 万 sets 10000 for 一. The total is 12345.
				if(IsKansuujiNum(s[i]))
				{
					//数字ならFlagをリセットしてメインストレージに加算
					iStat++;
					// Only a digit read first of all gets place value 1. A digit right after a
					// unit uses that unit's value as is, and each further digit in a run moves one
					// place left. So 二五六 adds 6, 50 and 200 for 256.
					if(iStat == 1)//初回
						iTmp = 1;
					else if(!bZeroFlag)//一の位(0にあたる)と千万億を除く
						iTmp *= 10;
					iSum += ConvKansuujiNum(s[i]) * iTmp;
					bZeroFlag = false;
				}
				else if(IsKansuujiKeta(s[i]))
				{
					//零かどうかのフラグを見て一の位を埋めるか判定
					//千万兆の0はわざわざ入れない
					if(bZeroFlag && (iStat != 5) && (iStat != 9))
						iSum += iTmp;
					// The check above handles two units in a row: the unit read before had no
					// digit, so its implied 1 is added. For example, 百十 adds 10, then 100 at the
					// end, giving 110. Nothing is added when that earlier unit set position 5 or 9
					// (万 or 億), because a 千 or 十 in front scales it instead. So 千万 gives 10000000.
					bZeroFlag = true;
					switch(s[i])
					{
						case '十':
						case '拾':
							// 十 stands for tens, 十万 or 十億, depending on the group the scan has
							// reached. 百 and 千 below work the same way with two tiers.
							if(iStat <= 2)
							{
								iStat = 2;
								iTmp = 10;
							}
							else if(iStat <= 6)
							{
								iStat = 6;
								iTmp = 100000;
							}
							else
							{
								iStat = 10;
								iTmp = 1000000000;
							}
							break;
						case '百':
							if(iStat <= 3)
							{
								iStat = 3;
								iTmp = 100;
							}
							else
							{
								iStat = 7;
								iTmp = 1000000;
							}
							break;
						case '千':
							if(iStat <= 4)
							{
								iStat = 4;
								iTmp = 1000;
							}
							else
							{
								iStat = 8;
								iTmp = 10000000;
							}
							break;
						case '万':
						case '萬':
							// 万 and 億 only act while the scan is still below their position. Past
							// it, iStat and iTmp stay as they were.
							if(iStat <= 5)
							{
								iStat = 5;
								iTmp = 10000;
							}
							break;
						case '億':
							if(iStat <= 9)
							{
								iStat = 9;
								iTmp = 100000000;
							}
							break;
					}
				}
			}
			// A unit at the very start still has its implied 1 added here. In 十二億, 二 adds
			// 200000000, 十 sets iTmp to 1000000000, and this step adds it for 1200000000. A string
			// with no numeral characters returns "0".
			if(bZeroFlag)
				iSum += iTmp;

			return iSum.ToString();
		}
		/// <summary>
		/// 漢数字の判定
		/// 十百千万億兆
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static bool IsKansuuji(char c)
		{

			// Accepts exactly the union of the unit characters of IsKansuujiKeta and the digit
			// characters of IsKansuujiNum.
			switch(c)
			{
				case '十':
				case '百':
				case '千':
				case '万':
				case '億':
				case '兆':
				case '壱':
				case '弐':
				case '参':
				case '拾':
				case '萬':
				case '〇':
				case '一':
				case '二':
				case '三':
				case '四':
				case '五':
				case '六':
				case '七':
				case '八':
				case '九':
				case '伍':
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// 漢数字の桁数判定
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private static bool IsKansuujiKeta(char c)
		{

			// ConvKansuuji uses this to decide which characters act as units and set bZeroFlag,
			// rather than being read as digits.
			switch(c)
			{
				case '十':
				case '百':
				case '千':
				case '万':
				case '億':
				case '兆':
				case '拾':
				case '萬':
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// 漢数字の判定
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private static bool IsKansuujiNum(char c)
		{

			// Includes the alternative forms 壱, 弐, 参 and 伍, which ConvKansuujiNum maps to 1, 2, 3
			// and 5.
			switch(c)
			{
				case '〇':
				case '一':
				case '二':
				case '三':
				case '四':
				case '五':
				case '六':
				case '七':
				case '八':
				case '九':
				case '壱':
				case '弐':
				case '参':
				case '伍':
					return true;
				default:
					return false;
			}
		}
		private static int ConvKansuujiNum(char c)
		{

			// The default of 0 is only reached for characters outside IsKansuujiNum, which
			// ConvKansuuji checks before calling here.
			switch(c)
			{
				case '〇':
					return 0;
				case '一':
				case '壱':
					return 1;
				case '二':
				case '弐':
					return 2;
				case '三':
				case '参':
					return 3;
				case '四':
					return 4;
				case '五':
				case '伍':
					return 5;
				case '六':
					return 6;
				case '七':
					return 7;
				case '八':
					return 8;
				case '九':
					return 9;
				default:
					return 0;
			}
		}
		#endregion
	}
}
