/*
 * Builds colour-adjusted background bitmaps from image settings and keeps them in the shared lists
 * MyClass.BmpArray and MyClass.BmpArray1. Each SetBmpArray overload loads a bitmap through
 * ImageInfo.GetAppConfigSub and classifies its pixel format with GetColorByte. It then runs a grey
 * or ARGB/HSI pass, an optional emboss or mosaic, and a CMYK pass. Direct-colour images are edited
 * byte by byte in memory locked with LockBits, limited by InEffectSelectionArea, while indexed
 * images are edited by rewriting their palette. The static converters pub_RGBHSI, pub_RGBCMYK and
 * pub_RGBYUV are called without null checks, so they must hold instances before any adjustment
 * runs.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace My
{
    /// <summary>
    /// Every member is static, so the class keeps no per-instance state; its only shared state is
    /// the three converter fields plus the bitmap lists and settings arrays held on MyClass.
    /// </summary>
    public class ColorChange
    {
        // 色空間変換クラス
        public static ColorClassChange pub_RGBHSI;
        /// <summary>
        /// Converts between RGB and four CMYK components; the ChangeCMYK overloads scale each
        /// component against 255 and convert back.
        /// </summary>
        public static ColorClassChange pub_RGBCMYK;
        /// <summary>
        /// Converts RGB to a single value and back; used only by the brightness step that CONT.I
        /// drives.
        /// </summary>
        public static ColorClassChange pub_RGBYUV;

        #region "カラー設定背景画像作成処理"

        // 背景画像作成
        #region "背景画像配列作成"

        // 受け取ったパターンの背景画像配列を作る
        public static int SetBmpArray(int in_pat, int in_dim)
        {
            // The result is 0 when the list was rebuilt or when pattern 0 received a negative row,
            // and -1 when an image failed to load or an exception was caught.
            int ret = 0;
            int icnt;

            // Holds the code from GetColorByte: 3 or 4 for direct colour, 5 for indexed, -1 for
            // unlisted formats. Codes such as 1, 2, 6 or 8 match no case below, so those bitmaps
            // are stored unchanged.
            int iByte = 0;
            // Despite its name this is the number of settings entries. One bitmap is built per
            // entry, so on success the list ends with exactly that many items.
            int iMaxPixel = 0;

            //画像配列クリア
            try
            {
                // Pattern 0 uses the BmpArray1/objSetImageKojin set, which is filled for row
                // in_dim. Any other pattern uses BmpArray/objSetImage.
                if (in_pat == 0)
                {
                    // A negative row means there is nothing to build, and the existing list is
                    // left untouched.
                    if (in_dim < 0)
                    {
                        // Returning 0 here gives the caller the same result as a successful
                        // rebuild.
                        return 0;
                    }
                   
                    // The old bitmaps are disposed before the list is cleared so their GDI handles
                    // are released.
                    for (icnt = 0; icnt < MyClass.BmpArray1.Count; icnt++)
                    {
                        // The cast expects every stored item to be a Bitmap; any other object
                        // throws InvalidCastException and the catch reports it while the list is
                        // still uncleared.
                        Bitmap bmp = (Bitmap)MyClass.BmpArray1[icnt];
                        bmp.Dispose();
                    }
                    
                    // After Clear the list is empty, so a failure later in the loop leaves a
                    // shorter list rather than the previous one.
                    MyClass.BmpArray1.Clear(); // 全インスタンスを削除
                }
                else
                {
                    // Patterns other than 0 rebuild BmpArray, the same list the single-setting
                    // overloads append to and replace in.
                    for (icnt = 0; icnt < MyClass.BmpArray.Count; icnt++)
                    {
                        Bitmap bmp = (Bitmap)MyClass.BmpArray[icnt];
                        bmp.Dispose();
                    }
                    
                    MyClass.BmpArray.Clear(); // 全インスタンスを削除
                }

                // クラスの数分配列をつくりクラスから色沢項目を作る
                if (in_pat == 0)
                {
                    // The settings array decides the count, and the bitmap list is refilled in the
                    // same order, so bitmap i matches settings entry i.
                    iMaxPixel = MyClass.objSetImageKojin.Length;
                }
                else
                {
                    // Every non-zero pattern reads the same objSetImage array; the pattern value
                    // itself is not used to pick entries.
                    iMaxPixel = MyClass.objSetImage.Length;
                }

                for (icnt = 0; icnt < iMaxPixel; icnt++)
                {
                    setImage objSetImage;
                    if (in_pat == 0)
                    {
                        // Pattern 0 takes its settings from objSetImageKojin and points the entry
                        // at the file chosen for row in_dim before the image is loaded.
                        objSetImage = (setImage)(MyClass.objSetImageKojin[icnt]);
                        // Row in_dim picks one set of image names and column icnt matches the
                        // settings index, so column icnt feeds entry icnt.
                        objSetImage.ImageFile = MyClass.dbKojinImage.dbKojinData[in_dim, icnt];
                    }
                    else
                    {
                        // Other patterns load whatever ImageFile the entry already holds.
                        objSetImage = (setImage)(MyClass.objSetImage[icnt]);
                    }

                    // 画像データを取得
                    Bitmap bmp = ImageInfo.GetAppConfigSub(objSetImage);
                    // A failed load returns early. The list then holds only the images built so
                    // far.
                    if (bmp == null)
                    {
                        // No message box is shown for a failed load; only the catch below reports
                        // errors.
                        return (-1);
                    }

                    // 色深度の取得
                    iByte = GetColorByte(bmp.PixelFormat);

                    // 色沢変更処理を何バイトのフォーマットで行うかを判定
                    switch (iByte)
                    {
                        // 24-bit and 32-bit direct colour share one path; the per-pixel code
                        // derives bytes per pixel from the locked stride, so 3-byte and 4-byte
                        // pixels are handled by the same loops.
                        case 3: // ARGB
                        case 4: // ARGB
                            // A nonzero GRAY takes the grey path instead of ARGB/HSI, so emboss
                            // and mosaic run only when GRAY is 0.
                            if (objSetImage.GRAY != 0)
                            {
                                // GRAY値の変更
                                // colorクラスの引数は
                                // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                                ChangeGRAY(objSetImage, bmp, objSetImage.SelectionAreaImage);
                            }
                            else
                            {
                                // ARGB値の変更
                                // colorクラスの引数は
                                // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                                ChangeARGBHSI(objSetImage, bmp, objSetImage.SelectionAreaImage);

                                // 何れかを変更されていたらエフェクト処理
                                switch (objSetImage.Effect)
                                {
                                    // Effect codes other than 4 and 5 add no effect here.
                                    case 4: // エンボス処理
                                        Emboss(bmp, objSetImage.SelectionAreaImage);
                                        break;

                                    case 5: // モザイク処理
                                        Mozaic(bmp, objSetImage.SelectionAreaImage);
                                        break;
                                }
                            }

                            // CMYK値の変更
                            // colorクラスの引数は
                            // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                            ChangeCMYK(objSetImage, bmp, objSetImage.SelectionAreaImage);
                            // CMYK runs after any effect, so it acts on the embossed or mosaiced
                            // pixels; ChangeCMYK returns at once when all four CMYK values are 0.
                            break;

                        // Indexed images are adjusted through the palette. The string argument
                        // only selects the palette overload, so the selection area is ignored.
                        case 5: // インデックスフォーマット
                            // Indexed images get no emboss or mosaic in this path; only grey or
                            // ARGB/HSI, then CMYK, touch their palette.
                            if (objSetImage.GRAY != 0)
                            {
                                // GRAY値の変更
                                // colorクラスの引数は
                                // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                                ChangeGRAY(objSetImage, bmp, "0");
                            }
                            else
                            {
                                // ARGB値の変更
                                // colorクラスの引数は
                                // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                                ChangeARGBHSI(objSetImage, bmp, "0");
                            }

                            // CMYK値の変更
                            // colorクラスの引数は
                            // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                            ChangeCMYK(objSetImage, bmp, "0");
                            break;

                        // Unsupported formats are still added unchanged, so the list indices keep
                        // matching the settings.
                        case -1: // サポート外
                           
                            break;
                    }

                    // 配列に一つ追加
                    if (in_pat == 0)
                    {
                        // From here the list holds the bitmap; it is disposed when this list is
                        // next rebuilt or when the index overload replaces its slot.
                        MyClass.BmpArray1.Add(bmp);
                    }
                    else
                    {
                        MyClass.BmpArray.Add(bmp);
                    }
                }
            }
            catch (Exception er)
            {
                // The tag string names the overload in the message box; ret becomes -1 and bitmaps
                // added before the exception stay in the list.
                MyClass.ExceptionMessageBox(1,
                                er.Message,
                                "MyRotate.SetBmpArray-0",
                                er.Message,
                                MessageBoxIcon.Error);
                ret = -1;
            }

            return ret;
        }

        // 変更したパターンの背景画像配列のみを作る
        public static int SetBmpArray(int in_iCnt, Bitmap in_bmp, int in_pat)
        {
            // Swaps one finished bitmap into a list slot; in_bmp is stored by reference as given,
            // and the list disposes it on its next rebuild or replacement.
            int ret = 0;

            try
            {
                // A negative index is treated as nothing to replace.
                if (in_iCnt < 0)
                {
                    // Returning 0 gives a negative index the same result as a successful
                    // replacement.
                    return 0;
                }

                // 指定インデックスのBitmap⇒Dispose
                if (in_pat == 0)
                {
                    // The old bitmap is disposed before it is replaced. Its slot is then refilled
                    // at the same index so the order is kept.
                    Bitmap bmp = (Bitmap)MyClass.BmpArray1[in_iCnt];
                    // An index at or past Count makes the lookup above throw, which the catch
                    // reports and turns into -1 before anything is disposed.
                    bmp.Dispose();

                    // 指定インデックスの配列を削除して、引数の配列を格納
                    MyClass.BmpArray1.RemoveAt(in_iCnt);
                    // RemoveAt followed by Insert at the same index keeps every other item at its
                    // position and Count unchanged.
                    MyClass.BmpArray1.Insert(in_iCnt, in_bmp);
                }
                else
                {
                    // Patterns other than 0 replace in BmpArray, mirroring the branch above.
                    Bitmap bmp = (Bitmap)MyClass.BmpArray[in_iCnt];
                    bmp.Dispose();

                    // 指定インデックスの配列を削除して、引数の配列を格納
                    MyClass.BmpArray.RemoveAt(in_iCnt);
                    MyClass.BmpArray.Insert(in_iCnt, in_bmp);
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(1,
                                er.Message,
                                "MyRotate.SetBmpArray-1",
                                er.Message,
                                MessageBoxIcon.Error);
                ret = -1;
            }

            return ret;
        }

        // 変更したパターンの背景画像配列のみを作る
        public static int SetBmpArray(setImage in_SetImage)
        {
            // Appends one processed bitmap to the end of BmpArray whatever pattern the settings
            // belong to; the list is not cleared first, so repeated calls grow it by one each.
            int ret = 0;

            try
            {
                // 画像データを取得
                Bitmap bmp = ImageInfo.GetAppConfigSub(in_SetImage);
                // On a failed load nothing is added and -1 is returned without a message box.
                if (bmp == null)
                {
                    return (-1);
                }

                // 色深度の取得
                int iByte = GetColorByte(bmp.PixelFormat);

                // 色沢変更処理を何バイトのフォーマットで行うかを判定
                switch (iByte)
                {
                    // Same per-format pipeline as the list rebuild: grey or ARGB/HSI with an
                    // optional effect, then CMYK.
                    case 3: // ARGB
                    case 4: // ARGB
                        if (in_SetImage.GRAY != 0)
                        {
                            // GRAY値の変更
                            // colorクラスの引数は
                            // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                            ChangeGRAY(in_SetImage, bmp, in_SetImage.SelectionAreaImage);
                        }
                        else
                        {
                            // ARGB, HSI, contrast and brightness are all applied in this one call,
                            // limited to the selection area.
                            ChangeARGBHSI(in_SetImage, bmp, in_SetImage.SelectionAreaImage);

                            // 何れかを変更されていたらエフェクト処理
                            switch (in_SetImage.Effect)
                            {
                                case 4: // エンボス処理
                                    Emboss(bmp, in_SetImage.SelectionAreaImage);
                                    break;

                                case 5: // モザイク処理
                                    Mozaic(bmp, in_SetImage.SelectionAreaImage);
                                    break;
                            }
                        }

                        // CMYK値の変更
                        // colorクラスの引数は
                        // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                        ChangeCMYK(in_SetImage, bmp, in_SetImage.SelectionAreaImage);
                        break;

                    // As in the list rebuild, indexed images skip the effects and are adjusted
                    // through their palette.
                    case 5: // インデックスフォーマット
                        if (in_SetImage.GRAY != 0)
                        {
                            // GRAY値の変更
                            // colorクラスの引数は
                            // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                            ChangeGRAY(in_SetImage, bmp, "0");
                        }
                        else
                        {
                            // ARGB値の変更
                            // colorクラスの引数は
                            // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                            ChangeARGBHSI(in_SetImage, bmp, "0");
                        }

                        // CMYK値の変更
                        // colorクラスの引数は
                        // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                        ChangeCMYK(in_SetImage, bmp, "0");
                        break;

                       
                    // Unsupported formats are appended unchanged, so each call still adds exactly
                    // one item.
                    case -1: // サポート外
                       
                        break;
                }

                // 配列に一つ追加
                MyClass.BmpArray.Add(bmp);
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(1,
                                er.Message,
                                "MyRotate.SetBmpArray-2",
                                er.Message,
                                MessageBoxIcon.Error);
                ret = -1;
            }

            return ret;
        }

        // 変更したパターンの背景画像を作成
        public static Bitmap SetBmpArray(setImage in_SetImage, ref int in_iFlag)
        {
            // The result goes into no list; the caller receives the bitmap and nothing in this
            // method disposes it.
            Bitmap bmp = null;

            // The incoming flag chooses the stage: 0 applies grey or ARGB/HSI with effects, and
            // any other value applies CMYK with effects. On return the flag is 0 for a processed
            // format, 1 when the format was unsupported or loading failed, and 2 on an exception.
            int iFlag = in_iFlag;
            // The flag is preset to 1 so the early null return and the unsupported case both
            // report it.
            in_iFlag = 1;
            try
            {
                // 画像データを取得
                if ((bmp = ImageInfo.GetAppConfigSub(in_SetImage)) == null)
                {
                    // in_iFlag is already 1 here, so a null result with flag 1 means the load
                    // failed.
                    return (null);
                }

                // 色深度の取得
                int iByte = GetColorByte(bmp.PixelFormat);

                // 色沢変更処理を何バイトのフォーマットで行うかを判定
                switch (iByte)
                {
                    // Each call loads the image afresh, so one call applies only the stage chosen
                    // by the incoming flag to the freshly loaded picture.
                    case 3: // ARGB
                    case 4: // ARGB
                        // Stage 0 matches the list rebuild except that CMYK is left to the other
                        // stage.
                        if (iFlag == 0)
                        {
                            if (in_SetImage.GRAY != 0)
                            {
                                // GRAY値の変更
                                // colorクラスの引数は
                                // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                                ChangeGRAY(in_SetImage, bmp, in_SetImage.SelectionAreaImage);
                            }
                            else
                            {
                                // ARGB値の変更
                                // colorクラスの引数は
                                // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                                ChangeARGBHSI(in_SetImage, bmp, in_SetImage.SelectionAreaImage);

                                // 何れかを変更されていたらエフェクト処理
                                switch (in_SetImage.Effect)
                                {
                                    case 4: // エンボス処理
                                        Emboss(bmp, in_SetImage.SelectionAreaImage);
                                        break;

                                    case 5: // モザイク処理
                                        Mozaic(bmp, in_SetImage.SelectionAreaImage);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // CMYK値の変更
                            // colorクラスの引数は
                            // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                            ChangeCMYK(in_SetImage, bmp, in_SetImage.SelectionAreaImage);

                            // 何れかを変更されていたらエフェクト処理
                            switch (in_SetImage.Effect)
                            {
                                // In the CMYK stage the effect runs whether or not GRAY is set,
                                // unlike stage 0, where the grey path skips it.
                                case 4: // エンボス処理
                                    Emboss(bmp, in_SetImage.SelectionAreaImage);
                                    break;

                                case 5: // モザイク処理
                                    Mozaic(bmp, in_SetImage.SelectionAreaImage);
                                    break;
                            }
                        }

                        // Flag 0 is set only after the stage has finished without throwing.
                        in_iFlag = 0;
                        break;

                    // Indexed images get no effect in either stage.
                    case 5: // インデックスフォーマット
                        if (iFlag == 0)
                        {
                            if (in_SetImage.GRAY != 0)
                            {
                                // GRAY値の変更
                                // colorクラスの引数は
                                // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                                ChangeGRAY(in_SetImage, bmp, "0");
                            }
                            else
                            {
                                // ARGB値の変更
                                // colorクラスの引数は
                                // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                                ChangeARGBHSI(in_SetImage, bmp, "0");
                            }
                        }
                        else
                        {
                            // CMYK値の変更
                            // colorクラスの引数は
                            // クラスの変数配列、Bitmap型イメージ、加工する枠エリア
                            ChangeCMYK(in_SetImage, bmp, "0");
                        }

                        in_iFlag = 0;
                        break;
                      
                    // The flag stays 1 and the loaded bitmap is returned unprocessed.
                    case -1: // サポート外
                     
                        break;
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(1,
                                er.Message,
                                "MyRotate.SetBmpArray-3",
                                er.Message,
                                MessageBoxIcon.Error);
                // Flag 2 together with a non-null result means the returned bitmap may be only
                // partly processed.
                in_iFlag = 2;
            }

            return bmp;
        }
        #endregion

        #region "各種カラーセッティング処理"

        #region "色沢項目設定処理"

        // 色沢項目を変更（32ビットカラーイメージのみ）
        private static void ChangeARGBHSI(setImage in_SetImage, Bitmap in_bmp)
        {
            // Scans the whole bitmap with GetPixel and SetPixel, with no area limit; each pixel
            // goes through the ARGB step first, then the HSI step.
            int icnt;
            int jcnt;
            int kcnt;
            int iPositon;
            uint dAarry = uint.MaxValue;
            // Adjusted A, R, G, B bytes in that order; entries 1 to 3 feed the HSI conversion.
            uint[] d255 = new uint[4];      // ARGB変換用
            // Hue, saturation and intensity of the current pixel as produced by pub_RGBHSI.
            uint[] dInArry = new uint[3];   // HSI変換用
            // Each mask clears one byte: index 0 the alpha byte, then red, green and blue,
            // matching shifts of 24, 16, 8 and 0.
            uint[] iAND = new uint[] { 0x00ffffff,0xff00ffff, 0xffff00ff, 0xffffff00 };

            // 整数値計算用
            int[] iSetARGB = new int[] { in_SetImage.ARGB.A, in_SetImage.ARGB.R, in_SetImage.ARGB.G, in_SetImage.ARGB.B };
            int[] iSetHSI = new int[] { in_SetImage.HSI.H, in_SetImage.HSI.S, in_SetImage.HSI.I };

            // 初期値の時は色沢調節をしない
            if (in_SetImage.ARGB.R == 0 &&
                in_SetImage.ARGB.G == 0 &&
                in_SetImage.ARGB.B == 0 &&
                in_SetImage.HSI.H == 0 &&
                in_SetImage.HSI.S == 0 &&
                in_SetImage.HSI.I == 0)
            {
                // ARGB.A is not part of this test, so a setting that changes only alpha returns
                // here and leaves the image unchanged.
                return;
            }

            // 横方向に走査
            for (icnt = 0; icnt < in_bmp.Width; icnt++)
            {
                // 縦方向に走査
                for (jcnt = 0; jcnt < in_bmp.Height; jcnt++)
                {
                    // 画像の座標を抽出
                    Color col = in_bmp.GetPixel(icnt, jcnt);

                    // ARGB値を変更する場合
                    if (in_SetImage.ARGB.A != 0 ||
                        in_SetImage.ARGB.R != 0 ||
                        in_SetImage.ARGB.G != 0 ||
                        in_SetImage.ARGB.B != 0)
                    {
                        //255表記に変換
                        dAarry = (uint)col.ToArgb();
                        // The channels are taken from the top byte down as A, R, G, B. Each
                        // adjusted byte replaces its slot through the matching mask in iAND.
                        for (kcnt = 0, iPositon = 24; kcnt < d255.Length; kcnt++, iPositon -= 8)
                        {
                            // Example: pixel 0xFF646464 with R +50 turns red 100 into (10000 +
                            // 155*50)/100 = 177, giving 0xFFB16464 once the byte is placed back.
                            d255[kcnt] =
                                GetARGB100(0x000000ff, ((dAarry >> iPositon) & 0x000000ff), iSetARGB[kcnt]);
                            // dAarry is rebuilt in place so the no-HSI branch can write the packed
                            // colour directly.
                            dAarry = (dAarry & iAND[kcnt]) | (d255[kcnt] << iPositon);
                        }

                        // 変更を加えたARGB値を変数に代入
                        pub_RGBHSI.FromRGB(d255[1], d255[2], d255[3], out dInArry[0], out dInArry[1], out dInArry[2]);
                    }
                    else
                    {
                        // 元々のARGB値を変数に代入
                        pub_RGBHSI.FromRGB(col, out dInArry[0], out dInArry[1], out dInArry[2]);
                    }

                    // HSI値を変更する場合
                    if (in_SetImage.HSI.H != 0 ||
                        in_SetImage.HSI.S != 0 ||
                        in_SetImage.HSI.I != 0)
                    {
                        // HSI値に沿って画像の座標の色相、彩度、輝度を計算する
                        for (kcnt = 0; kcnt < dInArry.Length; kcnt++)
                        {
                            // Hue is scaled against 359 and the other two against 255. Example:
                            // hue 200 with +10 becomes (20000 + 159*10)/100 = 215.
                            if (kcnt == 0)
                            {
                                // 色相の場合
                                dAarry = GetARGB100(359, dInArry[kcnt], iSetHSI[kcnt]);
                            }
                            else
                            {
                                dAarry = GetARGB100(255, dInArry[kcnt], iSetHSI[kcnt]);
                            }

                            dInArry[kcnt] = dAarry;
                        }

                        // 変更を加えたHSI値をRGB値に変換、色を返す
                        col = pub_RGBHSI.ToRGB(dInArry[0], dInArry[1], dInArry[2]);
                        
                        // 画像の座標の色を代入
                        in_bmp.SetPixel(icnt, jcnt, col);
                    }
                    else
                    {
                        // HSIの変更はないので、変更を加えたARGB値をそれぞれColor構造体に値を代入
                        // uint型からint型へキャストしてから色を指定
                        in_bmp.SetPixel(icnt, jcnt, Color.FromArgb((int)dAarry));
                    }
                }
            }
        }

        // 色沢項目を変更（32ビットカラーイメージのみ・指定エリアのみ）
        private static void ChangeARGBHSI(setImage in_SetImage, Bitmap in_bmp, Rectangle in_rec)
        {
            // Works on locked bytes: every pixel has each byte scaled by its ARGB percentage, and
            // pixels inside the area then go through HSI, contrast and brightness before their
            // bytes are written back.
            int icnt;
            int jcnt;
            int kcnt;
            // Bytes per pixel, derived from the row stride divided by the width. Example: width
            // 101 at 24 bits has a padded stride of 304, and 304/101 gives 3.
            int iStride;// 横ピクセル数に1ピクセル分のバイト数
            // Byte offset of the current pixel from Scan0: row times Stride plus column times
            // bytes per pixel.
            int iLockPos;// バイトID
            int iBGR;
            // Ordered B, G, R, A because GDI+ stores 24-bit and 32-bit pixels with blue first and
            // alpha last, so percentage i applies to byte i.
            int[] iSetARGB = new int[] { in_SetImage.ARGB.B, in_SetImage.ARGB.G, in_SetImage.ARGB.R, in_SetImage.ARGB.A };
            int[] iSetHSI = new int[] { in_SetImage.HSI.H, in_SetImage.HSI.S, in_SetImage.HSI.I };
            uint dAarry;
            // Pixel bytes in memory order B, G, R, A, holding the ARGB-adjusted values after the
            // read loop.
            uint[] dInArry = new uint[4];   // ロック解釈用
            uint[] dInRGBArry = new uint[3];   // HSI変換用

            // 初期値の時は色沢調節をしない
            if (in_SetImage.ARGB.R == 0 &&
                in_SetImage.ARGB.G == 0 &&
                in_SetImage.ARGB.B == 0 &&
                in_SetImage.HSI.H == 0 &&
                in_SetImage.HSI.S == 0 &&
                in_SetImage.HSI.I == 0 &&
                in_SetImage.CONT.C == 0 &&
                in_SetImage.CONT.I == 0)
            {
                // Contrast and brightness are part of this test, so either alone still runs the
                // pass; a setting that changes only alpha does not.
                return;
            }

            BitmapData srcData;
            IntPtr pSrc;

            // 横ピクセルに+3又は4で1ピクセル
            srcData = in_bmp.LockBits(new Rectangle(0, 0, in_bmp.Width, in_bmp.Height),
                                    ImageLockMode.ReadWrite,
                                    in_bmp.PixelFormat);

            // Scan0 is the first row's address; rows are Stride bytes apart, which can include
            // padding beyond the last pixel.
            pSrc = srcData.Scan0;

            // 横ピクセル数に1ピクセル分のバイト数
            iStride = srcData.Stride / in_bmp.Width;

            // 縦方向に走査
            for (jcnt = 0; jcnt < in_bmp.Height; jcnt++)
            {
                // 横方向に走査
                for (icnt = 0; icnt < in_bmp.Width; icnt++)
                {
                    // 1ピクセルの位置を取得
                    iLockPos = srcData.Stride * jcnt + icnt * iStride;

                    // 座標の対象ピクセルのアルファ値、赤色値、緑色値、青色値を取得
                    for (kcnt = 0, iBGR = kcnt; iBGR < iStride; iBGR++)
                    {
                        // x,yの座標のアルファー値、赤緑青値を取得し、
                        // ARGB値に沿って計算し直しを行う（値は0~255の範囲）
                        dInArry[iBGR] = GetARGB100(0x000000ff, (uint)Marshal.ReadByte(pSrc, iLockPos + iBGR), iSetARGB[iBGR]);
                    }

                    // The ARGB adjustment is computed for every pixel, but it is only written back
                    // inside the area. Pixels outside the area keep their original bytes.
                    if (InEffectSelectionArea(icnt, jcnt, in_rec))
                    {
                        pub_RGBHSI.FromRGB(dInArry[2], dInArry[1], dInArry[0],
                            out dInRGBArry[0], out dInRGBArry[1], out dInRGBArry[2]);

                        // HSI値に沿って画像の座標の色相、彩度、輝度を計算する
                        for (iBGR = 0; iBGR < dInRGBArry.Length; iBGR++)
                        {
                            if (iBGR == 0)
                            {
                                // 色相の場合
                                dAarry = GetARGB100(359, dInRGBArry[iBGR], iSetHSI[iBGR]);
                            }
                            else
                            {
                                dAarry = GetARGB100(255, dInRGBArry[iBGR], iSetHSI[iBGR]);
                            }

                            // The scaled component replaces the original in place, so ToRGB below
                            // receives all three adjusted values.
                            dInRGBArry[iBGR] = dAarry;
                        }

                        // 変更を加えたHSI値をRGB値に変換、色を返す
                        pub_RGBHSI.ToRGB(dInRGBArry[0], dInRGBArry[1], dInRGBArry[2],
                            out dInArry[2], out dInArry[1], out dInArry[0]);

                        // コントラスト値を計算する処理
                        ChangeContrast(in_SetImage, ref dInArry[2], ref dInArry[1], ref dInArry[0]);

                        // 明度値を計算する処理
                        if (in_SetImage.CONT.I != 0)
                        {
                            // Brightness is applied to a single value derived from the RGB. That
                            // value is scaled by percentage and then converted back to RGB.
                            dAarry = (uint)pub_RGBYUV.FromRGB(dInArry[2], dInArry[1], dInArry[0]);
                            // Example: a value of 100 with CONT.I +20 becomes (10000 + 155*20)/100
                            // = 131 before ToRGB spreads it back over R, G and B.
                            dAarry = GetARGB100(0x000000ff, dAarry, in_SetImage.CONT.I);
                            pub_RGBYUV.ToRGB(dAarry, out dInArry[2], out dInArry[1], out dInArry[0]);
                        }

                        // 座標の対象ピクセルのアルファ値、赤色値、緑色値、青色値を代入
                        for (iBGR = 0; iBGR < iStride; iBGR++)
                        {
                            // For 32-bit images the alpha byte written here is the ARGB.A-adjusted
                            // value from the read loop; HSI, contrast and brightness leave index 3
                            // alone.
                            Marshal.WriteByte(pSrc, iLockPos + iBGR, (byte)dInArry[iBGR]);
                        }
                    }
                }
            }

            // アンロック
            in_bmp.UnlockBits(srcData);
        }

        // 色沢項目を変更（インデックスイメージのみ）
        private static void ChangeARGBHSI(setImage in_SetImage, Bitmap in_bmp, string in_Dummy)
        {
            // Edits the palette rather than pixels, so each colour change applies to every pixel
            // that uses that palette entry.
            int icnt;
            int kcnt;
            int iPositon;

            System.Drawing.Imaging.ColorPalette srcPalet;
            System.Drawing.Color srcColor;

            // Holds the packed ARGB of the current entry and is later reused for single HSI and
            // brightness components.
            uint dAarry;

            uint[] dInArry = new uint[4];  // ARGB変換用
            uint[] dInHSIArry = new uint[3];  // HSI変換用
            // Same byte masks as the full-image version: alpha, red, green, blue.
            uint[] iAND = new uint[] { 0x00ffffff, 0xff00ffff, 0xffff00ff, 0xffffff00 };

            // 整数値計算用
            int[] iSetARGB = new int[] { in_SetImage.ARGB.A, in_SetImage.ARGB.R, in_SetImage.ARGB.G, in_SetImage.ARGB.B };
            int[] iSetHSI = new int[] { in_SetImage.HSI.H, in_SetImage.HSI.S, in_SetImage.HSI.I };

            // イニシャル値の時は色沢調節をしない
            if (in_SetImage.ARGB.R == 0 &&
                in_SetImage.ARGB.G == 0 &&
                in_SetImage.ARGB.B == 0 &&
                in_SetImage.HSI.H == 0 &&
                in_SetImage.HSI.S == 0 &&
                in_SetImage.HSI.I == 0 &&
                in_SetImage.CONT.C == 0 &&
                in_SetImage.CONT.I == 0)
            {
                // Contrast and brightness count in this test, so either alone still edits the
                // palette.
                return;
            }

            // The Palette getter returns a copy, so the edited palette must be assigned back to
            // the bitmap for the changes to take effect.
            srcPalet = in_bmp.Palette;

            // パレットフォーマットの画像の座標を順次計算する
            for (icnt = 0; icnt < srcPalet.Entries.Length; icnt++)
            {
                // 表示色を抽出
                srcColor = srcPalet.Entries[icnt];

                //255表記に変換
                dAarry = (uint)srcColor.ToArgb();

                // Pure white palette entries are skipped, so white stays white whatever
                // adjustments are set.
                if (srcColor.R != 255 || srcColor.G != 255 || srcColor.B != 255)
                {
                    // ARGB値を変更する場合
                    if (in_SetImage.ARGB.A != 0 ||  // 引数と初期値の比較
                        in_SetImage.ARGB.R != 0 ||
                        in_SetImage.ARGB.G != 0 ||
                        in_SetImage.ARGB.B != 0)
                    {
                        //255表記に変換
                        for (kcnt = 0, iPositon = 24; kcnt < dInArry.Length; kcnt++, iPositon -= 8)
                        {
                            // Each byte from alpha down to blue is scaled by its own ARGB
                            // percentage; alpha is part of this branch's test, so an alpha-only
                            // setting also enters it.
                            dInArry[kcnt] =
                                GetARGB100(0x000000ff, ((dAarry >> iPositon) & 0x000000ff), iSetARGB[kcnt]);
                            // The adjusted byte replaces its slot, so dAarry ends the loop as the
                            // new packed colour.
                            dAarry = (dAarry & iAND[kcnt]) | (dInArry[kcnt] << iPositon);
                        }
                        // srcColor now carries the adjusted alpha, which the HSI branch keeps when
                        // it rebuilds the colour.
                        srcColor = Color.FromArgb((int)dAarry);

                        // 変更を加えたARGB値を変数に代入
                        pub_RGBHSI.FromRGB(dInArry[1], dInArry[2], dInArry[3],
                            out dInHSIArry[0], out dInHSIArry[1], out dInHSIArry[2]);
                    }
                    else
                    {
                        // 元々のARGB値を変数に代入
                        pub_RGBHSI.FromRGB(srcColor,
                            out dInHSIArry[0], out dInHSIArry[1], out dInHSIArry[2]);
                    }

                    // HSI値を変更する場合
                    if (in_SetImage.HSI.H != 0 ||   // 引数と初期値の比較
                        in_SetImage.HSI.S != 0 ||
                        in_SetImage.HSI.I != 0)
                    {
                        // HSI値に沿って画像の座標の色相、彩度、輝度を計算する
                        for (kcnt = 0; kcnt < dInHSIArry.Length; kcnt++)
                        {
                            if (kcnt == 0)
                            {
                                // 色相の場合
                                dAarry = GetARGB100(359, dInHSIArry[kcnt], iSetHSI[kcnt]);
                            }
                            else
                            {
                                dAarry = GetARGB100(255, dInHSIArry[kcnt], iSetHSI[kcnt]);
                            }

                            // The scaled component replaces the original, so ToRGB receives all
                            // three adjusted values.
                            dInHSIArry[kcnt] = dAarry;
                        }

                        // 変更を加えたHSI値をRGB値に変換、色を返す
                        srcColor = Color.FromArgb(srcColor.A, pub_RGBHSI.ToRGB(dInHSIArry[0], dInHSIArry[1], dInHSIArry[2]));

                        // コントラスト値を計算する処理
                        ChangeContrast(in_SetImage, ref srcColor);

                        // 明度値を計算する処理
                        if (in_SetImage.CONT.I != 0)
                        {
                            // Brightness works on one value from pub_RGBYUV, scaled by CONT.I
                            // against 255 and then expanded back to RGB with the entry's alpha
                            // kept.
                            dAarry = (uint)pub_RGBYUV.FromRGB(srcColor);
                            dAarry = GetARGB100(0x000000ff, dAarry, in_SetImage.CONT.I);
                            srcColor = Color.FromArgb(srcColor.A, pub_RGBYUV.ToRGB(dAarry));
                        }

                        // 画像の座標の色を代入
                        srcPalet.Entries[icnt] = srcColor;
                    }
                    else
                    {
                        // HSIの変更はないので、変更を加えたARGB値をそれぞれColor構造体に値を代入
                        srcColor = Color.FromArgb((int)dAarry); // uint型からint型へキャストしてから色を指定

                        // コントラスト値を計算する処理
                        ChangeContrast(in_SetImage, ref srcColor);

                        // 明度値を計算する処理
                        if (in_SetImage.CONT.I != 0)
                        {
                            // This branch is also reached when only contrast or brightness is set;
                            // dAarry then still holds the entry's original colour, so only those
                            // two steps change it.
                            dAarry = (uint)pub_RGBYUV.FromRGB(srcColor);
                            dAarry = GetARGB100(0x000000ff, dAarry, in_SetImage.CONT.I);
                            srcColor = Color.FromArgb(srcColor.A, pub_RGBYUV.ToRGB(dAarry));
                        }

                        // 画像の座標の色を代入
                        srcPalet.Entries[icnt] = srcColor;
                    }
                }
            }

            // Assigning the palette back is what makes the edits visible in the bitmap.
            in_bmp.Palette = srcPalet;
     
        }

        // 色沢項目を変更（32ビットカラーイメージのみ）
        private static void ChangeARGB(setImage in_SetImage, Bitmap in_bmp)
        {
            // Full-image ARGB-only pass using GetPixel and SetPixel; each channel, alpha included,
            // is scaled by its own percentage.
            int icnt;
            int jcnt;
            int kcnt;
            int iPositon;
            uint dAarry;

            uint[] d255 = new uint[4];      // ARGB変換用
            // Masks that clear the alpha, red, green and blue bytes in turn.
            uint[] iAND = new uint[] { 0x00ffffff, 0xff00ffff, 0xffff00ff, 0xffffff00 };

            // 整数値計算用
            int[] iSetARGB = new int[] { in_SetImage.ARGB.A, in_SetImage.ARGB.R, in_SetImage.ARGB.G, in_SetImage.ARGB.B };
            // 初期値の時は色沢調節をしない
            if (in_SetImage.ARGB.R == 0 &&
                in_SetImage.ARGB.G == 0 &&
                in_SetImage.ARGB.B == 0)
            {
                // Only R, G and B are tested, so an alpha-only setting returns with the image
                // unchanged.
                return;
            }
            
            // 横方向に走査
            for (icnt = 0; icnt < in_bmp.Width; icnt++)
            {
                // 縦方向に走査
                for (jcnt = 0; jcnt < in_bmp.Height; jcnt++)
                {
                    // 画像の座標を抽出
                    Color col = in_bmp.GetPixel(icnt, jcnt);

                    //255表記に変換
                    dAarry = (uint)col.ToArgb();
                    // The channels are taken from the top byte down as A, R, G, B. Each adjusted
                    // byte replaces its slot through the matching mask in iAND.
                    for (kcnt = 0, iPositon = 24; kcnt < d255.Length; kcnt++, iPositon -= 8)
                    {
                        // The shift binds tighter than the mask, so this reads (dAarry >>
                        // iPositon) & 0xff, the byte at that position.
                        d255[kcnt] = GetARGB100(0x000000FF, dAarry >> iPositon & 0x000000ff, iSetARGB[kcnt]);
                        dAarry = (dAarry & iAND[kcnt]) | (d255[kcnt] << iPositon);
                    }

                    // 変更を加えたARGB値をuint型からint型へキャストしてColor構造体に値を代入
                    in_bmp.SetPixel(icnt, jcnt, Color.FromArgb((int)dAarry));
                }
            }

        }

        // 色沢項目を変更（32ビットカラーイメージのみ・指定エリアのみ）
        private static void ChangeARGB(setImage in_SetImage, Bitmap in_bmp, Rectangle in_rec)
        {
            // In this method icnt is the row and jcnt the column, the reverse of the ARGB/HSI pass
            // above; the area test therefore receives (jcnt, icnt) as x and y.
            int icnt;
            int jcnt;
            int kcnt;
            int ibgr;
            int iStride;// 横ピクセル数に1ピクセル分のバイト数
            int iLockPos;// バイトID
            // Index order B, G, R, A matches the byte order of the locked pixels.
            int[] iSetARGB = new int[] { in_SetImage.ARGB.B, in_SetImage.ARGB.G, in_SetImage.ARGB.R, in_SetImage.ARGB.A };
            uint dAarry;
            uint[] dInArry = new uint[4];   // ロック解釈用

            // ARGB値は変更するので初期値の時は色沢調節をしない
            if (in_SetImage.ARGB.R == 0 &&
                in_SetImage.ARGB.G == 0 &&
                in_SetImage.ARGB.B == 0)
            {
                return;
            }
            
            BitmapData srcData;
            IntPtr pSrc;

            // 横ピクセルに+3+1で1ピクセル
            srcData = in_bmp.LockBits(new Rectangle(0, 0, in_bmp.Width, in_bmp.Height),
                                    ImageLockMode.ReadWrite,
                                    in_bmp.PixelFormat);
            pSrc = srcData.Scan0;

            // 横ピクセル数に1ピクセル分のバイト数
            iStride = srcData.Stride / in_bmp.Width;

            // 縦方向に走査
            for (icnt = 0; icnt < in_bmp.Height; icnt++)
            {
                // 横方向に走査
                for (jcnt = 0; jcnt < in_bmp.Width; jcnt++)
                {
                    // バイトID
                    iLockPos = srcData.Stride * icnt + jcnt * iStride;

                    // 座標の対象ピクセルのアルファ値、赤色値、緑色値、青色値を取得
                    for (kcnt = 0, ibgr = kcnt; ibgr < iStride; ibgr++)
                    {
                        // x,yの座標のアルファー値、赤緑青値を取得
                        // 頭から8ビット毎にデータが格納されているので、8ビットずつ取り出す（値は0~255の範囲）
                        dInArry[ibgr] = (uint)Marshal.ReadByte(pSrc, iLockPos + ibgr);
                    }

                    //255表記に変換
                    for (kcnt = 0; kcnt < dInArry.Length; kcnt++)
                    {
                        // All four slots are scaled even for 3-byte pixels; only the first iStride
                        // bytes are written back, so the fourth slot has no effect there.
                        dAarry = GetARGB100(0x000000ff, dInArry[kcnt], iSetARGB[kcnt]);
                        dInArry[kcnt] = dAarry;
                    }

                    // 指定エリアの外であったら色沢等の変更は行わない
                    if (InEffectSelectionArea(jcnt, icnt, in_rec))
                    {
                        // 座標の対象ピクセルのアルファ値、赤色値、緑色値、青色値を代入
                        for (ibgr = 0; ibgr < iStride; ibgr++)
                        {
                            Marshal.WriteByte(pSrc, iLockPos + ibgr, (byte)dInArry[ibgr]);
                        }
                    }
                }
            }
            in_bmp.UnlockBits(srcData);
        }

        // 色沢項目を変更（32ビットカラーイメージのみ）
        private static void ChangeHSI(setImage in_SetImage, Bitmap in_bmp)
        {
            // Full-image HSI-only pass with GetPixel and SetPixel; there is no area limit and no
            // ARGB, contrast or brightness step.
            int icnt;
            int jcnt;
            int kcnt;
            uint dAarry;
            uint[] dInArry = new uint[3];   // HSI変換用

            // 整数値計算用
            int[] iSetHSI = new int[] { in_SetImage.HSI.H, in_SetImage.HSI.S, in_SetImage.HSI.I };

            // HSI値は変化しないので初期値の時は値を変えない、処理を抜ける
            if (in_SetImage.HSI.H == 0 &&
                in_SetImage.HSI.S == 0 &&
                in_SetImage.HSI.I == 0)
            {
                return;
            }

            // 横方向に走査
            for (icnt = 0; icnt < in_bmp.Width; icnt++)
            {
                // 縦方向に走査
                for (jcnt = 0; jcnt < in_bmp.Height; jcnt++)
                {
                    // 画像の座標を抽出
                    Color col = in_bmp.GetPixel(icnt, jcnt);

                    pub_RGBHSI.FromRGB(col, out dInArry[0], out dInArry[1], out dInArry[2]);

                    // HSI値に沿って画像の座標の色相、彩度、輝度を計算する
                    for (kcnt = 0; kcnt < dInArry.Length; kcnt++)
                    {
                        if (kcnt == 0)
                        {
                            // 色相の場合
                            dAarry = GetARGB100(359, dInArry[kcnt], iSetHSI[kcnt]);
                        }
                        else
                        {
                            // Example: saturation 120 with -25 becomes (12000 - 120*25)/100 = 90.
                            dAarry = GetARGB100(255, dInArry[kcnt], iSetHSI[kcnt]);
                        }

                        dInArry[kcnt] = dAarry;
                    }

                    // 変更を加えたHSI値をRGB値に変換、色を返す
                    col = pub_RGBHSI.ToRGB(dInArry[0], dInArry[1], dInArry[2]);

                    // 画像の座標の色を代入
                    in_bmp.SetPixel(icnt, jcnt, col);

                }
            }
        }

        // 色沢項目を変更（32ビットカラーイメージのみ・指定エリアのみ）
        private static void ChangeHSI(setImage in_SetImage, Bitmap in_bmp, Rectangle in_rec)
        {
            // Area-limited HSI pass on locked bytes; only pixels inside the area are converted and
            // written.
            int icnt;
            int jcnt;
            int kcnt;
            int ibgr;
            int iStride;// 横ピクセル数に1ピクセル分のバイト数
            int iLockPos;// バイトID
            uint dAarry;
            uint[] dInArry = new uint[4];   // ロック解釈用
            // Only the first three slots are used, for H, S and I.
            uint[] dInARGBArry = new uint[4];   // HSI変換用
            int[] iSetHSI = new int[] { in_SetImage.HSI.H, in_SetImage.HSI.S, in_SetImage.HSI.I };

            // HSI値は変化しないので初期値の時は値を変えない、処理を抜ける
            if (in_SetImage.HSI.H == 0 &&
                in_SetImage.HSI.S == 0 &&
                in_SetImage.HSI.I == 0)
            {
                return;
            }

            BitmapData srcData;
            IntPtr pSrc;

            srcData = in_bmp.LockBits(new Rectangle(0, 0, in_bmp.Width, in_bmp.Height),
                                    ImageLockMode.ReadWrite,
                                    in_bmp.PixelFormat);
            pSrc = srcData.Scan0;

            // 横ピクセル数に1ピクセル分のバイト数
            iStride = srcData.Stride / in_bmp.Width;

            // 縦方向に走査
            for (icnt = 0; icnt < in_bmp.Height; icnt++)
            {
                // 横方向に走査
                for (jcnt = 0; jcnt < in_bmp.Width; jcnt++)
                {
                    // バイトID
                    iLockPos = srcData.Stride * icnt + jcnt * iStride;

                    // 座標の対象ピクセルのアルファ値、赤色値、緑色値、青色値を取得
                    for (kcnt = 0, ibgr = kcnt; ibgr < iStride; ibgr++)
                    {
                        // x,yの座標のアルファー値、赤緑青値を取得
                        // 頭から8ビット毎にデータが格納されているので、8ビットずつ取り出す（値は0~255の範囲）
                        dInArry[ibgr] = (uint)Marshal.ReadByte(pSrc, iLockPos + ibgr);
                    }
                    
                    // 指定エリアの外であったら色沢等の変更は行わない
                    if (InEffectSelectionArea(jcnt, icnt, in_rec))
                    {
                        // For 24-bit images iStride is 3, so dInArry[3] keeps whatever the
                        // previous pixel left. Only the bytes up to iStride are written back.
                        pub_RGBHSI.FromRGB(dInArry[2], dInArry[1], dInArry[0],
                                        out dInARGBArry[0], out dInARGBArry[1], out dInARGBArry[2]);

                        // 整数値から計算している値をHSI値に設定する
                        for (kcnt = 0; kcnt < dInARGBArry.Length - 1; kcnt++)
                        {
                            // The loop stops at three, so the spare fourth slot is never scaled.
                            if (kcnt == 0)
                            {
                                // 色相の場合
                                dAarry = GetARGB100(359, dInARGBArry[kcnt], iSetHSI[kcnt]);
                            }
                            else
                            {
                                dAarry = GetARGB100(255, dInARGBArry[kcnt], iSetHSI[kcnt]);
                            }

                            dInARGBArry[kcnt] = dAarry;
                        }

                        // ToRGB writes R, G, B into indices 2, 1, 0, back in memory order; for
                        // 32-bit images index 3 keeps the alpha read from the pixel.
                        pub_RGBHSI.ToRGB(dInARGBArry[0], dInARGBArry[1], dInARGBArry[2],
                                        out dInArry[2], out dInArry[1], out dInArry[0]);

                        //座標の対象ピクセルのアルファ値、赤色値、緑色値、青色値を代入
                        for (ibgr = 0; ibgr < iStride; ibgr++)
                        {
                            Marshal.WriteByte(pSrc, iLockPos + ibgr, (byte)dInArry[ibgr]);
                        }
                    }
                }
            }

            // アンロック
            in_bmp.UnlockBits(srcData);
        }
        
        // 色沢項目を変更（32ビットカラーイメージのみ）
        private static void ChangeCMYK(setImage in_SetImage, Bitmap in_bmp)
        {
            // Full-image CMYK pass with GetPixel and SetPixel, with no area limit.
            int icnt;
            int jcnt;
            int kcnt;
            uint dAarry;
            // C, M, Y and K of the current pixel, each scaled against 255 below.
            uint[] dInArry = new uint[4];
            
            // 整数値計算用
            int[] iSetCMYK = new int[] { in_SetImage.CMYK.C, in_SetImage.CMYK.M, in_SetImage.CMYK.Y, in_SetImage.CMYK.K };

            // CMYK値は変化しないので初期値の時は値を変えない、処理を抜ける
            if (in_SetImage.CMYK.C == 0 &&
                in_SetImage.CMYK.M == 0 &&
                in_SetImage.CMYK.Y == 0 &&
                in_SetImage.CMYK.K == 0)
            {
                return;
            }
            
            // 横方向に走査
            for (icnt = 0; icnt < in_bmp.Width; icnt++)
            {
                // 縦方向に走査
                for (jcnt = 0; jcnt < in_bmp.Height; jcnt++)
                {
                    // 画像の座標を抽出
                    Color col = in_bmp.GetPixel(icnt, jcnt);

                    // アルファ値、赤色値、緑色値、青色値をCMYK値に変換
                    pub_RGBCMYK.FromRGB(col, out dInArry[0], out dInArry[1], out dInArry[2], out dInArry[3]);

                    // CMYK値に沿って画像の座標のシアン、マゼンタ、イエロー、黒を計算する
                    for (kcnt = 0; kcnt < dInArry.Length; kcnt++)
                    {
                        // Example: cyan 100 with +20 becomes (10000 + 155*20)/100 = 131; a
                        // negative value pulls toward 0 instead.
                        dAarry = GetARGB100(0x000000ff, dInArry[kcnt], iSetCMYK[kcnt]);
                        dInArry[kcnt] = dAarry;
                    }

                    // 変更を加えたCMYK値をRGB値に変換、色を返す
                    col = pub_RGBCMYK.ToRGB(dInArry[0], dInArry[1], dInArry[2], dInArry[3]);

                    // 画像の座標の色を代入
                    in_bmp.SetPixel(icnt, jcnt, col);
                }
            }
        }

        // 色沢項目を変更（32ビットカラーイメージのみ・指定エリアのみ）
        private static void ChangeCMYK(setImage in_SetImage, Bitmap in_bmp, Rectangle in_rec)
        {
            // Area-limited CMYK pass on locked bytes; pixels outside the area are read but not
            // written.
            int icnt;
            int jcnt;
            int kcnt;
            int ibgr;
            int iStride;// 横ピクセル数に1ピクセル分のバイト数
            int iLockPos;// バイトID
            uint dAarry;
            // Pixel bytes in memory order B, G, R, A.
            uint[] dInArry = new uint[4];   // ロック解釈用
            // C, M, Y and K of the current pixel.
            uint[] dInCMYKArry = new uint[4];   // CMYK変換用
            int[] iSetCMYK = new int[] { in_SetImage.CMYK.C, in_SetImage.CMYK.M, in_SetImage.CMYK.Y, in_SetImage.CMYK.K };

            // CMYK値は変化しないので初期値の時は値を変えない、処理を抜ける
            if (in_SetImage.CMYK.C == 0 &&
                in_SetImage.CMYK.M == 0 &&
                in_SetImage.CMYK.Y == 0 &&
                in_SetImage.CMYK.K == 0)
            {
                return;
            }

            BitmapData srcData;
            IntPtr pSrc;

            srcData = in_bmp.LockBits(new Rectangle(0, 0, in_bmp.Width, in_bmp.Height),
                                    ImageLockMode.ReadWrite,
                                    in_bmp.PixelFormat);
            pSrc = srcData.Scan0;

            // 横ピクセル数に1ピクセル分のバイト数
            iStride = srcData.Stride / in_bmp.Width;

            // 縦方向に走査
            for (icnt = 0; icnt < in_bmp.Height; icnt++)
            {
                // 横方向に走査
                for (jcnt = 0; jcnt < in_bmp.Width; jcnt++)
                {
                    // バイトID
                    iLockPos = srcData.Stride * icnt + jcnt * iStride;

                    // 座標の対象ピクセルのアルファ値、赤色値、緑色値、青色値を取得
                    for (kcnt = 0, ibgr = kcnt; ibgr < iStride; ibgr++)
                    {
                        // x,yの座標のアルファー値、赤緑青値を取得
                        // 頭から8ビット毎にデータが格納されているので、8ビットずつ取り出す（値は0~255の範囲）
                        dInArry[ibgr] = (uint)Marshal.ReadByte(pSrc, iLockPos + ibgr);
                    }

                    // 指定エリアの外であったら色沢等の変更は行わない
                    if (InEffectSelectionArea(jcnt, icnt, in_rec))
                    {
                        // Bytes 2, 1 and 0 are R, G and B; alpha takes no part in the conversion.
                        pub_RGBCMYK.FromRGB(dInArry[2], dInArry[1], dInArry[0],
                               out dInCMYKArry[0], out dInCMYKArry[1],
                               out dInCMYKArry[2], out dInCMYKArry[3]);

                        // 整数値から計算している値をCMYK値に設定する
                        for (kcnt = 0; kcnt < dInCMYKArry.Length; kcnt++)
                        {
                            dAarry = GetARGB100(0x000000ff, dInCMYKArry[kcnt], iSetCMYK[kcnt]);
                            dInCMYKArry[kcnt] = dAarry;
                        }

                        // The result lands back in memory order, and for 32-bit pixels the alpha
                        // byte is written back as read.
                        pub_RGBCMYK.ToRGB(dInCMYKArry[0], dInCMYKArry[1],
                               dInCMYKArry[2], dInCMYKArry[3],
                               out dInArry[2], out dInArry[1], out dInArry[0]);

                        //座標の対象ピクセルのアルファ値、赤色値、緑色値、青色値を代入
                        for (ibgr = 0; ibgr < iStride; ibgr++)
                        {
                            Marshal.WriteByte(pSrc, iLockPos + ibgr, (byte)dInArry[ibgr]);
                        }
                    }
                }
            }

            // アンロック
            in_bmp.UnlockBits(srcData);
        }

        // 色沢項目を変更（インデックスイメージのみ）
        private static void ChangeCMYK(setImage in_SetImage, Bitmap in_bmp, string in_Dummy)
        {
            // Palette version: unlike the ARGB/HSI palette pass, white entries are not skipped, so
            // every entry is converted and rewritten.
            int icnt;
            int jcnt;

            System.Drawing.Imaging.ColorPalette srcPalet;
            System.Drawing.Color srcColor;

            uint dAarry;

            // CMYK変換用
            uint[] dInCMYKArry = new uint[4];
            // 整数値計算用
            int[] iSetCMYK = new int[] { in_SetImage.CMYK.C, in_SetImage.CMYK.M, in_SetImage.CMYK.Y, in_SetImage.CMYK.K };

            // CMYK値は変化しないので初期値の時は値を変えない、処理を抜ける
            if (in_SetImage.CMYK.C == 0 &&
                in_SetImage.CMYK.M == 0 &&
                in_SetImage.CMYK.Y == 0 &&
                in_SetImage.CMYK.K == 0)
            {
                return;
            }

            // The palette comes back as a copy, so the edited copy is assigned back after the
            // loop.
            srcPalet = in_bmp.Palette;

            // パレットフォーマットの画像の座標を順次計算する
            for (icnt = 0; icnt < srcPalet.Entries.Length; icnt++)
            {
                // 表示色を抽出
                srcColor = srcPalet.Entries[icnt];

                pub_RGBCMYK.FromRGB(srcColor,
                       out dInCMYKArry[0], out dInCMYKArry[1],
                       out dInCMYKArry[2], out dInCMYKArry[3]);


                // CMYK値を変更する場合
                if (in_SetImage.CMYK.C != 0 ||  // 引数と初期値の比較
                    in_SetImage.CMYK.M != 0 ||
                    in_SetImage.CMYK.Y != 0 ||
                    in_SetImage.CMYK.K != 0)
                {
                    // Because of the early return above, this test holds for every entry, and the
                    // whole palette passes through the CMYK scaling.
                    for (jcnt = 0; jcnt < dInCMYKArry.Length; jcnt++)
                    {
                        dAarry = GetARGB100(0x000000ff, dInCMYKArry[jcnt], iSetCMYK[jcnt]);
                        dInCMYKArry[jcnt] = dAarry;
                    }

                    // The converted colour replaces the entry in the palette copy.
                    srcColor = pub_RGBCMYK.ToRGB(dInCMYKArry[0], dInCMYKArry[1],
                           dInCMYKArry[2], dInCMYKArry[3]);

                    // 画像の座標の色を代入
                    srcPalet.Entries[icnt] = srcColor;
                }
            }

            // Assigning the palette back is what makes the edits visible in the bitmap.
            in_bmp.Palette = srcPalet;
        }

        // コントラストを変更
        private static void ChangeContrast(setImage in_SetImage,
                ref uint in_r, ref uint in_g, ref uint in_b)
        {
            // A zero contrast leaves all three channels exactly as they were passed in.
            if (in_SetImage.CONT.C == 0)
            {
                // コントラスト値は変化しないので初期値の時は値を変えない、処理を抜ける
                return;
            }

            // Each channel is stretched independently with the same contrast value.
            in_r = (uint)ChangeContrastSub(in_SetImage, in_r);
            in_g = (uint)ChangeContrastSub(in_SetImage, in_g);
            in_b = (uint)ChangeContrastSub(in_SetImage, in_b);
        }

        /// <summary>
        /// Wraps the uint version for a Color: alpha is kept and R, G and B are replaced by the
        /// stretched values.
        /// </summary>
        private static void ChangeContrast(setImage in_SetImage, ref Color in_col)
        {
            uint r = in_col.R;
            uint g = in_col.G;
            uint b = in_col.B;

            // With CONT.C at 0 the channels come back unchanged and the same colour is rebuilt.
            ChangeContrast(in_SetImage, ref r, ref g, ref b);

            in_col = Color.FromArgb(in_col.A, (int)r, (int)g, (int)b);
        }

        /// <summary>
        /// Maps one channel through the contrast curve; the clamp at the end keeps the result in
        /// 0..255.
        /// </summary>
        private static int ChangeContrastSub(setImage in_SetImage, uint in_d)
        {
            int i = 0;

            // The working value is signed so the stretch can go below 0 before the clamp.
            i = (int)in_d;

            if (in_SetImage.CONT.C > 0)
            {
                // With a positive contrast, values within C of either end snap to 0 or 255 before
                // the stretch.
                if (in_d <= in_SetImage.CONT.C)
                {
                    // Example: C=64 and value 50 snaps to 0, and (0-64)*2 = -128 is then clamped
                    // to 0.
                    i = 0;
                }
                else if (in_d >= (255 - in_SetImage.CONT.C))
                {
                    // Example: C=64 and value 200 is at least 191, so it becomes 255, and
                    // (255-64)*2 = 382 is then clamped to 255.
                    i = 255;
                }
                
            }
            else if (in_SetImage.CONT.C < 0)
            {
                // With a negative contrast, only the exact extremes are moved inward to -C or
                // 255+C before the stretch.
                if (in_d == 0)
                {
                    // Example: C=-64 turns 0 into 64, and (64+64)*256/384 gives 85.
                    i = -in_SetImage.CONT.C;
                }
                else if (in_d == 255)
                {
                    // Example: C=-64 turns 255 into 191, and (191+64)*256/384 gives 170.
                    i = 255 + in_SetImage.CONT.C;
                }
            }

            // Linear stretch around the midpoint: a positive C widens the range and a negative C
            // narrows it. Example: C=64 gives a factor of 256/128=2, so 100 becomes (100-64)*2=72.
            // Example: C=-64 gives 256/384, so 100 becomes (100+64)*2/3=109.
            i = (int)((i - in_SetImage.CONT.C) * (256.0d / (256.0d - (in_SetImage.CONT.C * 2))));

            // The stretch can leave 0..255, so the result is clamped back into byte range.
            if (i > 255)
            {
                i = 255;
            }
            else if (i < 0)
            {
                i = 0;
            }

            return i;
        }

        // GRAY値を変更（32ビットカラーイメージのみ・指定エリアのみ）
        private static void ChangeGRAY(setImage in_SetImage, Bitmap in_bmp, Rectangle in_rec)
        {
            // Averages B, G and R of each pixel inside the area, scales the average by the GRAY
            // percentage and writes the result to all three.
            int icnt;
            int jcnt;
            int kcnt;
            int ibgr;
            int iStride;// 横ピクセル数に1ピクセル分のバイト数
            int iLockPos;// バイトID
            uint dAarry;

            // GRAY値は変化しないので初期値の時は値を変えない、処理を抜ける
            if (in_SetImage.GRAY == 0)
            {
                return;
            }

            BitmapData srcData;
            IntPtr pSrc;

            srcData = in_bmp.LockBits(new Rectangle(0, 0, in_bmp.Width, in_bmp.Height),
                                    ImageLockMode.ReadWrite,
                                    in_bmp.PixelFormat);
            pSrc = srcData.Scan0;

            // 横ピクセル数に1ピクセル分のバイト数
            iStride = srcData.Stride / in_bmp.Width;

            // 縦方向に走査
            for (icnt = 0; icnt < in_bmp.Height; icnt++)
            {
                // 横方向に走査
                for (jcnt = 0; jcnt < in_bmp.Width; jcnt++)
                {
                    // バイトID
                    iLockPos = srcData.Stride * icnt + jcnt * iStride;

                    // The grey level is the plain average of B, G and R. Alpha is left untouched.
                    dAarry = 0;

                    // 座標の対象ピクセルの赤色値、緑色値、青色値を取得
                    for (kcnt = 0, ibgr = kcnt; ibgr < 3; ibgr++)
                    {
                        // x,yの座標の赤緑青値を取得
                        // 頭から8ビット毎にデータが格納されているので、8ビットずつ取り出す（値は0~255の範囲）
                        dAarry += (uint)Marshal.ReadByte(pSrc, iLockPos + ibgr);
                    }

                    // 指定エリアの外であったら色沢等の変更は行わない
                    if (InEffectSelectionArea(jcnt, icnt, in_rec))
                    {
                        // The average is taken inside the area only; outside the area nothing is
                        // written, so the unused sum is discarded.
                        dAarry /= 3;

                        // Example: B 30, G 60, R 90 average 60; GRAY +50 gives (6000 + 195*50)/100
                        // = 157, and GRAY -50 gives 30.
                        dAarry = GetARGB100(0x000000ff, dAarry, in_SetImage.GRAY);


                        // Only the three colour bytes are written, so the alpha byte of a 32-bit
                        // pixel is untouched.
                        for (kcnt = 0, ibgr = kcnt; ibgr < 3; ibgr++)
                        {
                            Marshal.WriteByte(pSrc, iLockPos + ibgr, (byte)dAarry);
                        }
                    }
                }
            }

            in_bmp.UnlockBits(srcData);
        }

        // GRAY値を変更（インデックスイメージのみ）
        private static void ChangeGRAY(setImage in_SetImage, Bitmap in_bmp, string in_Dummy)
        {
            // Palette version: every entry becomes a grey of its own average, lightened or
            // darkened by GRAY, with its alpha kept.
            int icnt;

            System.Drawing.Imaging.ColorPalette srcPalet;
            System.Drawing.Color srcColor;

            uint dAarry;

            // GRAY値は変化しないので初期値の時は値を変えない、処理を抜ける
            if (in_SetImage.GRAY == 0)
            {
                return;
            }

            // The palette is fetched as a copy and assigned back after the loop.
            srcPalet = in_bmp.Palette;

            // パレットフォーマットの画像の座標を順次計算する
            for (icnt = 0; icnt < srcPalet.Entries.Length; icnt++)
            {
                // 表示色を抽出
                srcColor = srcPalet.Entries[icnt];

                // The sum of three bytes is at most 765, so the integer division yields 0..255.
                dAarry = (uint)(srcColor.R + srcColor.G + srcColor.B) / 3;
                dAarry = GetARGB100(0x000000ff, dAarry, in_SetImage.GRAY);

                // Alpha is kept and the same grey value is written to R, G and B. Example: 128
                // becomes 0x??808080.
                dAarry = (uint)((srcColor.ToArgb() & 0xff000000)
                               | (dAarry << 16 & 0x00ff0000)
                               | (dAarry << 8 & 0x00ff00)
                               | dAarry & 0x000000FF);

                // FromArgb on the packed value keeps the alpha taken from the original entry.
                srcPalet.Entries[icnt] = Color.FromArgb((int)dAarry);
            }

            // Assigning the palette back is what makes the edits visible in the bitmap.
            in_bmp.Palette = srcPalet;
        }

        // 画像の色深度を取得する処理
        public static int GetColorByte(PixelFormat in_pf)
        {
            // Each format here pairs with the code at the same position in iPixelFormat.
            PixelFormat[] pfPixelFormat =
                   { PixelFormat.Format1bppIndexed,
                    PixelFormat.Format4bppIndexed,
                    PixelFormat.Format8bppIndexed,
                    PixelFormat.Format16bppArgb1555,
                    PixelFormat.Format16bppGrayScale,
                    PixelFormat.Format16bppRgb555,
                    PixelFormat.Format16bppRgb565,
                    PixelFormat.Format24bppRgb,
                    PixelFormat.Format32bppArgb,
                    PixelFormat.Format32bppPArgb,
                    PixelFormat.Format32bppRgb,
                    PixelFormat.Format48bppRgb,
                    PixelFormat.Format64bppArgb,
                    PixelFormat.Format64bppPArgb,
                   };

            // This list has one more entry than the format table; the extra -1 is returned when no
            // format matches. Codes 3 and 4 mean 24- and 32-bit direct colour, and 5 means 4- and
            // 8-bit indexed. Callers only act on 3, 4 and 5.
            int[] iPixelFormat = { 1, 5, 5, 2, 1, 2, 2, 3, 4, 4, 4, 6, 8, 8, -1 };

            int i = 0;
            // When the loop finds no match, i equals the table length and selects the trailing -1.
            for (i = 0; i < pfPixelFormat.Length; i++)
            {
                if (in_pf == pfPixelFormat[i])
                {
                    break;
                }
            }
            // Examples: Format24bppRgb gives 3, Format32bppPArgb 4, Format8bppIndexed 5, while
            // Format1bppIndexed gives 1 and Format16bppRgb565 2, which match no case in the
            // callers.
            return iPixelFormat[i];
        }

        // 0~255の最大値で変換
        //in_Maxは範囲有効。in_RealARGBからin_Arg/Maxで割合を
        private static uint GetARGB(uint in_Max, uint in_RealARGB, int in_SetARGB)
        {
            // Same percentage idea as GetARGB100, but in floating point with rounding offsets.
            uint before = 0;
            double w;

            if (in_SetARGB < 0)
            {
                before = in_RealARGB;
                // w is one percent of the distance down to 0.
                w = before / 100.0;
                // Example: value 100 with -50 gives w 1.0; 50 + 0.5 truncates to 50, leaving 50.
                in_RealARGB -= (uint)((w * Math.Abs(in_SetARGB)) + 0.5);
            }
            else if (in_SetARGB > 0)
            {
                before = in_Max - in_RealARGB;
                // w is one percent of the distance up to in_Max.
                w = before / 100.0;
                // Example: max 255, value 100, +50 gives w 1.55; 77.5 - 0.5 truncates to 77,
                // giving 177.
                in_RealARGB += (uint)((w * Math.Abs(in_SetARGB)) - 0.5);
            }
            else
            {
                return in_RealARGB;
            }

            return in_RealARGB;
        }

        // 0-100の範囲で変換
        private static uint GetARGB100(uint in_Max, uint in_RealARGB, int in_SetARGB)
        {
            uint b;

            // The percentage uses the distance to whichever end the sign moves toward. A negative
            // value pulls toward 0 and a positive value pushes toward in_Max. Both must be taken
            // before the values are scaled by 100.
            uint before = in_RealARGB;
            // in_RealARGB is expected not to exceed in_Max, since this difference is unsigned and
            // a larger input would wrap it.
            uint positive = in_Max - in_RealARGB;

            // Working in hundredths keeps the percentage math in integers; the final /100
            // truncates. Example: max 255, real 100, +50 gives (10000+155*50)/100 = 177.
            in_Max *= 100;
            in_RealARGB *= 100;

            if (in_SetARGB < 0)
            {
                // The magnitude is expected to be at most 100. A larger negative value would take
                // the unsigned result below zero and wrap.
                b = (uint)-in_SetARGB;
            }
            else
            {
                b = (uint)in_SetARGB;
            }

            if (in_SetARGB < 0)
            {
                // Example: value 100 with -50 gives (10000 - 100*50)/100 = 50, half way to 0.
                in_RealARGB -= before * b;
            }
            else if (in_SetARGB > 0)
            {
                // Example: +100 reaches in_Max exactly: max 255 and value 100 give (10000 +
                // 155*100)/100 = 255.
                in_RealARGB += positive * b;
            }
            else
            {
                // A zero percentage returns the input unchanged, since the scaling by 100 divides
                // out exactly.
                return in_RealARGB / 100;
            }

            return in_RealARGB / 100;
        }
        #endregion

        #region "効果処理"
        //AがボトムDがトップのエリアへ装飾
        //A B C
        //D E F
        //G H I
        // 原点はA
        public static void Emboss(Bitmap in_bmp)
        {
            // The loops stop one short of each far edge so that the +1 neighbour read stays in
            // range.
            for (int icnt = 2; icnt < in_bmp.Width - 1; icnt++)
            {
                // Rows and columns 0 and 1 are never processed and keep their colours, since both
                // loops start at 2.
                for (int jcnt = 2; jcnt < in_bmp.Height - 1; jcnt++)
                {
                    // The neighbour is the diagonal pixel one right and one down; columns are
                    // scanned left to right, so it still has its original colour when read.
                    var c1 = in_bmp.GetPixel(icnt + 1, jcnt + 1);
                    uint l1 = (uint)c1.ToArgb();
                 
                    var c2 = in_bmp.GetPixel(icnt, jcnt);
                    uint l2 = (uint)c2.ToArgb();

                    //このピクセルの隣のピクセルを引いて128足す
                    //a=a2-a1+128:透過する部分が出るのでアルファは触らない
                    //BLUE
                    uint G = (l1 & 0xff) - (l2 & 0xff) + 128;
                    //GREEN
                    uint R = ((l1 & 0xff00) / 256) % 256 - ((l2 & 0xff00) / 256) % 256 + 128;
                    //RED
                    uint B = ((l1 & 0xff0000) / 65536) % 256 - ((l2 & 0xff0000) / 65536) % 256 + 128;
                    //ここの三つを足して3で割る
                    uint Total = (uint)Math.Min(255, Math.Max(0, ((int)G + (int)R + (int)B) / 3));
                    // The result is forced opaque with equal R, G and B.
                    Total = (0xFF000000 | Total << 16 | Total << 8 | Total);
                    // Example: neighbour (200,200,200) and pixel (100,100,100) give 228 in each
                    // channel and grey 228. A negative difference wraps as uint but reads back
                    // signed through the int casts before the clamp.
                    var c3 = Color.FromArgb((int)Total);
                    in_bmp.SetPixel(icnt, jcnt, c3);
                }
            }
        }
        /// <summary>
        /// Emboss on locked bytes for pixels inside the area: each pixel is compared with the one a
        /// row below and three columns right, and replaced by a grey taken from their difference.
        /// </summary>
        public static void Emboss(Bitmap in_bmp, Rectangle in_rec)
        {
            int icnt;
            int jcnt;
            int kcnt;
            int hcnt;
            int Stride;// 横ピクセル数に1ピクセル分のバイト数
            int LockPos;// バイトID
            // Row offset of the compared pixel: 1, or 0 near the top and bottom edges.
            int UpCut;
            // Column offset in pixels: 3, or 0 near the left and right edges; it is multiplied by
            // the bytes per pixel when the address is built.
            int SideCut;

            // The whole bitmap is locked in its own pixel format, so the bytes seen here follow
            // that format's layout, 3 or 4 per pixel for the callers in this class.
            BitmapData srcData = in_bmp.LockBits(new Rectangle(0, 0, in_bmp.Width, in_bmp.Height),
                                    ImageLockMode.ReadWrite,
                                    in_bmp.PixelFormat);

            IntPtr pSrc = srcData.Scan0;

            //横ピクセルに+3+1で1ピクセル
            Stride = srcData.Stride / in_bmp.Width;

            // The buffers are sized by bytes per pixel, so the same code handles 3-byte and 4-byte
            // layouts.
            uint[] Original = new uint[Stride];
            // Bytes of the compared pixel.
            uint[] Adapted = new uint[Stride];

            //縦方向に走査
            for (icnt = 0; icnt < in_bmp.Height; icnt++)
            {
                //横方向に走査
                for (jcnt = 0; jcnt < in_bmp.Width; jcnt++)
                {
                    //バイトID
                    LockPos = srcData.Stride * icnt + jcnt * Stride;

                    //座標の対象ピクセルのアルファ値、赤色値、緑色値、青色値を取得
                    for (kcnt = 0, hcnt = 0; hcnt < Stride; hcnt++)
                    {
                        //x,yの座標のアルファー値、赤緑青値を取得
                        //頭から8ビット毎にデータが格納されているので、8ビットずつ取り出す（値は0~255の範囲）
                        Original[hcnt] = (uint)Marshal.ReadByte(pSrc, LockPos + hcnt);
                    }


                    if (InEffectSelectionArea(jcnt, icnt, in_rec))
                    {
                        //画像の右端or下端が指定エリアに含まれていた場合はずらさない
                        //上端
                        if (icnt < 2 || icnt >= in_bmp.Height - 1)
                        {
                            // Rows 0, 1 and the last row use no vertical shift; when the column
                            // shift is also 0 the pixel is compared with itself and comes out as
                            // grey 128.
                            UpCut = 0;
                        }
                        else
                        {
                            UpCut = 1;
                        }

                        //左端
                        if (jcnt < 4 || jcnt >= in_bmp.Width - 3)
                        {
                            // Columns 0 to 3 and the last three columns use no horizontal shift,
                            // which keeps jcnt+3 inside the row.
                            SideCut = 0;
                        }
                        else
                        {
                            SideCut = 3;
                        }

                        //原点はA
                        int iStrideJCN = srcData.Stride* (icnt + UpCut) + (jcnt + SideCut) * Stride;

                        // Rows run top to bottom and columns left to right, so the compared pixel
                        // below or to the right has not been rewritten yet and still holds its
                        // original bytes.
                        for (kcnt = 0, hcnt = kcnt; hcnt < Stride; hcnt++)
                        {
                            //ずれた場所のピクセル値を取得
                            Adapted[hcnt] = (uint)Marshal.ReadByte(pSrc, iStrideJCN + hcnt);
                        }


                        //このピクセルの隣のピクセルを引いて128足す
                        //透過する部分が出るのでアルファは触らない
                        //Red
                        Original[2] = Adapted[2] - Original[2] + 128;
                        //Green
                        Original[1] = Adapted[1] - Original[1] + 128;
                        //Blue
                        Original[0] = Adapted[0] - Original[0] + 128;

                        // 上記の３つを足して３で割る 
                        // 透明度は維持したいのでいじらない
                        // The sums are read signed and held to 0..255, so a much darker neighbour
                        // gives dark and a much lighter one light.
                        uint T = (uint)Math.Min(255, Math.Max(0, ((int)Original[2] + (int)Original[1] + (int)Original[0]) / 3));

                        // Packing T into three bytes and splitting it again gives the same value
                        // in each colour byte; the top byte of this packed value is not used.
                        T = (0xFF000000 | T << 16 | T << 8 | T);

                        // Every colour byte receives the same grey value T. Alpha (index 3) is
                        // rewritten with its original value.
                        Original[2] = T & 0xff;
                        Original[1] = (T & 0xff00) >> 8;
                        Original[0] = (T & 0xff0000) >> 16;

                        //座標の対象ピクセルのアルファ値、赤色値、緑色値、青色値を代入
                        for (kcnt = 0, hcnt = 0; hcnt < Stride; hcnt++)
                        {
                            Marshal.WriteByte(pSrc, LockPos + hcnt, (byte)Original[hcnt]);
                        }
                    }
                }
            }
            //アンロック
            in_bmp.UnlockBits(srcData);
        }

        //モザイク
        public static void Mozaic(Bitmap in_bmp, Rectangle in_rec)
        {
            int icnt;
            int jcnt;
            int kcnt;
            int hcnt;
            int lcnt;

            int Stride;// 横ピクセル数に1ピクセル分のバイト数

            //モザイクの大きさ
            int w = 9;
            // Blocks are 9 by 9 pixels; each block whose top-left corner is in the area is filled
            // with the average of its bytes.
            int h = 9;

            try
            {
                // The whole bitmap is locked in its own pixel format, so addresses use the bytes
                // per pixel derived below.
                BitmapData srcData = in_bmp.LockBits(new Rectangle(0, 0, in_bmp.Width, in_bmp.Height),
                                    ImageLockMode.ReadWrite,
                                    in_bmp.PixelFormat);
                IntPtr pSrc = srcData.Scan0;
                //横ピクセルに+3+1で1ピクセル
                Stride = srcData.Stride / in_bmp.Width;


                // Holds one block's bytes indexed by row, column and byte; sized for a full block
                // and only partly used for shrunk edge blocks.
                uint[,,] Original = new uint[h, w, Stride];
                // Sum and then average of each byte position over the block; 81 * 255 fits easily
                // in uint.
                uint[] Adapted = new uint[Stride];

                //0=color 1=w 2=hに飛んで、リミットまで到達したら格納
                for (jcnt = 0; jcnt < in_bmp.Height; jcnt += h)
                {
                    // Blocks step 9 pixels right across each band of rows, and bands step 9 rows
                    // down.
                    for (icnt = 0; icnt < in_bmp.Width; icnt += w)
                    {
                        //エラーの入口を潰す
                        if (jcnt + h >= in_bmp.Height)
                        {
                            // Example: height 100 at jcnt 99 gives h = 9 - (108-100) = 1.
                            h -= (jcnt + h) - in_bmp.Height;
                        }
                        // A block that reaches the right edge is cut to fit; example width 100 at
                        // icnt 99 gives w = 1.
                        if (icnt + w >= in_bmp.Width)
                        {
                            w -= (icnt + w) - in_bmp.Width;
                        }

                        // Reads the block row by row; each address is row times Stride plus column
                        // times bytes per pixel plus the byte index.
                        for (kcnt = 0; kcnt < h; kcnt++)
                        {
                            for (hcnt = 0; hcnt < w; hcnt++)
                            {
                                for (lcnt = 0; lcnt < Stride; lcnt++)
                                {
                                    try
                                    {//x,yの座標のアルファー値、赤緑青値を取得
                                        //頭から8ビット毎にデータが格納されているので、8ビットずつ取り出す（値は0~255の範囲）
                                        Original[kcnt, hcnt, lcnt] = (uint)Marshal.ReadByte(pSrc, ((jcnt + kcnt) * srcData.Stride) + ((icnt + hcnt) * Stride) + lcnt);
                                    }
                                    catch
                                    {
                                        // An out-of-range read abandons the effect without
                                        // unlocking the bitmap.
                                        return;
                                    }
                                }
                            }
                        }

                        // Only the block's top-left corner is tested against the area, so a block
                        // that starts inside is averaged whole.
                        if (InEffectSelectionArea(icnt, jcnt, in_rec))
                        {
                            // The sums are reset for each block, since Adapted is shared by all
                            // blocks.
                            for (lcnt = 0; lcnt < Stride; lcnt++)
                            {
                                Adapted[lcnt] = 0;
                            }

                            for (kcnt = 0; kcnt < h; kcnt++)
                            {
                                for (hcnt = 0; hcnt < w; hcnt++)
                                {
                                    for (lcnt = 0; lcnt < Stride; lcnt++)
                                    {
                                        Adapted[lcnt] += Original[kcnt, hcnt, lcnt];
                                    }
                                }
                            }

                            for (lcnt = 0; lcnt < Stride; lcnt++)
                            {
                                // Each channel is averaged over the block's actual w*h, so shrunk
                                // edge blocks are averaged correctly.
                                Adapted[lcnt] /= (uint)(w * h);
                            }

                            for (kcnt = 0; kcnt < h; kcnt++)
                            {
                                for (hcnt = 0; hcnt < w; hcnt++)
                                {
                                    for (lcnt = 0; lcnt < Stride; lcnt++)
                                    {
                                        try
                                        {
                                            // Every byte position, alpha included for 32-bit
                                            // images, is set to its block average.
                                            Marshal.WriteByte(pSrc, ((jcnt + kcnt) * srcData.Stride) + ((icnt + hcnt) * Stride) + lcnt, (byte)Adapted[lcnt]);
                                        }
                                        catch
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // w is restored for each new row of blocks after it was shrunk at the right
                    // edge.
                    w = 9;
                }

                in_bmp.UnlockBits(srcData);
            }
            catch (Exception e)
            {
                string errMsg;

                // The message is kept in a local only and is neither shown nor rethrown, so the
                // caller sees a normal return.
                errMsg = e.Message;
            }
        }

        // エフェクト処理エリアの中を判断
        private static bool InEffectSelectionArea(int in_X, int in_Y, Rectangle in_rec)
        {
            // 選択処理エリアの幅と高さがそれぞれ０より大きかったら
            if (in_rec.Width > 0 &&
                in_rec.Height > 0)
            {
                // 座標が選択処理エリアの外にあったら処理を行わない
                if ((in_X < in_rec.Left) ||
                    (in_X > in_rec.Right) ||
                    (in_Y < in_rec.Top) ||
                    (in_Y > in_rec.Bottom))
                {
                    // Right and Bottom equal Left+Width and Top+Height, and the test uses >, so
                    // one extra column and row count as inside. Example: (10,10,20,20) accepts x
                    // from 10 to 30.
                    return false;
                }
            }

            // An area with zero or negative width or height sets no limit, so every pixel counts
            // as inside.
            return true;
        }

        #endregion
        #endregion
        #endregion

        #region "カラー設定背景画像作成処理終わり"
        #endregion
    }
}
