using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// スキーマチェックのエラーの一覧（メイン画面の下のペイン）
    /// </summary>
    public class UCSchemaError : UserControl
    {
        public MessageManager MessageMan { get; set; }
        public SchemaIkkatsuCheck IkkatsuCheck { get; set; }

        public event TyohyoOpenEventHandler TyohyoOpen;
        public event SetCellValueEventHandler SetCellValue;
        public event EventHandler SchemaErrorDockClose;

        public void SetTabPageSetting(ErrorTabPage[] pages_)
        {
        }

        public void SetErrorList(SchemaErrorClass[] errorList_)
        {
        }

        public void GridSettingLoad()
        {
        }

        public void GridSettingSave()
        {
        }

        public void SetTooltipEnable(bool enable_)
        {
        }
    }
}
