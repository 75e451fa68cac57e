/*
 * Converts colours between RGB and three other models, HSI, CMY/CMYK and YUV, through one abstract
 * base whose overloads take one, three or four components, each in an out-parameter form and a
 * System.Drawing.Color form. Each subclass implements only the overloads that fit its model; the
 * others zero their outputs or return a default Color and return 0. The Color forms unpack or pack
 * the R, G and B channels and delegate to the uint forms. The base supplies max-of-three and
 * min-of-three helpers, which the HSI and CMYK conversions use. The YUV class keeps the last
 * converted Y, U and V in public fields, so its ToRGB depends on an earlier FromRGB.
 */
using System.Drawing;

/// <summary>
/// カラー情報クラス(RGB->指定色システム)クラス定義迄
/// </summary>
namespace My {
    //---
    //色空間変換 RGB→HSI, HSI→RGB
    //related with realize of image processing
    //このサンプルは RGB<->HSI の変換を実装しています
    //---
    //HSI(色相彩度明度)
    // H: Hue:色相[0,359]
    // S: Saturation:彩度[0,255]
    // I: Intensity:明度[0,255]

    //******************************************************
    //　lib カラークラス　ベースになる抽象クラス
    //******************************************************
    public abstract class ColorClassChange {
        //動作
        public abstract int ToRGB(uint i1, uint i2, uint i3,  //入力RBG色空間(*)
                                          out uint r, out uint g, out uint b);//出力RBG色空間
        /// <summary>
        /// Four-component form, implemented only by the CMYK class, where the fourth value is
        /// black.
        /// </summary>
        public abstract int ToRGB(uint i1, uint i2, uint i3, uint i4, //入力RBG色空間(*)
                                          out uint r, out uint g, out uint b);//出力RBG色空間
        /// <summary>
        /// Single-component form, implemented only by the YUV class, which takes U and V from the
        /// fields set by its FromRGB.
        /// </summary>
        public abstract int ToRGB(uint y,  //入力RBG色空間(*)
                                          out uint r, out uint g, out uint b);//出力RBG色空間
        /// <summary>
        /// The Color-returning forms pack the converted channels with Color.FromArgb and drop the
        /// int status; a class that does not implement one returns new Color(), whose components
        /// are all zero.
        /// </summary>
        public abstract System.Drawing.Color ToRGB(uint i1, uint i2, uint i3, uint i4);//入力RBG色空間(*)
        public abstract System.Drawing.Color ToRGB(uint i1, uint i2, uint i3);//入力RBG色空間(*)
        public abstract System.Drawing.Color ToRGB(uint y);//入力RBG色空間(*)

        /// <summary>
        /// The int result is a status, 0 on completion, except for the single-argument FromRGB,
        /// whose YUV version returns the truncated luma.
        /// </summary>
        public abstract int FromRGB(uint r, uint g, uint b, //入力RBG色空間
                                   out uint a1, out uint a2, out uint a3);//出力指定色空間
        public abstract int FromRGB(uint r, uint g, uint b, //入力RBG色空間
                                   out uint a1, out uint a2, out uint a3, out uint a4);//出力指定色空間
        public abstract int FromRGB(uint r, uint g, uint b);//入力RBG色空間
        
        public abstract int FromRGB(System.Drawing.Color col, //入力RBG色空間
                                   out uint a1, out uint a2, out uint a3, out uint a4);//出力指定色空間
        public abstract int FromRGB(System.Drawing.Color col, //入力RBG色空間
                                   out uint a1, out uint a2, out uint a3);//出力指定色空間
        public abstract int FromRGB(System.Drawing.Color col);//入力RBG色空間

        //---
        //byte型の色値の最大値を返す
        //parameter: x,y,z
        //---
        protected uint GetGreatestValue(uint x, uint y, uint z) {
            // Uses at most two comparisons. For (3,7,5): 3<7, then 7<5 is false, so 7 is returned.
            // With ties, an equal value is returned, so it doesn't matter which argument wins.
            if (x < y) {
                if (y < z) {
                    return z;
                } else {
                    return y;
                }
            } else {
                if (x < z) {
                    return z;
                } else {
                    return x;
                }
            }
        }

        //---
        //byte型の色値の最小値を返す
        //parameter: x,y,z
        //---
        protected uint GetSmallestValue(uint x, uint y, uint z) {
            // Mirrors GetGreatestValue. For (3,7,5): 7<3 is false and 5<3 is false, so 3 is
            // returned.
            if (y < x) {
                if (z < y) {
                    return z;
                } else {
                    return y;
                }
            } else {
                if (z < x) {
                    return z;
                } else {
                    return x;
                }
            }
        }
    }
    //******************************************************
    //　lib カラークラス　ベースになる抽象クラス
    //******************************************************
    //******************************************************
    //******************************************************
    //　lib カラークラス RGB(赤緑青) <--> HSI(色相彩度明度)
    //******************************************************
    public class ColorRGBHSI : ColorClassChange {
        //コンストラクタ
        public ColorRGBHSI() {}

        //動作
        //HSI to RGB変換
        public override int ToRGB(uint h, uint s, uint i, out uint r, out uint g, out uint b) {
            // The outputs are assigned first because C# requires every out parameter to be set
            // before any return.
            r = 0;
            g = 0;
            b = 0;

            if (0 > h && h > 359) {
                return -1;
            }
            if (0 > s && s > 255) {
                return -1;
            }
            if (0 > i && i > 255) {
                return -1;
            }

            // Zero saturation means grey: all three channels take the intensity, and the hue is
            // ignored.
            if (s == 0) {
                //グレースケール
                r = g = b = i;
            } else {
                uint x, m, n;
                double art;

                //h*6 を取得
                x = h * 6;
                //h*6 / 360 の、余りを取得
                art = x % 360;

                // m is the lowest channel, n falls and b, used here as a scratch value, rises
                // across a 60° sector; art is the position within that sector, scaled to 0..359.
                // Example h=30, s=255, i=255: x=180, art=180, m=0, n=127, b=127.
                m = (uint)(i * (255.0 - s) / 255.0);
                n = (uint)(i * (255.0 - s * art / 360.0) / 255.0);
                b = (uint)(i * (255.0 - s * (360.0 - art) / 360.0) / 255.0);

                // x/360 picks the sector 0..5 (h 0..59 gives 0, h 300..359 gives 5). The rising
                // value waits in b, so cases 0 and 4 copy it out before b is overwritten, and case
                // 2 leaves it there. In the example, sector 0 gives r=255, g=127, b=0.
                switch (x / 360) {
                    case 0:
                        r = i;
                        g = b;
                        b = m;
                        break;

                    case 1:
                        r = n;
                        g = i;
                        b = m;
                        break;

                    case 2:
                        r = m;
                        g = i;
                        b = b;
                        break;

                    case 3:
                        r = m;
                        g = n;
                        b = i;
                        break;

                    case 4:
                        r = b;
                        g = m;
                        b = i;
                        break;

                    // Sector 5, magenta toward red: red holds full intensity and blue falls
                    // through n.
                    default:
                        r = i;
                        g = m;
                        b = n;
                        break;
                }
            }

            return 0;
        }

        //HSI to RGB変換
        public override System.Drawing.Color ToRGB(uint h, uint s, uint i) {
            // The status from the out-parameter form is dropped.
            uint ro, go, bo;
            ToRGB(h, s, i, out ro, out go, out bo);
            return System.Drawing.Color.FromArgb((int)ro, (int)go, (int)bo);
        }

        //RGB to HSI変換
        public override int FromRGB(uint r, uint g, uint b, out uint h, out uint s, out uint i) {
            h = 0;
            s = 0;
            i = 0;

            if (0 > r && r > 255) {
                return -1;
            }
            if (0 > g && g > 255) {
                return -1;
            }
            if (0 > b && b > 255) {
                return -1;
            }

            //3つの色値の最大値、最小値
            uint max = GetGreatestValue(r, g, b);
            // For 0..255 inputs, max and min bound the spread used for both saturation and hue.
            uint min = GetSmallestValue(r, g, b);

            double delta = max - min;

            //見た目の鮮やかさは I＝Maxで表されます。
            //写真画像などでよく見られる「レタッチ」や「補正」は
            //RGB画像をHSI形式に変換後にI＝Maxにして逆変換するようです。
            i = max;

            // Saturation is the spread relative to max, scaled to 0..255. delta is 0 whenever max
            // is 0, so black takes this branch and never divides by max.
            if (delta == 0.0) {
                s = 0;
            } else {
                s = (uint)(delta * 255.0 / max);
            }

            if (s == 0) {
                //無彩色(可視光成分に歪みはない)
                h = 0;
            } else {
                // Each term is max minus the channel scaled by 60/delta. In the difference of two
                // terms, max cancels and the hue offset from the largest channel is left. Unsigned
                // wraparound in a single term cancels in the difference. Example r=255, g=128,
                // b=0: delta=255, Cr=195, Cg=225, Cb=255, and red is max, so h=255-225=30.
                uint Cr = max - (uint)(r * 60.0 / delta);
                uint Cg = max - (uint)(g * 60.0 / delta);
                uint Cb = max - (uint)(b * 60.0 / delta);

                // On ties, red is tested before green and green before blue.
                if (r == max) {
                    h = Cb - Cg;
                } else if (g == max) {
                    h = 120 + Cr - Cb;
                } else {
                    h = 240 + Cg - Cr;
                }
                // A negative hue wraps to a huge uint; adding 360 wraps it back in an unchecked
                // context. Example r=255, g=0, b=128: Cb-Cg is 225-255, which wraps to 4294967266,
                // and adding 360 gives 330.
                if (h > 359) {
                    h = h + 360;
                }
            }

            return 0;
        }
        /// <summary>
        /// Widens the Color channels to uint and delegates to the uint form.
        /// </summary>
        public override int FromRGB(System.Drawing.Color col, out uint h, out uint s, out uint i) {
            return FromRGB((uint)col.R, (uint)col.G, (uint)col.B, out h, out s, out i);
        }

        //**********************
        //ｷｬﾝｾﾙ
        //**********************
        //なし
        public override int ToRGB(uint i1, uint i2, uint i3, uint i4, out uint r, out uint g, out uint b) {
            // HSI has no four-component or single-component form, so these overloads zero their
            // outputs and return 0.
            r = 0;
            g = 0;
            b = 0;
            return 0;
        }
        public override int ToRGB(uint y, out uint r, out uint g, out uint b) {
            r = 0;
            g = 0;
            b = 0;
            return 0;
        }
        public override System.Drawing.Color ToRGB(uint i1, uint i2, uint i3, uint i4) {
            // new Color() is the default value, with all of its components zero.
            return new Color();
        }
        public override System.Drawing.Color ToRGB(uint y) {
            return new Color();
        }
        public override int FromRGB(uint r, uint g, uint b, out uint a1, out uint a2, out uint a3, out uint a4) {
            a1 = 0;
            a2 = 0;
            a3 = 0;
            a4 = 0;
            return 0;
        }
        public override int FromRGB(uint r, uint g, uint b) {
            return 0;
        }
        public override int FromRGB(System.Drawing.Color col, out uint a1, out uint a2, out uint a3, out uint a4) {
            a1 = 0;
            a2 = 0;
            a3 = 0;
            a4 = 0;
            return 0;
        }
        public override int FromRGB(System.Drawing.Color col) {
            return 0;
        }
    }
    //******************************************************
    //　lib カラークラス RGB(赤緑青) <--> HSI(色相彩度明度)
    //******************************************************
    //******************************************************
    //******************************************************
    //　lib カラークラス RGB <--> CMYK
    //******************************************************
    public class ColorRGBCMYK : ColorClassChange {
        //コンストラクタ
        public ColorRGBCMYK() {}

        //---
        //動作
        //---
        //CMYK to RGB変換
        public override int ToRGB(uint c, uint m, uint y, uint k, out uint r, out uint g, out uint b) {
            // Each channel is 255 minus its ink plus black, and is 0 once that sum passes 255.
            // Example c=0, m=100, y=150, k=55 gives r=200, g=100, b=50.
            if (c + k > 255) {
                r = 0;
            } else {
                r = 255 - (c + k);
                if (r > 255) {
                    r =255;
                } else if (r < 0) {
                    r = 0;
                }
            }
            if (m + k > 255) {
                g = 0;
            } else {
                g = 255 - (m + k);
                if (g > 255) {
                    g =255;
                } else if (g < 0) {
                    g = 0;
                }
            }
            if (y + k > 255) {
                b = 0;
            } else {
                b = 255 - (y + k);
                if (b > 255) {
                    b =255;
                } else if (b < 0) {
                    b = 0;
                }
            }

            return 0;
        }
        /// <summary>
        /// Black is ignored: each channel is the complement of its ink. With an ink above 255, the
        /// unsigned subtraction wraps past 255 in an unchecked context and the check caps the
        /// channel at 255.
        /// </summary>
        public override int ToRGB(uint c, uint m, uint y, out uint r, out uint g, out uint b) {
            r = 255 - c;
            if (r > 255) {
                r = 255;
            } else if (r < 0) {
                r = 0;
            }
            g = 255 - m;
            if (g > 255) {
                g = 255;
            } else if (g < 0) {
                g = 0;
            }
            b = 255 - y;
            if (b > 255) {
                b = 255;
            } else if (b < 0) {
                b = 0;
            }
            return 0;
        }
        /// <summary>
        /// Both Color forms drop the status returned by the uint form.
        /// </summary>
        public override System.Drawing.Color ToRGB(uint c, uint m, uint y, uint k) {
            uint ro, go, bo;
            ToRGB(c, m, y, k, out ro, out go, out bo);
            return System.Drawing.Color.FromArgb((int)ro, (int)go, (int)bo);
        }
        public override System.Drawing.Color ToRGB(uint c, uint m, uint y) {
            uint ro, go, bo;
            ToRGB(c, m, y, out ro, out go, out bo);
            return System.Drawing.Color.FromArgb((int)ro, (int)go, (int)bo);
        }

        //RGB to CMYK変換
        public override int FromRGB(uint r, uint g, uint b, out uint c, out uint m, out uint y, out uint k) {
            // k is the smallest of c, m and y and is removed from each, so at least one ink
            // becomes 0. Example r=200, g=100, b=50: c=55, m=155, y=205, k=55, which leaves c=0,
            // m=100, y=150.
            FromRGB(r, g, b, out c, out m, out y);
            k = GetSmallestValue(c, m, y);
            c = c - k;
            m = m - k;
            y = y - k;
            return 0;
        }
        public override int FromRGB(uint r, uint g, uint b, out uint c, out uint m, out uint y) {
            // For inputs in 0..255, each ink is also in 0..255; r=200 gives c=55.
            c = 255 - r;
            m = 255 - g;
            y = 255 - b;
            return 0;
        }
        public override int FromRGB(System.Drawing.Color col, out uint c, out uint m, out uint y, out uint k) {
            // Follows the same black extraction as the uint form; the channels come from the Color
            // through the three-ink overload.
            FromRGB(col, out c, out m, out y);
            k = GetSmallestValue(c, m, y);
            c = c - k;
            m = m - k;
            y = y - k;
            return 0;
        }
        public override int FromRGB(System.Drawing.Color col, out uint c, out uint m, out uint y) {
            FromRGB((uint)col.R, (uint)col.G, (uint)col.B, out c, out m, out y);
            return 0;
        }
        //**********************
        //ｷｬﾝｾﾙ
        //**********************
        public override int ToRGB(uint y, out uint r, out uint g, out uint b) {
            // CMYK has no single-component form, so these return zeros and a default Color.
            r = 0;
            g = 0;
            b = 0;
            return 0;
        }
        public override System.Drawing.Color ToRGB(uint y) {
            return new Color();
        }
        public override int FromRGB(uint r, uint g, uint b) {
            return 0;
        }
        public override int FromRGB(System.Drawing.Color col) {
            return 0;
        }
    }
    //******************************************************
    //　lib カラークラス RGB <--> CMYK
    //******************************************************
    //******************************************************
    //******************************************************
    //　lib カラークラス RGB(赤緑青) <--> YUV
    //******************************************************
    public class ColorRGBYUV : ColorClassChange {
        // *** ToRGB Function内動作静的変数 *** //
        public double pri_y;
        /// <summary>
        /// pri_u and pri_v hold chroma with its +128 offset, clamped to 0..255. They stay 0 until
        /// FromRGB runs. ToRGB overwrites pri_y but only reads these two, so repeated ToRGB calls
        /// share the same chroma.
        /// </summary>
        public double pri_u;
        public double pri_v;

        //コンストラクタ
        public ColorRGBYUV() {}

        //---
        //動作
        //---
        //YUV to RGB変換
        public override int ToRGB(uint y, out uint r, out uint g, out uint b) {
            //---
            //y:0-255 u,v=0-255
            //NTSCの基準となるYUV
            //YUV⇔RGB カラー変換式(デジタル化編)
            //---
            double Y, Rnew, Bnew, Gnew;
            //---
            pri_y = y;
            // U and V come from the fields, not from parameters, and keep their 128 offset.
            double U = pri_u - 128.0;
            double V = pri_v - 128.0;
            Y = pri_y;
            // Inverse transform. Example: after FromRGB(255,0,0), which stores U 84.905 and V 255,
            // a call to ToRGB(76) gives R≈254.05, G≈0.15, B≈-0.36.
            Rnew = Y + 1.402 * V;
            Gnew = Y - 0.344 * U - 0.714 * V;
            Bnew = Y + 1.772 * U;
            // Each result is clamped to 0..255 before truncation to uint, so the example becomes
            // (254,0,0).
            if (Rnew < 0.0) {
                Rnew = 0.0;
            } else if (Rnew > 255.0) {
                Rnew = 255.0;
            }
            if (Gnew < 0.0) {
                Gnew = 0.0;
            } else if (Gnew > 255.0) {
                Gnew = 255.0;
            }
            if (Bnew < 0.0) {
                Bnew = 0.0;
            } else if (Bnew > 255.0) {
                Bnew = 255.0;
            }
            r = (uint)Rnew;
            g = (uint)Gnew;
            b = (uint)Bnew;
            return 0;
        }
        //YUV to RGB変換
        public override System.Drawing.Color ToRGB(uint y) {
            // Converts a Y value to a Color using the chroma already held in the fields.
            uint ro, go, bo;
            ToRGB(y, out ro, out go, out bo);
            return System.Drawing.Color.FromArgb((int)ro, (int)go, (int)bo);
        }

        //RGB to YUV変換
        public override int FromRGB(uint r, uint g, uint b) {
            //---
            //y:0-255 u,v=0-255
            //NTSCの基準となるYUV
            //YUV⇔RGB カラー変換式(デジタル化編)
            //---
            pri_y = 0.299 * r + 0.587 * g + 0.114 * b;
            // Forward transform with U and V centred on 128. Example r=255, g=0, b=0: Y=76.245,
            // U=84.905, V=255.5.
            pri_u = -0.169 * r - 0.332 * g + 0.5 * b + 128;
            pri_v = 0.5 * r - 0.419 * g - 0.081 * b + 128;

            // The Y weights add up to 1, so Y stays in range for 0..255 inputs. U and V can leave
            // the range, as V=255.5 in the example does, and are clamped to 255.
            if (pri_y < 0.0) {
                pri_y = 0.0;
            } else if (pri_y > 255.0) {
                pri_y = 255.0;
            }
            if (pri_u < 0.0) {
                pri_u = 0.0;
            } else if (pri_u > 255.0) {
                pri_u = 255.0;
            }
            if (pri_v < 0.0) {
                pri_v = 0.0;
            } else if (pri_v > 255.0) {
                pri_v = 255.0;
            }

            // Returns the truncated Y, 76 in the example; U and V are only reachable through the
            // fields.
            return (int)pri_y;
        }
        //RGB to YUV変換
        public override int FromRGB(System.Drawing.Color col) {
            // Widens the Color channels and returns the same Y, also filling pri_u and pri_v as a
            // side effect.
            int y = FromRGB((uint)col.R, (uint)col.G, (uint)col.B);
            return y;
        }
        //**********************
        //ｷｬﾝｾﾙ
        //**********************
        //その他変換なし
        public override int ToRGB(uint i1, uint i2, uint i3, out uint r, out uint g, out uint b) {
            // YUV has only the single-component shape, so all other overloads return zeros or a
            // default Color.
            r = 0;
            g = 0;
            b = 0;
            return 0;
        }
        public override int ToRGB(uint i1, uint i2, uint i3, uint i4, out uint r, out uint g, out uint b) {
            r = 0;
            g = 0;
            b = 0;
            return 0;
        }
        public override System.Drawing.Color ToRGB(uint i1, uint i2, uint i3, uint i4) {
            return new Color();
        }
        public override System.Drawing.Color ToRGB(uint i1, uint i2, uint i3) {
            return new Color();
        }
        public override int FromRGB(uint r, uint g, uint b, out uint a1, out uint a2, out uint a3) {
            a1 = 0;
            a2 = 0;
            a3 = 0;
            return 0;
        }
        public override int FromRGB(uint r, uint g, uint b, out uint a1, out uint a2, out uint a3, out uint a4) {
            a1 = 0;
            a2 = 0;
            a3 = 0;
            a4 = 0;
            return 0;
        }
        public override int FromRGB(System.Drawing.Color col, out uint a1, out uint a2, out uint a3, out uint a4) {
            a1 = 0;
            a2 = 0;
            a3 = 0;
            a4 = 0;
            return 0;
        }
        public override int FromRGB(System.Drawing.Color col, out uint a1, out uint a2, out uint a3) {
            a1 = 0;
            a2 = 0;
            a3 = 0;
            return 0;
        }
    }
    //******************************************************
    //　lib カラークラス RGB(赤緑青) <--> YUV
    //******************************************************
}
