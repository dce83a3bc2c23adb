/*
 * Kinds of print record. DrawClass uses them to decide how a record is filled and whether the zero
 * rule and conditions apply.
 */
namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷レコードのデータ種類
    /// </summary>
    public enum DataKind
    {
        /// <summary>帳票の項目（明細以外）</summary>
        帳票項目,
        /// <summary>帳票の明細の項目</summary>
        帳票部品,
        /// <summary>見出しなどの確認用データ（法人名など）</summary>
        CHECK,
        /// <summary>表示用に置き換えるデータ（申告区分など）</summary>
        DATADISP,
        /// <summary>印刷用に編集するデータ</summary>
        PRINTDATA,
        /// <summary>印刷の情報（頁番号など）</summary>
        PRINTINFO,
        H30_帳票固有_個別,
        合計,
        固定位置データ,
    }
}
