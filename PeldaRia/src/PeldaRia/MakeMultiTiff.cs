/*
 * Builds a multi-page, uncompressed TIFF from bitmaps through GDI+. The calls run in order: the
 * constructor takes the first page, Save starts the image, each SaveAdd adds one page, MakeFile
 * finishes and writes the file, and Dispose releases the bitmap, the stream and the temporary
 * files. With pattern 0 the pages collect in an in-memory stream, which MakeFile then writes out.
 * Any other pattern first sends each page through a temporary JPEG and lets GDI+ write straight to
 * the target file. Under Mono, each page is saved as its own TIFF and spliced into the stream by
 * AppendTiff, and public methods return 0 or -1 with the exception text in pub_ErrMsg.
 */
using System;
using System.Text;
using System.Drawing.Imaging;
using System.IO;

namespace PeldaRia
{
    public class MakeMultiTiff
    {
        /// <summary>
        /// The first page's temporary JPEG stays locked while pri_Bitmap, reloaded from it, is
        /// alive, which is why SaveAdd uses a different name.
        /// </summary>
        private const string pri_TmpFile = "__tmp__.jpg";

        /// <summary>
        /// Shared by Save and SaveAdd, which overwrite both slots each time: slot 0 holds the save
        /// flag and slot 1 the compression.
        /// </summary>
        private EncoderParameters pri_tiffEncoderParameters = new EncoderParameters(2);
        private ImageCodecInfo      pri_tiffEncoder;
    /// <summary>
    /// Target of pattern 0 saves; AppendTiff replaces it with a new stream holding the spliced
    /// bytes.
    /// </summary>
    private MemoryStream	        pri_tiffStream = new MemoryStream();
        /// <summary>
        /// For pattern 0 this is the caller's bitmap, which Dispose disposes; for other patterns
        /// Save swaps in a bitmap loaded from the temporary JPEG.
        /// </summary>
        private System.Drawing.Bitmap pri_Bitmap;
        private int pri_iPat;
        private string pri_FullPath;
        private string pri_File;
        /// <summary>
        /// Holds the message of the last caught exception and is not cleared on success.
        /// </summary>
        public string pub_ErrMsg;
  
        /// <summary>
        /// in_FullPath is joined to file names by plain concatenation, so it needs a trailing
        /// directory separator.
        /// </summary>
        public MakeMultiTiff(System.Drawing.Bitmap in_bmp,int in_pat, string in_FullPath, string in_File)
        {
            pri_Bitmap = in_bmp;
            pri_iPat = in_pat;
            pri_FullPath = in_FullPath;
            pri_File = in_File;
        }

         /// <summary>
         /// Array.Find returns null when no installed encoder matches the TIFF format GUID.
         /// </summary>
         private int MakeTiffEncoder()
         {
             int iRet = 0;
             try
             {
                 ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
                 Predicate<ImageCodecInfo> pred = delegate(ImageCodecInfo input)
                 { return input.FormatID == System.Drawing.Imaging.ImageFormat.Tiff.Guid; };
                 pri_tiffEncoder = Array.Find(encoders, pred);
             }
             catch (Exception ex)
             {
                 iRet = -1;
                 pub_ErrMsg = ex.Message;
             }
             return iRet;
         }

         /// <summary>
         /// Must run once before SaveAdd, because the MultiFrame flag opens the multi-page image
         /// that later SaveAdd calls add to.
         /// </summary>
         public int Save()
         {
             int iRet = 0;
             try
             {
                 MakeTiffEncoder();
                 pri_tiffEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag,
                 (long)EncoderValue.MultiFrame);
                 pri_tiffEncoderParameters.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression,
                    (long)EncoderValue.CompressionNone);

                 if (pri_iPat == 0)
                 {
                     pri_Bitmap.Save(pri_tiffStream, pri_tiffEncoder, pri_tiffEncoderParameters);
                 }
                 else
                 {
                     // The page is written as lossy JPEG and reloaded, so the TIFF stores the
                     // JPEG-decoded pixels uncompressed.
                     pri_Bitmap.Save(pri_FullPath + pri_TmpFile, ImageFormat.Jpeg);
                     pri_Bitmap = new System.Drawing.Bitmap(pri_FullPath + pri_TmpFile);
                     pri_Bitmap.Save(pri_FullPath + pri_File, pri_tiffEncoder, pri_tiffEncoderParameters);
                 }
             }
             catch (Exception ex)
             {
                 iRet = -1;
                 pub_ErrMsg = ex.Message;
             }

             return iRet;
         }

         public int SaveAdd(System.Drawing.Bitmap in_bmp)
         {
             int iRet = 0;
             try
             {
                 pri_tiffEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);
 

                 pri_tiffEncoderParameters.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression,(long)EncoderValue.CompressionNone);
 
  
                    if (pri_iPat == 0 && Type.GetType("Mono.Runtime") != null)
                    {
                       // libgdiplus has no SaveAdd: the page is saved alone and its IFDs are chained on
                       MemoryStream ms = new MemoryStream();
                       in_bmp.Save(ms, ImageFormat.Tiff);
                       AppendTiff(ms.ToArray());
                    }
                    else if (pri_iPat == 0)
                    {
                       pri_Bitmap.SaveAdd(in_bmp, pri_tiffEncoderParameters);
                    }
                    else
                    {
                        // Uses a second name because __tmp__.jpg is still locked; the using
                        // releases this file so the next page can overwrite it.
                        in_bmp.Save(pri_FullPath + "___tmp__.jpg", ImageFormat.Jpeg);
                        using (in_bmp = new System.Drawing.Bitmap(pri_FullPath + "___tmp__.jpg"))
                        {
                            pri_Bitmap.SaveAdd(in_bmp, pri_tiffEncoderParameters);
                        }
                    }
           
             }
             catch (Exception ex)
             {
                 iRet = -1;
                 pub_ErrMsg = ex.Message;
             }    	
             return iRet;
         }

         // Appends a little-endian TIFF: its offsets are moved by where it lands, the last IFD so far points at its first.
         private void AppendTiff(byte[] in_b)
         {
             byte[] a = pri_tiffStream.ToArray();
             // bas rounds the stream length up to even, e.g. 1001 gives 1002; pos 4 is the header
             // field holding the first IFD offset.
             int bas = (a.Length + 1) & ~1, pos = 4, ifd;
             // Byte size of each TIFF field type 1 to 12; index 0 is unused.
             int[] size = { 0, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8 };
             byte[] c = new byte[bas + in_b.Length];
             Array.Copy(a, c, a.Length);
             Array.Copy(in_b, 0, c, bas, in_b.Length);
             while ((ifd = BitConverter.ToInt32(c, pos)) != 0) pos = ifd + 2 + 12 * BitConverter.ToUInt16(c, ifd);
             for (ifd = BitConverter.ToInt32(in_b, 4); ifd != 0; ifd = BitConverter.ToInt32(in_b, ifd + 2 + 12 * BitConverter.ToUInt16(in_b, ifd)))
             {
                 // Links the end of the existing chain, or the previous appended IFD, to this IFD
                 // at its shifted place.
                 Put(c, pos, bas + ifd);
                 int n = BitConverter.ToUInt16(in_b, ifd);
                 for (int j = 0; j < n; j++)
                 {
                     int e = bas + ifd + 2 + 12 * j, tag = BitConverter.ToUInt16(c, e), type = BitConverter.ToUInt16(c, e + 2), cnt = BitConverter.ToInt32(c, e + 4), v = e + 8;
                     // A value over 4 bytes is stored elsewhere and its field holds an offset,
                     // which gets shifted; for example 3 LONG strip offsets take 12 bytes.
                     if (type < size.Length && size[type] * cnt > 4) Put(c, e + 8, v = bas + BitConverter.ToInt32(c, e + 8));
                     // StripOffsets and TileOffsets point at image data, so each element is
                     // shifted as well.
                     if ((tag == 273 || tag == 324) && type == 4) for (int k = 0; k < cnt; k++) Put(c, v + 4 * k, bas + BitConverter.ToInt32(c, v + 4 * k));
                 }
                 // Each IFD keeps the next offset read from in_b until the next pass overwrites
                 // it; the last one keeps 0, which ends the chain.
                 pos = bas + ifd + 2 + 12 * n;
             }
             pri_tiffStream = new MemoryStream(c);
         }

         /// <summary>
         /// Writes in machine byte order, matching the BitConverter reads.
         /// </summary>
         private static void Put(byte[] in_b, int in_pos, int in_v)
         {
             Array.Copy(BitConverter.GetBytes(in_v), 0, in_b, in_pos, 4);
         }

         public int MakeFile()
         {
             int iRet = 0;
             try
             {
                 // libgdiplus has no SaveAdd; there each page is a whole TIFF chained on already.
                 if (Type.GetType("Mono.Runtime") == null)
                 {
                     using (EncoderParameters flushParams = new EncoderParameters(1))
                     {
                         flushParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
                         // Flush closes the multi-frame image so GDI+ finishes writing the stream
                         // or file.
                         pri_Bitmap.SaveAdd(flushParams);
                     }
                 }
                 if (pri_iPat == 0)
                 {
                     // Other patterns were already written to the file directly by GDI+.
                     System.IO.File.WriteAllBytes(pri_FullPath + pri_File, pri_tiffStream.ToArray());
                 }
             }
             catch (Exception ex)
             {
                 iRet = -1;
                 pub_ErrMsg = ex.Message;
             }
             return iRet;
         }

        public void Dispose()
        {
            pri_tiffEncoderParameters.Dispose();
            pri_tiffStream.Dispose();
            pri_Bitmap.Dispose();
            // Runs after pri_Bitmap is disposed, which releases the lock on this file.
            File.Delete(pri_FullPath + pri_TmpFile);
            File.Delete(pri_FullPath + "___tmp__.jpg");
        }
    }
}
