/*
 * Bundles one flag per row-edit action, telling the caller whether the cursor is in a detail row
 * and which of insert, delete, copy, paste and moving up or down are allowed.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 行編集（挿入・削除・複写・貼付け・上下移動）ができるか
    /// </summary>
    public class RowEditState
    {
        /// <summary>明細の行にいるか</summary>
        public bool IsLength { get; set; }
        /// <summary>明細の列を移れるか</summary>
        public bool IsSide { get; set; }
        public bool IsInsert { get; set; }
        public bool IsCopy { get; set; }
        public bool IsPaste { get; set; }
        /// <summary>上へ移動できるか</summary>
        public bool IsTop { get; set; }
        /// <summary>下へ移動できるか</summary>
        public bool IsBottom { get; set; }
        public bool IsDelete { get; set; }
    }
}
