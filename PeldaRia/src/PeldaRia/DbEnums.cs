namespace PeldaRia
{
    /// <summary>
    /// myProject.DbConn の添字
    /// </summary>
    public enum DbConnData
    {
        Conn = 0,   //接続文字列
        Kind = 1,   //DataBase の名前
        Id = 2,
        Pw = 3,
        Src = 4,
        Di = 5      //データベース名
    }
    /// <summary>
    /// 取得するテーブルの種類（ビット）
    /// </summary>
    [System.Flags]
    public enum myDBGetKind
    {
        Table = 1,
        View = 2,
        Synonym = 4
    }
    /// <summary>
    /// MyOleDbOdbc の接続方法
    /// </summary>
    public enum ADOProvider
    {
        OLEDB = 0,
        ODBC = 1
    }
}
