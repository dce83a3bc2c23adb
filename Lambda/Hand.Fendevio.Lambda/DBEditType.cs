/*
 * Names the row edits of a detail table: insert, delete, copy, paste and moving up or down.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 明細の行の編集
    /// </summary>
    public enum DBEditType
    {
        InsertRow,
        DeleteRow,
        CopyRow,
        PasteRow,
        MoveUpRow,
        MoveDownRow,
    }
}
