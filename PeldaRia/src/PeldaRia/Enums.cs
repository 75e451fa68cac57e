namespace PeldaRia
{
    /// <summary>
    /// DataBaseの列挙子
    /// </summary>
    public enum DataBase
    {
        /// <summary>
        /// Values count up from 0. END is the number of real entries and is not a database.
        /// </summary>
        None,                   //0:なし
        Access,                 //1:アクセス
        DB2,                    //2:DB2
        Oracle,                 //3:ORACLE
        PostgreSQL,             //4:PostgreSQL
        SQLServer,              //5:Microsoft SQLServer 
        ODBCDataSource,         //6:ODBC Data Source
        END                     //7
    }
        /// <summary>
    /// 汎用コード
    /// </summary>
    public enum UserEncodes
    {
        /// <summary>
        /// The values are Windows code page numbers, so they can be cast to int and passed to
        /// Encoding.GetEncoding.
        /// </summary>
        SJIS = 932,
        UTF_16LE = 1200,
        UTF_16BE = 1201,
        Windows_1252 = 1252,
        UTF_7 = 65000,
        UTF_8 = 65001,
        ASCII = 20127,
        GB18030 = 54936,
    }
}
