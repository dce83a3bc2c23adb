/*
 * Holds one printable form: an ID, a DataManager, and an ordered list of layouts that subclasses
 * fill and a printer reads in order. DocumentName is computed on each access from the DataManager
 * and ID, and the SetSelectedItems overloads do nothing here so that per-row forms can override
 * them.
 */
using System.Collections.Generic;
using System.Data;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷する一つの帳票。サブクラスがコンストラクタ（または SetSelectedItems）でレイアウト（DrawClass）を加えます。
    /// </summary>
    public class PrintClass
    {
        /// <summary>
        /// 業種区分の項目（1 のとき別表一の付表は業種別の様式）
        /// </summary>
        public const string K01000業種区分 = "K01000_T_1_1_19";

        /// <summary>
        /// 申告区分の項目（1 のとき別表三（一）は H03012 の様式）
        /// </summary>
        public const string K01000修正申告区分 = "K01000_T_1_1_2";

        protected List<DrawClass> drawClasses = new List<DrawClass>();

        public PrintClass(string id_, DataManager dm_)
        {
            ID = id_;
            DataManager = dm_;
        }

        /// <summary>
        /// The data set argument is not stored, so DataManager stays null for forms built this way.
        /// </summary>
        public PrintClass(string id_, DataSet ds_)
        {
            ID = id_;
        }

        public string ID { get; set; }
        public DataManager DataManager { get; private set; }

        /// <summary>
        /// 印刷するレイアウト（順に印刷します）
        /// </summary>
        public List<DrawClass> DrawClasses
        {
            // Returns the same list instance that subclasses add to, so callers see later
            // additions and can change it.
            get { return drawClasses; }
        }

        /// <summary>
        /// 帳票名（帳票メニューの名前、無ければ ID）
        /// </summary>
        public string DocumentName
        {
            get { return PrintUtility.Title(DataManager, ID); }
        }

        /// <summary>
        /// 印刷する行を選びます（1 から、-1 は指定なし）。行ごとに印刷する帳票がオーバーライドします。
        /// </summary>
        public virtual void SetSelectedItems(int item_)
        {
        }

        /// <summary>
        /// 印刷する行を選びます（行ごとに true/false）。行ごとに印刷する帳票がオーバーライドします。
        /// </summary>
        public virtual void SetSelectedItems(bool[] items_)
        {
        }
    }
}
