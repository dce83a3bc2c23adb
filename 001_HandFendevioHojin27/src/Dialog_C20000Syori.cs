/*
 * Offers a rate adjustment on table rows instead of a stored option. The constructor counts the
 * C200001 rows that match the old-rate filter and disables the checkbox when there are none. The
 * overridden WriteOptions then edits those rows directly, and because it does not call the base,
 * OK writes no .SC items.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 第二十号様式（過年度・届出書）の処理選択：市町村民税の税率の一律2.6％控除の調整（HOJIN069 の詳細）。
    /// OK で、C200001 の税率（C28・C29）のうち旧税率のもの（12.1 を超えるもの。FormMain の HOJIN071 と同じ判定）から 2.6 を引きます。
    /// </summary>
    public class Dialog_C20000Syori : DialogOptionBase
    {
        /// <summary>
        /// 旧税率とみなす境（これを超える税率を調整します）
        /// </summary>
        private const decimal OLD_RATE_LIMIT = 12.1M;

        /// <summary>
        /// 一律に控除する率
        /// </summary>
        private const decimal ADJUST_RATE = 2.6M;

        /// <summary>
        /// 旧税率の市町村の行
        /// </summary>
        private const string OLD_RATE_FILTER = "(C28 > 12.1) OR (C29 > 12.1)";

        private readonly System.Windows.Forms.CheckBox _checkAdjust;

        public Dialog_C20000Syori(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_, "処理選択")
        {
            int count = dataManager_.T.Tables["C200001"].Select(OLD_RATE_FILTER).Length;
            this.AddNote("平成26年10月1日以後に開始する事業年度では、市町村民税の税率が2.6％下がります。旧税率（12.1％を超える税率）の市町村：" + count + " 件");
            // A null key keeps the checkbox out of the base class's load and write lists, so only
            // this class reads its state.
            _checkAdjust = this.AddCheck(null, "旧税率から一律2.6％を控除する");
            _checkAdjust.Name = "checkAdjust";
            _checkAdjust.Enabled = (count > 0);
        }

        protected override void WriteOptions()
        {
            if (this.dataManager.IsReadOnly || _checkAdjust.Checked == false)
            {
                return;
            }
            foreach (DataRow row in this.dataManager.T.Tables["C200001"].Select(OLD_RATE_FILTER, "VIEWIDX"))
            {
                row.BeginEdit();
                foreach (string column in new string[] { "C28", "C29" })
                {
                    // Each column is tested again because a row passes the filter when only one of
                    // its rates is old. For example, a row with C28 12.3 and C29 9.7 ends with 9.7
                    // in both columns.
                    if (row[column] != DBNull.Value && (decimal)row[column] > OLD_RATE_LIMIT)
                    {
                        row[column] = (decimal)row[column] - ADJUST_RATE;
                    }
                }
                row.EndEdit();
            }
        }
    }
}
