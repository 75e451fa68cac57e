/*
 * Reads the license user ID and keycode from the local-machine registry, then matches the keycode
 * against MD5-derived codes for each license kind to find the edition. CheckPeldaRiaIDKeycode
 * drives the flow. GetUserIDAndKeycode loads the stored keycode and reverses it back, and then
 * CalcMD5Hash is tried for kinds 0 to 5 in turn.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace PeldaRia
{
    /// <summary>
    /// ﾗｲｾﾝｽｷｰ（ﾕｰｻﾞID と ｷｰｺｰﾄﾞ。frmHelp.SetRegLicense が書くﾚｼﾞｽﾄﾘ）
    /// </summary>
    public static class UserKey
    {
        private const string REGKEY = "Software\\ZENRAVIO\\ぴったりプリント";

        /// <summary>
        /// ﾕｰｻﾞID "ID1-ID2" と種類 in_i（0:Standard 1:Professional 2:Developer 3:Std→Pro 4:Pro→Dev 5:赤ﾗｲｾﾝｽ）のｷｰｺｰﾄﾞ（MD5 の16桁）
        /// </summary>
        public static string CalcMD5Hash(string in_sId, int in_i)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Hashes the UTF-8 bytes of "PeldaRia:" + ID + ":" + kind, so kind 2 appends ":2".
                byte[] b = md5.ComputeHash(Encoding.UTF8.GetBytes("PeldaRia:" + in_sId + ":" + in_i.ToString()));
                // Keeps the first 8 of the 16 hash bytes as uppercase hex with the dashes removed,
                // giving 16 characters.
                return BitConverter.ToString(b, 0, 8).Replace("-", "");
            }
        }

        /// <summary>
        /// ﾚｼﾞｽﾄﾘのﾕｰｻﾞID とｷｰｺｰﾄﾞ（入力された形）。無い時は引数を変えない
        /// </summary>
        public static void GetUserIDAndKeycode(ref string io_sUser, ref string io_sKeycode)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(REGKEY))
                {
                    if (key == null) return;
                    string sUser = key.GetValue("UserID") as string;
                    string sKey = key.GetValue("Keycode") as string;
                    // A missing or empty value, or any registry exception, leaves both ref
                    // arguments as they were passed in.
                    if (String.IsNullOrEmpty(sUser) || String.IsNullOrEmpty(sKey)) return;
                    io_sUser = sUser;
                    // The registry holds the keycode reversed, so reversing it again gives the
                    // form that is compared with CalcMD5Hash.
                    io_sKeycode = MakeRegKeycode(sKey);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// ﾚｼﾞｽﾄﾘ保存用にｷｰｺｰﾄﾞを逆順にする（2回で元に戻る）
        /// </summary>
        public static string MakeRegKeycode(string in_sCode)
        {
            char[] c = in_sCode.ToCharArray();
            Array.Reverse(c);
            return new string(c);
        }

        /// <summary>
        /// 保存されたﾗｲｾﾝｽのｴﾃﾞｨｼｮﾝ（0:Standard 1:Professional 2:Developer）。無い・合わない時は -1
        /// </summary>
        public static int CheckPeldaRiaIDKeycode()
        {
            int[] iLineup = { 0, 1, 2, 1, 2, 2 };
            string sUser = "";
            string sKey = "";
            GetUserIDAndKeycode(ref sUser, ref sKey);
            // Any ID that is not exactly 12 characters long is rejected before any hashing.
            if (sUser.Length != 12 || sKey == "")
            {
                return -1;
            }
            // The first kind whose hash equals the keycode wins. The comparison is case-sensitive,
            // so only uppercase hex matches. iLineup maps the upgrade kinds 3 to 5 to editions 1,
            // 2 and 2.
            for (int i = 0; i < iLineup.Length; i++)
            {
                if (CalcMD5Hash(sUser, i) == sKey)
                {
                    return iLineup[i];
                }
            }
            return -1;
        }
    }
}
