/*
 * Computes one check character for a data string by several digit schemes and barcode-symbol
 * schemes. Each public method returns the check character, or NG when the input is null, empty, or
 * holds a character the scheme cannot value. NG is also returned when a CODE128 check value has no
 * printable character. The numeric schemes test IsDigits first, while NW-7, CODE39 and CODE128
 * value each character by its table position or its character code.
 */
using System;

namespace My
{
    /// <summary>
    /// ﾁｪｯｸﾃﾞｨｼﾞｯﾄ計算（種類は frmSet の cmbChkDigit の並び = ChkDigitKind）。計算できない時は '\u007F'
    /// </summary>
    public static class MyCheckDigit
    {
        private const char NG = '\u007F';
        private const string NW7 = "0123456789-$:/.+ABCD";
        private const string CODE39 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";

        // 1:7ﾁｪｯｸ DR , 2:7ﾁｪｯｸ DSR
        public static char Check7(string in_str, int in_kind)
        {
            return DivideRemainder(in_str, 7, in_kind == 2);
        }

        // 3:9ﾁｪｯｸ DR , 4:9ﾁｪｯｸ DSR
        public static char Check9(string in_str, int in_kind)
        {
            return DivideRemainder(in_str, 9, in_kind == 4);
        }

        // 5:2/1ﾙｰﾝｽﾞ方式 , 6:2/1方式 , 7:3/1方式（右端のﾃﾞｰﾀ桁から 2,1… / 3,1…）
        public static char Modulus10(string in_str, int in_kind)
        {
            if (!IsDigits(in_str)) return NG;
            int sum = 0;
            for (int i = 0; i < in_str.Length; i++)
            {
                // Weights start at the rightmost digit. For "1234" with kind 6, the products are
                // 4×2, 3×1, 2×2 and 1×1, which sum to 16, so the check digit is (10-6)%10 = 4.
                // Kind 5 adds the two digits of a product, so 7×2 = 14 counts as 5.
                int w = (i % 2 == 0) ? (in_kind == 7 ? 3 : 2) : 1;
                int v = (in_str[in_str.Length - 1 - i] - '0') * w;
                sum += (in_kind == 5) ? v / 10 + v % 10 : v;
            }
            return (char)('0' + (10 - sum % 10) % 10);
        }

        // 8:2-7方式（右から 2..7 の繰返し） , 9:1234･･･方式（ﾁｪｯｸﾃﾞｨｼﾞｯﾄを1として右から 2,3,4…）。余り10は0
        public static char Modulus11(string in_str, int in_kind)
        {
            if (!IsDigits(in_str)) return NG;
            int sum = 0;
            for (int i = 0; i < in_str.Length; i++)
            {
                int w = (in_kind == 8) ? i % 6 + 2 : i + 2;
                sum += (in_str[in_str.Length - 1 - i] - '0') * w;
            }
            // Example with kind 8 and "123": 3×2 + 2×3 + 1×4 = 16, and 16 % 11 = 5, giving 6. A
            // remainder of 0 gives 0.
            return (char)('0' + (11 - sum % 11) % 11 % 10);
        }

        // NW-7：ｽﾀｰﾄ・ｽﾄｯﾌﾟを含めた値の合計を16の倍数にする
        public static char Modulus16(string in_str)
        {
            int sum = 0;
            if (in_str == null || in_str.Length == 0) return NG;
            foreach (char c in in_str.ToUpper())
            {
                int v = NW7.IndexOf(c);
                if (v < 0) return NG;
                sum += v;
            }
            // Example with "A123A": 16+1+2+3+16 = 38, and 38 % 16 = 6, so the table entry at 10,
            // '-', is returned.
            return NW7[(16 - sum % 16) % 16];
        }

        // CODE39：値の合計を43で割った余りの文字（前後の * は除く）
        public static char Modulus43(string in_str)
        {
            int sum = 0;
            if (in_str == null) return NG;
            string s = in_str.Trim('*');
            if (s.Length == 0) return NG;
            foreach (char c in s)
            {
                int v = CODE39.IndexOf(c);
                if (v < 0) return NG;
                sum += v;
            }
            // Example with "*AB*": A=10 and B=11 give a sum of 21, which returns 'L'.
            return CODE39[sum % 43];
        }

        // CODE128(B)：ｽﾀｰﾄ値104 + 位置×値 の合計を103で割った余り。文字で表せない値はﾁｪｯｸﾃﾞｨｼﾞｯﾄなしで代用
        public static char Modulus103(string in_str)
        {
            if (in_str == null || in_str.Length == 0) return NG;
            int sum = 104;
            for (int i = 0; i < in_str.Length; i++)
            {
                if (in_str[i] < ' ' || in_str[i] > '~') return NG;
                sum += (in_str[i] - ' ') * (i + 1);
            }
            sum %= 103;
            // Example with "A": 104 + 33×1 = 137, and 137 % 103 = 34, which returns 'B'.
            // Remainders from 95 to 102 give NG.
            return sum < 95 ? (char)(' ' + sum) : NG;
        }

        private static char DivideRemainder(string in_str, int in_mod, bool in_bSub)
        {
            if (!IsDigits(in_str)) return NG;
            int r = 0;
            foreach (char c in in_str)
            {
                // The remainder is carried digit by digit, so a long string cannot overflow.
                // Example with "123" mod 7: 1, then 12%7=5, then 53%7=4. DR gives '4' and DSR
                // gives 7-4 = '3'; a zero remainder stays '0' in both.
                r = (r * 10 + (c - '0')) % in_mod;
            }
            return (char)('0' + (in_bSub && r != 0 ? in_mod - r : r));
        }

        private static bool IsDigits(string in_str)
        {
            if (in_str == null || in_str.Length == 0) return false;
            foreach (char c in in_str)
            {
                if (c < '0' || c > '9') return false;
            }
            return true;
        }
    }
}
