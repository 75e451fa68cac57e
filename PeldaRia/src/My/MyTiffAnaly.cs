/*
 * Reads the directory of a TIFF file one 12-byte entry at a time, in the byte order named by its
 * header. Open checks the header, moves the stream to the directory and sets the remaining-entry
 * count. For each entry a caller then runs TagRead, then DataSwitch, which reads the type and
 * count into pub_IFD and reports whether the value is inline or behind an offset. It then runs a
 * DataRead overload for an inline value or ReadDataFromPointer for an offset. All these methods
 * share one reader, so they must run in this order to keep the stream on entry boundaries;
 * exceptions in their try blocks become -1 with the message in pub_sErrMsg.
 */
using System;
using System.IO;

namespace My
{
    class MyTiffAnaly
    {
        private string pri_sFile;			//解析対象ファイル

        /// <summary>
        /// 0 means little-endian ("II" header) and 1 means big-endian ("MM"). Every multi-byte read
        /// branches on it: for 0 it uses BinaryReader's native little-endian reads, and for 1 it
        /// assembles the bytes most-significant first.
        /// </summary>
        private int    pri_iFlag;           //リトル・ビッグエンディアンフラグ
        private FileStream    pri_fs = null;       //tifファイルを開くためのストリーム
        private BinaryReader  pri_br = null;       //tifファイルを開くためのリーダー
        public  string pub_sErrMsg;         //エラーメッセージ記録用
        /// <summary>
        /// Open sets this to the directory's entry count minus one, because Open has already
        /// skipped the first entry; a directory of 10 entries leaves 9. Nothing in this class
        /// changes it afterwards.
        /// </summary>
        public  long   pub_lCnt;            //IFDの残りを記録しておくためにつかう

        /// <summary>
        /// Holds the tag, type and count of the entry being read. TagRead and DataSwitch overwrite
        /// it for every entry.
        /// </summary>
        public IFD pub_IFD;
        /// <summary>
        /// Byte size of one value for each TIFF field type 1 to 12 (BYTE, ASCII, SHORT, LONG,
        /// RATIONAL, SBYTE, UNDEFINED, SSHORT, SLONG, SRATIONAL, FLOAT, DOUBLE). DataSwitch
        /// multiplies this size by the entry's count.
        /// </summary>
        public ushort[] pub_uiDataModel = new ushort[12];
        //Constructor
        public MyTiffAnaly(string in_sFile)
        {
            pri_sFile = in_sFile;
            pub_IFD = new IFD();
            //データモデルサイズの配列化。インデックスを1減らせばOK
            pub_uiDataModel[0] = 1;
            pub_uiDataModel[1] = 1;
            pub_uiDataModel[2] = 2;
            pub_uiDataModel[3] = 4;
            pub_uiDataModel[4] = 8;
            pub_uiDataModel[5] = 1;
            pub_uiDataModel[6] = 1;
            pub_uiDataModel[7] = 2;
            pub_uiDataModel[8] = 4;
            pub_uiDataModel[9] = 8;
            pub_uiDataModel[10] = 4;
            pub_uiDataModel[11] = 8;
        }

        //ファイルを開く＋ヘッダの解析（オフセットへ移動するまで）
        public int Open()
        {
            int i_Tmp;

            try
            {
                // The stream is opened read-only and stays open across calls until Close. If a
                // later step in Open returns -1, the stream is left open, so Close is still
                // needed.
                pri_fs = new FileStream(pri_sFile, FileMode.Open, FileAccess.Read);
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }

            try
            {
                pri_br = new BinaryReader(pri_fs);
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }

            try
            {
                //エンディアンの確認
                i_Tmp = pri_br.ReadInt16();
                // Each mark is one byte repeated, so ReadInt16 matches it whatever the byte order.
                if (i_Tmp == 0x4949)
                {
                    pri_iFlag = 0;
                }
                else if (i_Tmp == 0x4D4D)
                {
                    pri_iFlag = 1;
                }
                else
                {
                    // An unrecognized mark returns -1 without setting pub_sErrMsg.
                    return -1;
                }

                //マジックナンバー(42)のスキップ
                i_Tmp = pri_br.ReadInt16();
                //ファイル内オフセット（/IFD位置）を取得
                i_Tmp = pri_iFlag == 0 ? pri_br.ReadInt32() : (pri_br.ReadByte() << 24) + (pri_br.ReadByte() << 16) + (pri_br.ReadByte() << 8) + pri_br.ReadByte();

                //ファイル先頭からi_Tmpバイト先にストリーム位置をずらす
                pri_fs.Seek(i_Tmp, SeekOrigin.Begin);

                //ストリーム位置を12進めるだけの繰り返す個数を取得＝残りエントリカウント/2にしてみる。
                pub_lCnt = (pri_iFlag == 0 ? pri_br.ReadInt16() : (short)((pri_br.ReadByte() << 8) + pri_br.ReadByte())) - 1;

                // Skips exactly one 12-byte entry, so TagRead first sees the directory's second
                // entry; that is why the count above subtracts one.
                pri_fs.Seek(12L, SeekOrigin.Current);
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }

        //ファイルを閉じる
        public void Close()
        {
            // Either field can still be null if Open failed before creating it, hence the checks.
            if (pri_br != null)
            {
                pri_br.Close();
            }
            if (pri_fs != null)
            {
                pri_fs.Close();
            }

        }

        //タグ解析
        public int TagRead()
        {
            // Reads the 2-byte tag that starts each entry. It must run at an entry boundary,
            // before DataSwitch reads the type and count that follow. In big-endian, bytes 0x01
            // 0x00 give 0x0100 = 256.
            byte[] bData = new byte[2];
            try
            {
                if (pri_iFlag == 0)
                {
                    pub_IFD.tag = (ushort)pri_br.ReadInt16();
                }
                else
                {
                    bData[0] = pri_br.ReadByte();
                    bData[1] = pri_br.ReadByte();
                    pub_IFD.tag = (ushort)((bData[0] << 8) + bData[1]);
                }
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }

        //データモデルの読み込み
        private int ModelRead()
        {
            // Reads the 2-byte field type, which DataSwitch uses as a 1-based index into
            // pub_uiDataModel.
            byte[] bData = new byte[2];
            try
            {
                if (pri_iFlag == 0)
                {
                    pub_IFD.model = (ushort)pri_br.ReadInt16();
                }
                else
                {
                    bData[0] = pri_br.ReadByte();
                    bData[1] = pri_br.ReadByte();
                    pub_IFD.model = (ushort)((bData[0] << 8) + bData[1]);
                }
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }

        private int DataFieldCountRead()
        {
            byte[] bData = new byte[4];
            try
            {
                if (pri_iFlag == 0)
                {
                    pub_IFD.dfCnt = (uint)pri_br.ReadInt32();
                }
                else
                {
                    bData[0] = pri_br.ReadByte();
                    bData[1] = pri_br.ReadByte();
                    bData[2] = pri_br.ReadByte();
                    bData[3] = pri_br.ReadByte();
                    // Each byte is widened to uint before shifting, so a top byte of 0x80 or more
                    // cannot make the sum negative.
                    pub_IFD.dfCnt = ((uint)bData[0] << 24) + ((uint)bData[1] << 16) + ((uint)bData[2] << 8) + bData[3];
                }
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Copies in_byData.Length bytes, then skips bytes up to 4 so a short inline value uses the
        /// whole 4-byte value field. A 3-byte ASCII value reads 3 bytes and skips 1. Arrays longer
        /// than 4 get no padding, as when data is read at an offset.
        /// </summary>
        public int DataRead(ref byte[] in_byData)
        {
            try
            {
                int i;
                for (i = 0; i < in_byData.Length; i++)
                {
                    in_byData[i] = pri_br.ReadByte();
                }
                //4byteにするために4から出力サイズを引いた回数だけ読み飛ばし。
                for (; i < 4; i++)
                {
                    pri_br.ReadByte();
                }
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Applies the same padding in 2-byte units: one SHORT reads 2 bytes and skips 2, while two
        /// SHORTs fill the field.
        /// </summary>
        public int DataRead(ref ushort[] in_uiData)
        {
            int i;
            byte[] bData = new byte[2];
            try
            {
                if (pri_iFlag == 0)
                {
                    for (i = 0; i < in_uiData.Length; i++)
                    {
                        in_uiData[i] = (ushort)pri_br.ReadInt16();
                    }
                    //4byteにするために4から出力サイズを引いた回数だけ読み飛ばし。
                    for (; i < 2; i++)
                    {
                        pri_br.ReadInt16();
                    }
                }
                else
                {
                    for (i = 0; i < in_uiData.Length; i++)
                    {
                        bData[0] = pri_br.ReadByte();
                        bData[1] = pri_br.ReadByte();
                        in_uiData[i] = (ushort)((bData[0] << 8) + bData[1]);
                    }
                    for (; i < 2; i++)
                    {
                        pri_br.ReadInt16();
                    }
                }
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Reads 4-byte values with no padding, since one LONG fills the value field.
        /// ReadDataFromPointer also uses this overload to read the offset itself.
        /// </summary>
        public int DataRead(ref uint[] in_uiData)
        {
            int i;
            byte[] bData = new byte[4];
            try
            {
                if (pri_iFlag == 0)
                {
                    for (i = 0; i < in_uiData.Length; i++)
                    {
                        in_uiData[i] = (uint)pri_br.ReadInt32();
                    }
                }
                else
                {
                    for (i = 0; i < in_uiData.Length; i++)
                    {
                        bData[0] = pri_br.ReadByte();
                        bData[1] = pri_br.ReadByte();
                        bData[2] = pri_br.ReadByte();
                        bData[3] = pri_br.ReadByte();
                        in_uiData[i] = ((uint)bData[0] << 24) + ((uint)bData[1] << 16) + ((uint)bData[2] << 8) + bData[3];
                    }
                }
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reads pairs of numerator then denominator and stores their integer quotient. When
        /// in_iPat is 0 it divides unsigned; any other value divides signed and casts the result to
        /// uint. So 72/1 gives 72, 1/3 gives 0, and -7/2 gives -3 before the cast. A zero
        /// denominator throws DivideByZeroException, which returns -1.
        /// </summary>
        public int DataRead(ref uint[] in_uiData, int in_iPat)
        {
            int i;
            uint uiTmp = 0;
            int iTmp = 0;
            byte[] bData = new byte[4];
            try
            {
                if (pri_iFlag == 0)
                {
                    for (i = 0; i < in_uiData.Length; i++)
                    {
                        if (in_iPat == 0)
                        {
                            uiTmp = (uint)pri_br.ReadInt32();
                            in_uiData[i] = uiTmp / (uint)pri_br.ReadInt32();
                        }
                        else
                        {
                            iTmp = pri_br.ReadInt32();
                            in_uiData[i] = (uint)(iTmp / pri_br.ReadInt32());
                        }
                    }
                }
                else
                {
                    for (i = 0; i < in_uiData.Length; i++)
                    {
                        bData[0] = pri_br.ReadByte();
                        bData[1] = pri_br.ReadByte();
                        bData[2] = pri_br.ReadByte();
                        bData[3] = pri_br.ReadByte();

                        if (in_iPat == 0)
                        {
                            uiTmp = ((uint)bData[0] << 24) + ((uint)bData[1] << 16) + ((uint)bData[2] << 8) + bData[3];
                        }
                        else
                        {
                            // On the signed path the shifted bytes add up as int, so a top byte of
                            // 0x80 or more gives a negative numerator.
                            iTmp = (bData[0] << 24) + (bData[1] << 16) + (bData[2] << 8) + bData[3];
                        }

                        bData[0] = pri_br.ReadByte();
                        bData[1] = pri_br.ReadByte();
                        bData[2] = pri_br.ReadByte();
                        bData[3] = pri_br.ReadByte();

                        if (in_iPat == 0)
                        {
                            in_uiData[i] = uiTmp / (uint)((bData[0] << 24) + (bData[1] << 16) + (bData[2] << 8) + bData[3]);
                        }
                        else
                        {
                            in_uiData[i] = (uint)(iTmp / ((bData[0] << 24) + (bData[1] << 16) + (bData[2] << 8) + bData[3]));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Each element gets the 4 bytes' integer value converted to float, not their bit pattern.
        /// Little-endian reads the bytes as signed and big-endian as unsigned.
        /// </summary>
        public int DataRead(ref float[] in_fData)
        {
            int i;
            byte[] bData = new byte[4];
            try
            {
                if (pri_iFlag == 0)
                {
                    for (i = 0; i < in_fData.Length; i++)
                    {
                        in_fData[i] = pri_br.ReadInt32();
                    }
                }
                else
                {
                    for (i = 0; i < in_fData.Length; i++)
                    {
                        bData[0] = pri_br.ReadByte();
                        bData[1] = pri_br.ReadByte();
                        bData[2] = pri_br.ReadByte();
                        bData[3] = pri_br.ReadByte();
                        in_fData[i] = (uint)((bData[0] << 24) + (bData[1] << 16) + (bData[2] << 8) + bData[3]);
                    }
                }
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Each element is given the integer value of its 8 bytes, in either byte order.
        /// </summary>
        public int DataRead(ref double[] in_dblData)
        {
            int i;

            byte[] bData = new byte[8];
            in_dblData[0] = 0d;
            try
            {
                if (pri_iFlag == 0)
                {
                    for (i = 0; i < in_dblData.Length; i++)
                    {
                        in_dblData[i] = pri_br.ReadUInt64();
                    }
                }
                else
                {
                    for (i = 0; i < in_dblData.Length; i++)
                    {
                        bData[0] = pri_br.ReadByte();
                        bData[1] = pri_br.ReadByte();
                        bData[2] = pri_br.ReadByte();
                        bData[3] = pri_br.ReadByte();
                        bData[4] = pri_br.ReadByte();
                        bData[5] = pri_br.ReadByte();
                        bData[6] = pri_br.ReadByte();
                        bData[7] = pri_br.ReadByte();
                        in_dblData[i] = ((ulong)bData[0] << 56) + ((ulong)bData[1] << 48) + ((ulong)bData[2] << 40) + ((ulong)bData[3] << 32) + ((ulong)bData[4] << 24) + ((ulong)bData[5] << 16) + ((ulong)bData[6] << 8) + bData[7];
                    }
                }
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Run after TagRead. It reads the entry's type and count, then works out where the value
        /// lives from count times the type's byte size: 0 means inline, 1 means at an offset.
        /// </summary>
        public int DataSwitch()
        {
            try
            {
                ModelRead();
                DataFieldCountRead();

                // Type 3 (SHORT) with count 2 is 4 bytes, so inline. Count 3 is 6 bytes, so
                // offset. One RATIONAL is 8 bytes, so offset. A type of 0 or above 12 falls
                // outside pub_uiDataModel, which throws and returns -1.
                uint uiData = pub_IFD.dfCnt * pub_uiDataModel[pub_IFD.model - 1];
                if (uiData <= 4)
                {
                    //データがそのまま値として入っている場合
                    return 0;
                }
                else
                {
                    //ファイル内Offsetをポインタとして参照する場合
                    return 1;
                }
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
        }


        /// <summary>
        /// Used when DataSwitch returns 1. It reads the 4-byte offset from the value field and
        /// remembers the position just past it, which is the next entry. It then jumps to the
        /// offset, fills in_byData and seeks back, so the next TagRead lands on an entry boundary.
        /// </summary>
        public int ReadDataFromPointer(ref byte[] in_byData)
        {
            uint[] iTmp = { 0 };
            try
            {
                DataRead(ref iTmp);
                long liTmp = pri_fs.Position;
                // The offset is read as unsigned, so widening it to long keeps values up to 4 GB
                // positive.
                pri_fs.Seek((long)iTmp[0], SeekOrigin.Begin);
                DataRead(ref in_byData);
                pri_fs.Seek(liTmp, SeekOrigin.Begin);
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Follows the same jump-and-return steps for rationals. The division and the meaning of
        /// in_iPat come from DataRead(ref uint[], int).
        /// </summary>
        public int ReadDataFromPointer(ref uint[] in_uiData, int in_iPat)
        {
            uint[] iTmp = { 0 };
            try
            {
                DataRead(ref iTmp);
                long liTmp = pri_fs.Position;
                pri_fs.Seek((long)iTmp[0], SeekOrigin.Begin);
                DataRead(ref in_uiData, in_iPat);
                pri_fs.Seek(liTmp, SeekOrigin.Begin);
            }
            catch (Exception e)
            {
                pub_sErrMsg = e.Message;
                return -1;
            }
            return 0;
        }
    }
}
