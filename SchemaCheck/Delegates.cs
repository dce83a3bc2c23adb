using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>帳票ごとのチェックの要否（真のとき定型のチェックをします）</summary>
    public delegate bool TyohyoKobetuCheckEventHandler(string ID_, string kubun_, ref STargets target_);

    /// <summary>帳票の入力画面</summary>
    public delegate FormMDIBase GetFormEventHandler(string ID_);

    /// <summary>明細の行ごとのチェックの要否</summary>
    public delegate bool RowKobetuCheckEventHandler(string ID_, DataRow row_, string fields_, ref STargets target_, bool isIkkatu_);

    /// <summary>チェックの詳細の変更</summary>
    public delegate void ChangeDetailItemEventHandler(ref Detail detail_, DataRow row_);

    /// <summary>帳票のチェックする明細の行（テーブルごと）</summary>
    public delegate Dictionary<string, DataRow[]> GetSeqRowsEventHandler(string ID_);

    /// <summary>行のチェックで参照する行（テーブルごと）</summary>
    public delegate Dictionary<string, DataRow> GetDatasEventHandler(string ID_, DataRow row_);

    /// <summary>チェックの後</summary>
    public delegate void AfterExecuteEventHandler(bool isReCalc_, SchemaErrorClass[] errorList_);

    /// <summary>エラーの帳票を開く</summary>
    public delegate void TyohyoOpenEventHandler(string ID_, string kubun_, string text_, string fieldNo_, int viewidx_);

    /// <summary>エラーの一覧の列の値</summary>
    public delegate string SetCellValueEventHandler(string columnName_, string ID_, DataRow row_);
}
