/*
 * Lists the two database kinds the framework tells apart: SqlServer and OleDb.
 */
namespace ZENRIVAN.General.ComFramework.Databases
{
    /// <summary>
    /// DB種別定義クラスを提供します。
    /// </summary>
    public enum EgDbKind
    {
        SqlServer,
        OleDb
    }
}
