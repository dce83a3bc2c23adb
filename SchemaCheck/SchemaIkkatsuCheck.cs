using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinTree;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// 全帳票の一括チェック
    /// </summary>
    public class SchemaIkkatsuCheck
    {
        public SchemaIkkatsuCheck(SchemaCheckClass schema_, DataManager dataManager_, UltraTree tree_)
        {
        }

        public event TyohyoKobetuCheckEventHandler TyohyoKobetuCheck;
        public event GetFormEventHandler GetForm;
        public event RowKobetuCheckEventHandler RowKobetuCheck;
        public event ChangeDetailItemEventHandler ChangeDetailItem;
        public event GetSeqRowsEventHandler GetSeqRows;
        public event GetDatasEventHandler GetDatas;
        public event AfterExecuteEventHandler AfterExecute;
    }
}
