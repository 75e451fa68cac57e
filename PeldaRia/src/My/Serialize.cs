/*
 * Saves the program's project, layout arrays and parameter objects as XML through XmlSerializer,
 * and reads them back. Each array type is first wrapped in a small holder class, so a file holds
 * one root element with the array inside it, and the matching reader unwraps the same holder.
 * Every MySerialize and MyDeSerialize overload returns 0 on success and -1 on failure, catching
 * exceptions instead of letting them escape, and most failures are shown through
 * MyClass.ExceptionMessageBox. SetDataSirialize saves a whole project: it reads the arrays held in
 * MyClass and writes one file per array, named from MyClass.MyProject.dataFile. An empty array
 * deletes its file instead of writing it.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;


namespace My
{
    /// <summary>
    /// Only static members live here. The nested holder classes are the root types XmlSerializer
    /// sees, so their class and field names decide the element names in the files on disk.
    /// </summary>
    public class Serialize
    {
        #region "Serialize Declare"
        /// <summary>
        /// Serialize　setData配列用　次元
        /// </summary>
        public class setDataDim
        {
            /// <summary>
            /// XmlSerializer writes this public field as the element that lists the items, so a
            /// saved file has a setDataDim root with a SetData child. If the class or field is
            /// renamed, existing files no longer map onto it.
            /// </summary>
            public setData[] SetData;
        }
        /// <summary>
        /// Serialize　setImage配列用　次元
        /// </summary>
        public class setImageDim
        {
            /// <summary>
            /// This has the same shape as setDataDim: a setImageDim root whose SetImage element
            /// holds the setImage items in array order.
            /// </summary>
            public setImage[] SetImage;
        }
        /// <summary>
        /// Serialize　setLine配列用　次元
        /// </summary>
        public class setLineDim
        {
            /// <summary>
            /// The setLine items go under a SetLine element, and both the line writer and the line
            /// reader depend on that name.
            /// </summary>
            public setLine[] SetLine;
        }
        /// <summary>
        /// Serialize　setGrid配列用　次元
        /// </summary>
        public class setGridDim
        {
            /// <summary>
            /// The grid files use a setGridDim root with a SetGrid element holding the items.
            /// </summary>
            public setGrid[] SetGrid;
        }

        /// <summary>
        /// Serialize　setChart配列用　次元
        /// </summary>
        public class setChartDim
        {
            /// <summary>
            /// The chart files use a setChartDim root with a SetChart element holding the items.
            /// </summary>
            public setChart[] SetChart;
        }

        /// <summary>    
        /// Serialize　setBarcode配列用　次元
        /// </summary>
        public class setBarcodeDim
        {
            /// <summary>
            /// The barcode files use a setBarcodeDim root with a SetBarcode element holding the
            /// items.
            /// </summary>
            public setBarcode[] SetBarcode;
        }

        /// <summary>    
        /// Serialize　setString配列用　次元
        /// </summary>
        public class setStringDim
        {
            /// <summary>
            /// Plain strings are wrapped the same way as the other arrays, with each entry written
            /// as a child element inside SetString.
            /// </summary>
            public string[] SetString;
        }

        /// <summary>
        /// Serialize　setFixLengthFile配列用　次元
        /// </summary>
        public class setFixLengthFileDim
        {
            /// <summary>
            /// This field is named FixLengthFile, without the Set prefix, so the element in those
            /// files follows that name. The writer and the reader both go through this holder, so
            /// they agree with each other.
            /// </summary>
            public setFixLengthFile[] FixLengthFile;
        }
        /// <summary>
        /// Serialize　settingFile配列用　次元
        /// </summary>
        public class settingFileDim
        {
            /// <summary>
            /// Only the settingFile reader uses this holder; no overload in this class writes a
            /// settingFile array.
            /// </summary>
            public settingFile[] SettingFile;
        }
        #endregion


        #region "Serialize"
        /// <summary>
        /// setData配列ファイルに保存 
        /// </summary>
        /// <param name="in_obj">保存するオブジェクト　setData配列</param>
        /// <param name="in_sFileName">ファイルパス</param>
        public static int MySerialize(setData[] in_obj, String in_sFileName)		//セラライズ実行
        {
            int i;
            // A result of 0 covers both a completed write and the case where there was nothing to
            // write. A result of -1 means an exception was caught and shown.
            int iReturn = 0;

            try
            {
                // An empty array returns 0 before any file is opened, so a file already at
                // in_sFileName is left as it was. A null array throws on this Length access and
                // ends in the catch with -1.
                if (in_obj.Length == 0)
                {
                    return 0;
                }

                // The serializer is built for the holder type, so it maps the setData element type
                // through the holder's SetData field.
                XmlSerializer formatter = new XmlSerializer(typeof(setDataDim));

                // StreamWriter(path) creates the file, or truncates an existing one, and writes
                // UTF-8. The serializer names that encoding in the XML declaration it writes.
                StreamWriter sw = new StreamWriter(in_sFileName);

                setDataDim dim = new setDataDim();

                // The holder gets a new array of the same length. Its slots point at the caller's
                // setData objects, which are not copied, and the caller's own array is not stored
                // in the holder.
                dim.SetData = new setData[in_obj.Length];
                for (i = 0; i < in_obj.Length; i++)
                {
                    dim.SetData[i] = in_obj[i];
                }

                // The whole holder is written as one document, with the items in the same order as
                // in_obj.
                formatter.Serialize(sw, dim);
                // Closing flushes the buffered text to disk; before this call the file may still
                // be incomplete.
                sw.Close();
            }
            catch (System.Exception e)
            {
                // The context string names the overload, so the message box shows which save
                // failed.
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize setData", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }
        /// <summary>
        /// setImage配列ファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(setImage[] in_obj, String in_sFileName)		//セラライズ実行
        {
            int i;
            int iReturn = 0;
            try
            {
                // This uses the same empty-array shortcut as the setData overload: nothing is
                // written, an older file stays, and 0 is returned.
                if (in_obj.Length == 0)
                {
                    return 0;
                }

                XmlSerializer formatter = new XmlSerializer(typeof(setImageDim));

                StreamWriter sw = new StreamWriter(in_sFileName);

                // The holder receives references to the caller's setImage objects, in the same
                // order.
                setImageDim dim = new setImageDim();
                dim.SetImage = new setImage[in_obj.Length];
                for (i = 0; i < in_obj.Length; i++)
                {
                    dim.SetImage[i] = in_obj[i];
                }

                formatter.Serialize(sw, dim);
                sw.Close();
            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize setImage", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }
        /// <summary>
        /// setLine配列ファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(setLine[] in_obj, String in_sFileName)		//セラライズ実行
        {
            int i;
            int iReturn = 0;
            try
            {
                // An empty setLine array returns 0 without touching the file. A null array throws
                // here and gives -1.
                if (in_obj.Length == 0)
                {
                    return 0;
                }
                XmlSerializer formatter = new XmlSerializer(typeof(setLineDim));

                StreamWriter sw = new StreamWriter(in_sFileName);

                setLineDim dim = new setLineDim();
                // The copy loop fills a new array of equal length, so the serialized order matches
                // in_obj.
                dim.SetLine = new setLine[in_obj.Length];
                for (i = 0; i < in_obj.Length; i++)
                {
                    dim.SetLine[i] = in_obj[i];
                }
                formatter.Serialize(sw, dim);
                sw.Close();
            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize setLine", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }
        /// <summary>
        /// setGrid配列ファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(setGrid[] in_obj, String in_sFileName)		//セラライズ実行
        {
            int i;
            int iReturn = 0;
            try
            {
                // The grid save follows the same pattern: skip when empty, otherwise wrap, write
                // and close.
                if (in_obj.Length == 0)
                {
                    return 0;
                }
                XmlSerializer formatter = new XmlSerializer(typeof(setGridDim));

                StreamWriter sw = new StreamWriter(in_sFileName);

                setGridDim dim = new setGridDim();
                dim.SetGrid = new setGrid[in_obj.Length];
                for (i = 0; i < in_obj.Length; i++)
                {
                    dim.SetGrid[i] = in_obj[i];
                }
                formatter.Serialize(sw, dim);
                sw.Close();
            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize setGrid", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }
        /// <summary>
        /// setChart配列ファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(setChart[] in_obj, String in_sFileName)		//セラライズ実行
        {
            int i;
            int iReturn = 0;
            try
            {
                // The chart save follows the same pattern. The caught exception's message goes to
                // the box and the method returns -1.
                if (in_obj.Length == 0)
                {
                    return 0;
                }
                XmlSerializer formatter = new XmlSerializer(typeof(setChartDim));

                StreamWriter sw = new StreamWriter(in_sFileName);

                setChartDim dim = new setChartDim();
                dim.SetChart = new setChart[in_obj.Length];
                for (i = 0; i < in_obj.Length; i++)
                {
                    dim.SetChart[i] = in_obj[i];
                }
                formatter.Serialize(sw, dim);
                sw.Close();
            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize setGrid", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }
        /// <summary>
        /// setBarcode配列ファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(setBarcode[] in_obj, String in_sFileName)		//セラライズ実行
        {
            int i;
            int iReturn = 0;
            try
            {
                // The barcode save follows the same pattern; an empty array leaves any barcode
                // file already on disk as it was.
                if (in_obj.Length == 0)
                {
                    return 0;
                }
                XmlSerializer formatter = new XmlSerializer(typeof(setBarcodeDim));

                StreamWriter sw = new StreamWriter(in_sFileName);

                setBarcodeDim dim = new setBarcodeDim();
                dim.SetBarcode = new setBarcode[in_obj.Length];
                for (i = 0; i < in_obj.Length; i++)
                {
                    dim.SetBarcode[i] = in_obj[i];
                }
                formatter.Serialize(sw, dim);
                sw.Close();
            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize setBarcode", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }
        
        /// <summary>
        /// setString配列ファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(string[] in_obj, String in_sFileName)		//セラライズ実行
        {
            int i;
            int iReturn = 0;
            try
            {
                // Unlike the typed-array overloads there is no empty check, so an empty string
                // array still produces a file with an empty SetString element. A null array throws
                // at its Length, which the catch turns into -1.
                XmlSerializer formatter = new XmlSerializer(typeof(setStringDim));

                StreamWriter sw = new StreamWriter(in_sFileName);

                setStringDim dim = new setStringDim();
                // Each string reference is placed in the holder's array in order, and null entries
                // are carried over as they are.
                dim.SetString = new string[in_obj.Length];
                for (i = 0; i < in_obj.Length; i++)
                {
                    dim.SetString[i] = in_obj[i];
                }
                formatter.Serialize(sw, dim);
                sw.Close();
            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize string", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }

        /// <summary>
        /// dbCondition をテキストファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(dbCondition in_obj, String in_sFileName)		//セラライズ実行
        {
            int iReturn = 0;
            try
            {
                // Single objects are written directly with their own type as the root element; no
                // holder class is involved.
                XmlSerializer formatter = new XmlSerializer(typeof(dbCondition));

                StreamWriter sw = new StreamWriter(in_sFileName);

                // The serializer walks dbCondition's public fields and properties and writes them
                // as child elements of the root.
                formatter.Serialize(sw, in_obj);
                sw.Close();

            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize dbCondition", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }

        /// <summary>
        /// adjustPram をテキストファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(adjustParam in_obj, String in_sFileName)		//セラライズ実行
        {
            int iReturn = 0;
            try
            {
                // adjustParam is written the same way as dbCondition, as a root element of its own
                // type.
                XmlSerializer formatter = new XmlSerializer(typeof(adjustParam));

                StreamWriter sw = new StreamWriter(in_sFileName);

                formatter.Serialize(sw, in_obj);
                sw.Close();

            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize adjustParam", "", System.Windows.Forms.MessageBoxIcon.Error);
                
                iReturn = -1;
            }
            return iReturn;
        }

        /// <summary>
        /// myProject　をテキストファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(myProject in_obj, String in_sFileName)		//セラライズ実行
        {
            int iReturn = 0;
            try
            {
                // The project object is written as a single root element. SetDataSirialize calls
                // this overload first, with MyClass.projectFile as the path.
                XmlSerializer formatter = new XmlSerializer(typeof(myProject));
                StreamWriter sw = new StreamWriter(in_sFileName);
                formatter.Serialize(sw, in_obj);
                sw.Close();
            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize myProject", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }
        /// <summary>
        /// setFixLengthFile配列ファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(setFixLengthFile[] in_obj, String in_sFileName)		//セラライズ実行
        {
            int i;
            int iReturn = 0;
            try
            {
                if (in_obj.Length == 0)
                {
                    return 0;
                }
                // An empty array returns 0 without writing. Otherwise the items are wrapped in
                // setFixLengthFileDim and land under the FixLengthFile element.
                XmlSerializer formatter = new XmlSerializer(typeof(setFixLengthFileDim));

                StreamWriter sw = new StreamWriter(in_sFileName);

                setFixLengthFileDim dim = new setFixLengthFileDim();
                dim.FixLengthFile = new setFixLengthFile[in_obj.Length];
                for (i = 0; i < in_obj.Length; i++)
                {
                    dim.FixLengthFile[i] = in_obj[i];
                }
                formatter.Serialize(sw, dim);
                sw.Close();
            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize setFixLengthFile", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }
        /// <summary>
        /// XMLReadFile  をテキストファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(XMLReadFile in_obj, String in_sFileName)
        {
            int i;
            int iReturn = 0;
            try
            {

                XmlSerializer formatter = new XmlSerializer(typeof(XMLReadFile));

                StreamWriter sw = new StreamWriter(in_sFileName);
                // A new XMLReadFile is filled with a copy of the Rec array and the same Header
                // reference, and that new object is what gets written. Only Rec and Header are
                // carried over into it.
                XMLReadFile temp = new XMLReadFile();
                // A null Rec on in_obj throws at this Length access, and the catch then returns
                // -1.
                temp.Rec = new XMLReadRecord[in_obj.Rec.Length];
                temp.Header = in_obj.Header;
                for (i = 0; i < in_obj.Rec.Length; i++)
                {
                    temp.Rec[i] = in_obj.Rec[i];
                }
                formatter.Serialize(sw, temp);
                sw.Close();

            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize XMLReadFile", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }

            return iReturn;
        }

        /// <summary>
        /// DatabaseData オブジェクトをファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(DatabaseData in_obj, String in_sFileName)
        {
            int iReturn = 0;
            try
            {
                // DatabaseData is written directly as the root element, like the other
                // single-object overloads.
                XmlSerializer formatter = new XmlSerializer(typeof(DatabaseData));

                StreamWriter sw = new StreamWriter(in_sFileName);

                formatter.Serialize(sw, in_obj);
                sw.Close();

            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize DatabaseData", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }

        /// <summary>
        /// PeldaRiaParameter オブジェクトをファイルに保存
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MySerialize(PeldaRiaParameter in_obj, String in_sFileName)
        {
            int iReturn = 0;
            try
            {
                // PeldaRiaParameter is written directly as the root element in the same way.
                XmlSerializer formatter = new XmlSerializer(typeof(PeldaRiaParameter));

                StreamWriter sw = new StreamWriter(in_sFileName);

                formatter.Serialize(sw, in_obj);
                sw.Close();

            }
            catch (System.Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MySerialize PeldaRiaParameter", "", System.Windows.Forms.MessageBoxIcon.Error);
                iReturn = -1;
            }
            return iReturn;
        }
        #endregion

        #region "De Serialize"

        /// <summary>
        /// Setdata配列テキストファイルから読込
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        /// <returns></returns>
        public static int MyDeSerialize(out setData[] in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {
            int i;
            // The out parameter is assigned on every path: with the loaded items, or with null
            // when any step fails.
            int iReturn = 0;
            try
            {

                // FileMode.Open with read access throws FileNotFoundException when the file is
                // missing. That exception comes before the inner try, so it lands in the outer
                // catch, whose caption ends in -1.
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(setDataDim));

                    //ソースの日本語のコードが含まれていると、Load時にエラーになる
                    // 対策として、以下の１文を挿入する
                    XmlDocument xmldoc = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities named in
                    // the file.
                    xmldoc.XmlResolver = null;
                    // Whitespace-only text nodes are kept, so values made only of spaces reach the
                    // serializer as they were stored and are not dropped by the DOM load.
                    xmldoc.PreserveWhitespace = true;
                    // The whole document is parsed into memory at this point, so malformed XML
                    // fails here, inside the inner try.
                    xmldoc.Load(fs);
                    // The serializer reads from the loaded DOM through this node reader, starting
                    // at the root element, instead of from the raw stream.
                    XmlNodeReader xmldocreader = new XmlNodeReader(xmldoc.DocumentElement);
                    
                    setDataDim obj = (setDataDim)formatter.Deserialize(xmldocreader);

                    // If the file has the setDataDim root but no SetData element, the field stays
                    // null. The Length access then throws, and the inner catch returns -1 with
                    // in_obj set to null.
                    in_obj = new setData[obj.SetData.Length];
                    for (i = 0; i < obj.SetData.Length; i++)
                    {
                        // The caller receives a new array that holds the deserialized objects.
                        in_obj[i] = obj.SetData[i];
                    }
                }
                catch (System.Exception e)
                {
                    // The inner catch covers parse and mapping errors after the file has opened.
                    // The -0 suffix in the caption tells these apart from open failures, which use
                    // -1.
                    MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setData-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    in_obj = null;
                    iReturn = -1;
                }
                finally
                {
                    // The finally block closes the stream whether parsing succeeded or not, so the
                    // file is not left open after this call.
                    fs.Close();
                }
            }
            catch (System.Exception e)
            {
                // The outer catch must assign in_obj too, because C# requires an out parameter to
                // be set on every path that returns.
                in_obj = null;
                iReturn = -1;
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setData-1", "", System.Windows.Forms.MessageBoxIcon.Error);

            }
            return iReturn;
        }
        /// <summary>
        /// setImage配列テキストファイルから読込
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        /// <returns></returns>
        public static int MyDeSerialize(out setImage[] in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {
            int i;
            int iReturn = 0;
            try
            {

                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {



                    XmlSerializer formatter = new XmlSerializer(typeof(setImageDim));

                    // This deserializes straight from the stream, without the XmlDocument step
                    // that the setData, setBarcode and DatabaseData readers use.
                    setImageDim obj = (setImageDim)formatter.Deserialize(fs);

                    // A file without a SetImage element leaves the field null, so this line throws
                    // and the result is -1 with in_obj null.
                    in_obj = new setImage[obj.SetImage.Length];
                    for (i = 0; i < obj.SetImage.Length; i++)
                    {
                        in_obj[i] = obj.SetImage[i];
                    }
                }
                catch (System.Exception e)
                {
                    MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setImage-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    in_obj = null;
                    iReturn = -1;
                }
                finally
                {
                    fs.Close();
                }
            }
            catch (System.Exception e)
            {
                in_obj = null;
                iReturn = -1;
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setImage-1", "", System.Windows.Forms.MessageBoxIcon.Error);

            }
            return iReturn;
        }
        /// <summary>
        /// setLine配列オブジェクトをテキストファイルから読込
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        /// <returns></returns>
        public static int MyDeSerialize(out setLine[] in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {
            int i;
            int iReturn = 0;
            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(setLineDim));
                    // The stream is read directly, and the root must be setLineDim or Deserialize
                    // throws into the inner catch.
                    setLineDim obj = (setLineDim)formatter.Deserialize(fs);

                    // The loaded items are copied slot by slot into a new array of the same
                    // length.
                    in_obj = new setLine[obj.SetLine.Length];
                    for (i = 0; i < obj.SetLine.Length; i++)
                    {
                        in_obj[i] = obj.SetLine[i];
                    }
                }
                catch (System.Exception e)
                {
                    MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setLine-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    in_obj = null;
                    iReturn = -1;
                }
                finally
                {
                    fs.Close();
                }

            }
            catch (System.Exception e)
            {
                in_obj = null;
                iReturn = -1;
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setLine-1", "", System.Windows.Forms.MessageBoxIcon.Error);

            }
            return iReturn;
        }

        /// <summary>
        /// setGrid配列オブジェクトをテキストファイルから読込
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        /// <returns></returns>
        public static int MyDeSerialize(out setGrid[] in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {
            int i;
            int iReturn = 0;
            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(setGridDim));
                    // The grid file is read directly from the stream and unwrapped from
                    // setGridDim.
                    setGridDim obj = (setGridDim)formatter.Deserialize(fs);

                    in_obj = new setGrid[obj.SetGrid.Length];
                    for (i = 0; i < obj.SetGrid.Length; i++)
                    {
                        in_obj[i] = obj.SetGrid[i];
                    }
                }
                catch (System.Exception e)
                {
                    MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setGrid-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    in_obj = null;
                    iReturn = -1;
                }
                finally
                {
                    fs.Close();
                }

            }
            catch (System.Exception e)
            {
                in_obj = null;
                iReturn = -1;
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setGrid-1", "", System.Windows.Forms.MessageBoxIcon.Error);

            }
            return iReturn;
        }

        /// <summary>
        /// setChart配列オブジェクトをテキストファイルから読込
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        /// <returns></returns>
        public static int MyDeSerialize(out setChart[] in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {
            int i;
            int iReturn = 0;
            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(setChartDim));
                    // The chart file is read directly from the stream and unwrapped from
                    // setChartDim.
                    setChartDim obj = (setChartDim)formatter.Deserialize(fs);

                    in_obj = new setChart[obj.SetChart.Length];
                    for (i = 0; i < obj.SetChart.Length; i++)
                    {
                        in_obj[i] = obj.SetChart[i];
                    }
                }
                catch (System.Exception e)
                {
                    MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setChart-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    in_obj = null;
                    iReturn = -1;
                }
                finally
                {
                    fs.Close();
                }

            }
            catch (System.Exception e)
            {
                in_obj = null;
                iReturn = -1;
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setChart-1", "", System.Windows.Forms.MessageBoxIcon.Error);

            }
            return iReturn;
        }

        /// <summary>
        /// setBarcode配列オブジェクトをテキストファイルから読込
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        /// <returns></returns>
        public static int MyDeSerialize(out setBarcode[] in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {
            int i;
            int iReturn = 0;
            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(setBarcodeDim));

                    //ソースの日本語のコードが含まれていると、Load時にエラーになる
                    // 対策として、以下の１文を挿入する
                    XmlDocument xmldoc = new XmlDocument();
                    // As in the setData reader, the barcode file goes through an XmlDocument with
                    // no resolver and whitespace kept before it is deserialized.
                    xmldoc.XmlResolver = null;
                    xmldoc.PreserveWhitespace = true;
                    xmldoc.Load(fs);
                    XmlNodeReader xmldocreader = new XmlNodeReader(xmldoc.DocumentElement);

                    // The node reader starts at the document element, so the setBarcodeDim root is
                    // what the serializer matches first.
                    setBarcodeDim obj = (setBarcodeDim)formatter.Deserialize(xmldocreader);

                    // A missing SetBarcode element makes this Length access throw, which is
                    // handled by the inner catch.
                    in_obj = new setBarcode[obj.SetBarcode.Length];
                    for (i = 0; i < obj.SetBarcode.Length; i++)
                    {
                        in_obj[i] = obj.SetBarcode[i];
                    }
                }
                catch (System.Exception e)
                {
                    MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setBarcode-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    in_obj = null;
                    iReturn = -1;
                }
                finally
                {
                    fs.Close();
                }

            }
            catch (System.Exception e)
            {
                in_obj = null;
                iReturn = -1;
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setBarcode-1", "", System.Windows.Forms.MessageBoxIcon.Error);

            }
            return iReturn;
        }
        /// <summary>
        /// string配列をテキストファイルから読込
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MyDeSerialize(out string[] in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {

            int i = 0;
            int iReturn = 0;

            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(setStringDim));

                    // The file must have a setStringDim root, and the strings inside it are read
                    // in their stored order.
                    setStringDim obj = (setStringDim)formatter.Deserialize(fs);

                    in_obj = new string[obj.SetString.Length];
                    for (i = 0; i < obj.SetString.Length; i++)
                    {
                        in_obj[i] = obj.SetString[i];
                    }

                }
                catch (System.Exception e)
                {
                    String a = e.Message;
                    MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize string-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    in_obj = null;
                    iReturn = -1;
                }

                // Close sits after the inner try rather than in a finally. The inner catch handles
                // every exception, so this line is still reached after a parse failure.
                fs.Close();

            }
            catch (System.IO.FileNotFoundException e)
            {
                // A missing file is a quiet failure here: no message box, in_obj set to null, and
                // -1 returned. C# requires this more specific catch to stay above the general one
                // below.
                String a = e.Message;
                in_obj = null;
                iReturn = -1;

            }
            catch (System.Exception e)
            {
                // Any other open failure, such as a bad path or access denial, is shown with the
                // -1 caption.
                String a = e.Message;
                MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize string-1", "", System.Windows.Forms.MessageBoxIcon.Error);
                in_obj = null;
                iReturn = -1;
            }
            return iReturn;
        }

        /// <summary>
        /// テキストファイルから　dbCondition　として返す
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MyDeSerialize(out dbCondition in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {

            int iReturn = 0;

            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(dbCondition));

                    // The root element must be dbCondition; the result is used directly with no
                    // holder to unwrap.
                    in_obj = (dbCondition)formatter.Deserialize(fs);
                }
                catch (System.Exception e)
                {
                    String a = e.Message;
                    MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize dbCondition-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    // On failure the caller gets a default-constructed dbCondition rather than
                    // null, so the result can be used without a null check, and -1 marks that
                    // nothing was loaded.
                    in_obj = new dbCondition();
                    iReturn = -1;
                }

                fs.Close();

            }
            catch (System.IO.FileNotFoundException e)
            {
                // A missing dbCondition file is silent: the caller gets a new default object and
                // -1, with no message box.
                String a = e.Message;
                in_obj = new dbCondition();
                iReturn = -1;
            }
            catch (System.Exception e)
            {
                String a = e.Message;
                MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize dbCondition-1", "", System.Windows.Forms.MessageBoxIcon.Error);
                in_obj = new dbCondition();
                iReturn = -1;
            }
            return iReturn;
        }

        /// <summary>
        /// テキストファイルから　adjustParam　として返す
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MyDeSerialize(out adjustParam in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {

            int iReturn = 0;

            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {

                    XmlSerializer formatter = new XmlSerializer(typeof(adjustParam));

                    // The root element must be adjustParam for the cast to succeed.
                    in_obj = (adjustParam)formatter.Deserialize(fs);
                }
                catch (System.Exception e)
                {
                    String a = e.Message;
                    MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize adjustParam-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    // On a parse failure a new default adjustParam is returned instead of null,
                    // together with -1.
                    in_obj = new adjustParam();
                    iReturn = -1;
                }

                fs.Close();

            }
            catch (System.IO.FileNotFoundException e)
            {
                // A missing adjustParam file also gives a default object and -1 with no message
                // box.
                String a = e.Message;
                in_obj = new adjustParam();
                iReturn = -1;
            }
            catch (System.Exception e)
            {
                String a = e.Message;
                MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize adjustParam-1", "", System.Windows.Forms.MessageBoxIcon.Error);
                in_obj = new adjustParam();
                iReturn = -1;
            }
            return iReturn;
        }

        /// <summary>
        /// テキストファイルから　myProject　として返す
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MyDeSerialize(out myProject in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {

            int iReturn = 0;

            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(myProject));

                    // The project file is read directly into a myProject instance.
                    in_obj = (myProject)formatter.Deserialize(fs);
                }

                catch (System.Exception e)
                {
                    String a = e.Message;
                    MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize myProject-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    // If parsing fails, the caller receives a new default myProject and -1.
                    in_obj = new myProject();
                    iReturn = -1;
                }
                fs.Close();
            }
            catch (System.Exception e)
            {
                String a = e.Message;
                // There is no separate FileNotFoundException case here, so a missing project file
                // is shown through the message box like any other open error.
                MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize myProject-1", "", System.Windows.Forms.MessageBoxIcon.Error);
                in_obj = new myProject();
                iReturn = -1;
            }

            return iReturn;
        }
        /// <summary>
        /// setFixLengthFile配列オブジェクトをテキストファイルから読込
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        /// <returns></returns>
        public static int MyDeSerialize(out setFixLengthFile[] in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {
            int i;
            int iReturn = 0;
            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(setFixLengthFileDim));
                    // The reader expects a setFixLengthFileDim root with items under
                    // FixLengthFile, which is the layout the matching MySerialize overload writes.
                    setFixLengthFileDim obj = (setFixLengthFileDim)formatter.Deserialize(fs);

                    // A file without a FixLengthFile element leaves the field null, so this throws
                    // and in_obj becomes null with -1.
                    in_obj = new setFixLengthFile[obj.FixLengthFile.Length];
                    for (i = 0; i < obj.FixLengthFile.Length; i++)
                    {
                        in_obj[i] = obj.FixLengthFile[i];
                    }
                }
                catch (System.Exception e)
                {
                    in_obj = null;
                    iReturn = -1;
                    MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setFixLengthFile-0", "", System.Windows.Forms.MessageBoxIcon.Error);

                }
                finally
                {
                    fs.Close();
                }

            }
            catch (System.Exception e)
            {
                in_obj = null;
                iReturn = -1;
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize setFixLengthFile-1", "", System.Windows.Forms.MessageBoxIcon.Error);

            }
            return iReturn;
        }
        /// <summary>
        /// XMLReadFile  をテキストファイルから　オブジェクトに返す
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MyDeSerialize(XMLReadFile in_obj, String in_sFileName)
        {
            int i;
            int iReturn = 0;
            try
            {

                // This is not an out overload: the caller supplies an existing XMLReadFile, and
                // this method replaces that object's Rec array and Header with the loaded ones. A
                // null argument makes the Rec assignment below throw, and the result is -1.
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(XMLReadFile));
                    // The file is read into a temporary object first, so the caller's object
                    // changes only after parsing has succeeded.
                    XMLReadFile temp = (XMLReadFile)formatter.Deserialize(fs);
                    // Rec is rebuilt at the loaded length, so the caller's earlier records are
                    // replaced rather than merged. A file with no Rec element makes temp.Rec null,
                    // and this line throws.
                    in_obj.Rec = new XMLReadRecord[temp.Rec.Length];
                    // Header is assigned by reference from the loaded object.
                    in_obj.Header = temp.Header;
                    for (i = 0; i < temp.Rec.Length; i++)
                    {
                        in_obj.Rec[i] = temp.Rec[i];
                    }
                }
                catch (System.Exception e)
                {
                    in_obj = null;
                    iReturn = -1;
                    MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize XMLReadFile-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                }
                finally
                {
                    fs.Close();
                }
            }
            catch (System.Exception e)
            {
                in_obj = null;
                iReturn = -1;
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize XMLReadFile-1", "", System.Windows.Forms.MessageBoxIcon.Error);
            }
            return iReturn;
        }
        /// <summary>
        /// settingFile　配列オブジェクトをテキストファイルから読込
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        /// <returns></returns>
        public static int MyDeSerialize(out settingFile[] in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {
            int i;
            int iReturn = 0;
            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(settingFileDim));
                    // settingFile arrays are only read in this class. The file must have a
                    // settingFileDim root with items under SettingFile.
                    settingFileDim obj = (settingFileDim)formatter.Deserialize(fs);

                    // If the SettingFile element is missing, this access throws and in_obj comes
                    // back null with -1.
                    in_obj = new settingFile[obj.SettingFile.Length];
                    for (i = 0; i < obj.SettingFile.Length; i++)
                    {
                        in_obj[i] = obj.SettingFile[i];
                    }
                }
                catch (System.Exception e)
                {
                    string temp = e.Message;
                    MyClass.ExceptionMessageBox(0, temp, "MyClass.MyDeSerialize settingFile-0", "", System.Windows.Forms.MessageBoxIcon.Error);

                    in_obj = null;
                    iReturn = -1;
                }
                finally
                {
                    fs.Close();
                }

            }
            catch (System.Exception e)
            {
                in_obj = null;
                iReturn = -1;
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize settingFile-1", "", System.Windows.Forms.MessageBoxIcon.Error);

            }
            return iReturn;
        }

        /// <summary>
        /// テキストファイルから　DatabaseData　として返す
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MyDeSerialize(out DatabaseData in_obj, String in_sFileName)	//デシリアライズする ファイル名も
        {

            int iReturn = 0;

            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(DatabaseData));

                    //ソースの日本語のコードが含まれていると、Load時にエラーになる
                    // 対策として、以下の１文を挿入する
                    XmlDocument xmldoc = new XmlDocument();
                    // DatabaseData files go through the same DOM loading as the setData reader: no
                    // resolver, whitespace kept, then a node reader over the root.
                    xmldoc.XmlResolver = null;
                    xmldoc.PreserveWhitespace = true;
                    xmldoc.Load(fs);
                    XmlNodeReader xmldocreader = new XmlNodeReader(xmldoc.DocumentElement);


                    // The serializer reads from the node reader and the result is assigned
                    // straight to the out parameter.
                    in_obj = (DatabaseData)formatter.Deserialize(xmldocreader);
                }
                catch (System.Exception e)
                {
                    String a = e.Message;
                    MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize DatabaseData-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    // On a parse failure a new default DatabaseData and -1 are returned.
                    in_obj = new DatabaseData();
                    iReturn = -1;
                }
                fs.Close();
            }
            catch (System.Exception e)
            {
                String a = e.Message;
                // The box for open failures, including a missing file, is shown only when
                // MyClass.MyProject.ExcelFile equals "@". Otherwise the failure is silent, and
                // only -1 and a default DatabaseData come back.
                if (MyClass.MyProject.ExcelFile == "@")
                {
                    MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize DatabaseData-1", "", System.Windows.Forms.MessageBoxIcon.Error);
                }
                in_obj = new DatabaseData();
                iReturn = -1;
            }

            return iReturn;
        }

        /// <summary>
        /// テキストファイルから　PeldaRiaParameter　として返す
        /// </summary>
        /// <param name="in_obj"></param>
        /// <param name="in_sFileName"></param>
        public static int MyDeSerialize(out PeldaRiaParameter in_obj, String in_sFileName)
        {

            int iReturn = 0;

            try
            {
                FileStream fs = new FileStream(in_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(PeldaRiaParameter));

                    // The root element must be PeldaRiaParameter for the cast to succeed.
                    in_obj = (PeldaRiaParameter)formatter.Deserialize(fs);
                }
                catch (System.Exception e)
                {
                    String a = e.Message;
                    MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize PeldaRiaParameter-0", "", System.Windows.Forms.MessageBoxIcon.Error);
                    in_obj = new PeldaRiaParameter();
                    iReturn = -1;
                }

                fs.Close();
            }
            catch (System.Exception e)
            {
                String a = e.Message;
                MyClass.ExceptionMessageBox(0, a, "MyClass.MyDeSerialize PeldaRiaParameter-1", "", System.Windows.Forms.MessageBoxIcon.Error);
                // Every failure, including a missing file, is shown, and the caller gets a new
                // default PeldaRiaParameter with -1.
                in_obj = new PeldaRiaParameter();
                iReturn = -1;
            }

            return iReturn;
        }

        #endregion

        #region "変数初期化"

        /// <summary>
        /// プロジェクトファイルをセーブする
        /// </summary>
        public static int SetDataSirialize()			//プロジェクト保存
        {
            try
            {
                // The project object is saved first, to MyClass.projectFile. Its return code, like
                // those of the saves below, is not checked; each MySerialize shows its own error
                // box, so the sequence goes on after a failed save.
                MySerialize(MyClass.MyProject, MyClass.projectFile);
                // Each array follows one rule. A non-empty array is written to MyProject.dataFile
                // plus a fixed suffix. An empty array has that file deleted, so a later load
                // cannot pick up items that no longer exist. For example, with dataFile "Proj\"
                // this writes "Proj\LabelKojin.xml".
                if (MyClass.objSetDataKojin.Length > 0)
                {
                    // objSetDataKojin and objSetDataKotei share the setData type, so only the file
                    // name keeps them apart. Each file has to be loaded back into the matching
                    // array.
                    MySerialize(MyClass.objSetDataKojin, MyClass.MyProject.dataFile + "LabelKojin.xml");
                }
                else
                {
                    // File.Delete does nothing when the file is already absent, so saving an empty
                    // array again does not fail here.
                    System.IO.File.Delete(MyClass.MyProject.dataFile + "LabelKojin.xml");
                }
                if (MyClass.objSetDataKotei.Length > 0)
                {
                    MySerialize(MyClass.objSetDataKotei, MyClass.MyProject.dataFile + "LabelKotei.xml");
                }
                else
                {
                    System.IO.File.Delete(MyClass.MyProject.dataFile + "LabelKotei.xml");
                }
                if (MyClass.objSetImage.Length > 0)
                {
                    // objSetImage and objSetImageKojin are both setImage arrays and are told apart
                    // only by the Image.xml and ImageKojin.xml names.
                    MySerialize(MyClass.objSetImage, MyClass.MyProject.dataFile + "Image.xml");
                }
                else
                {
                    System.IO.File.Delete(MyClass.MyProject.dataFile + "Image.xml");
                }
                if (MyClass.objSetImageKojin.Length > 0)
                {
                    MySerialize(MyClass.objSetImageKojin, MyClass.MyProject.dataFile + "ImageKojin.xml");
                }
                else
                {
                    System.IO.File.Delete(MyClass.MyProject.dataFile + "ImageKojin.xml");
                }
                if (MyClass.objSetLine.Length > 0)
                {
                    // Lines, grids and charts each have a single array and a single file.
                    MySerialize(MyClass.objSetLine, MyClass.MyProject.dataFile + "Line.xml");
                }
                else
                {
                    System.IO.File.Delete(MyClass.MyProject.dataFile + "Line.xml");
                }
                if (MyClass.objSetGrid.Length > 0)
                {
                    MySerialize(MyClass.objSetGrid, MyClass.MyProject.dataFile + "Grid.xml");
                }
                else
                {
                    System.IO.File.Delete(MyClass.MyProject.dataFile + "Grid.xml");
                }
                if (MyClass.objSetChart.Length > 0)
                {
                    MySerialize(MyClass.objSetChart, MyClass.MyProject.dataFile + "Chart.xml");
                }
                else
                {
                    System.IO.File.Delete(MyClass.MyProject.dataFile + "Chart.xml");
                }
                if (MyClass.objSetBarcode.Length > 0)
                {
                    // objSetBarcode and objSetBarcodeKojin likewise share the setBarcode type and
                    // go to separate files.
                    MySerialize(MyClass.objSetBarcode, MyClass.MyProject.dataFile + "Barcode.xml");
                }
                else
                {
                    System.IO.File.Delete(MyClass.MyProject.dataFile + "Barcode.xml");
                }
                if (MyClass.objSetBarcodeKojin.Length > 0)
                {
                    MySerialize(MyClass.objSetBarcodeKojin, MyClass.MyProject.dataFile + "BarcodeKojin.xml");
                }
                else
                {
                    System.IO.File.Delete(MyClass.MyProject.dataFile + "BarcodeKojin.xml");
                }
                if (MyClass.FixLengthFile.Length > 0)
                {
                    // The fixed-length definitions are written under the FixLengthFile element
                    // through setFixLengthFileDim.
                    MySerialize(MyClass.FixLengthFile, MyClass.MyProject.dataFile + "FixLengthFile.xml");
                }
                else
                {
                    System.IO.File.Delete(MyClass.MyProject.dataFile + "FixLengthFile.xml");
                }
            }
            catch (System.Exception e)
            {
                // This catch is reached only for exceptions thrown directly in this method, such
                // as a null array or a failed File.Delete. Any saves after that point are skipped.
                MyClass.ExceptionMessageBox(0, e.Message, "MyClass.MyDeSerialize SetDataSirialize", "", System.Windows.Forms.MessageBoxIcon.Error);
            }
            // The method returns 0 whether or not any individual save failed.
            return 0;
        }

        /// <summary>
        /// ファイル配置の変数配列初期化
        /// </summary>
        public static void MySettingFileDeSerialize()
        {
            // The out call on the next line assigns MyClass.sFile again on every path.
            MyClass.sFile = new settingFile[50];
            // The file name is joined to InstallFolder with no separator added; with InstallFolder
            // "App\" the path becomes "App\Bin\SetFile.xml". Afterwards MyClass.sFile holds the
            // loaded entries, or null if the file could not be opened or read.
            MyDeSerialize(out MyClass.sFile, MyClass.InstallFolder + @"Bin\SetFile.xml");
        }
        #endregion

    }
}
