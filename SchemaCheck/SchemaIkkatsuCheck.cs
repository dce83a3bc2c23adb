/*
 * Checks every form of the chosen check kinds and collects the errors. Execute picks the forms
 * whose TabKey is among the chosen keys. CheckForm skips forms that are hidden in the tree or
 * refused by the host, checks each item rule once, and checks each detail rule once per in-use
 * detail row. Every rule is cloned before the host may change it, so the schema's own rules stay
 * as loaded. Input screens opened for captions are cached per form ID for one Execute and disposed
 * at its end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Infragistics.Win.UltraWinTree;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// 全帳票の一括チェック：スキーマの帳票のうち、帳票のツリーに表示されているものの規則をチェックします。
    /// </summary>
    /// <remarks>
    /// 帳票ごとに TyohyoKobetuCheck で対象かを尋ね、GetSeqRows でその帳票の明細の行を受け取ります。
    /// 規則ごとに ChangeDetailItem で規則の写しを変えてもらい、RowKobetuCheck で行（項目の規則は最初の行）を
    /// チェックするかを尋ねます。明細の行の値は GetDatas の行から読みます。項目に名前が無い規則は、GetForm の
    /// 入力画面のセルの見出しを名前にします。終わると AfterExecute にエラーの一覧を渡します。
    /// </remarks>
    public class SchemaIkkatsuCheck
    {
        /// <summary>
        /// The schema, data and tree are fixed at construction; the tree is read only to find a
        /// form's node and its shown name.
        /// </summary>
        private readonly SchemaCheckClass _schema;
        private readonly DataManager _dataManager;
        private readonly UltraTree _tree;

        public SchemaIkkatsuCheck(SchemaCheckClass schema_, DataManager dataManager_, UltraTree tree_)
        {
            _schema = schema_;
            _dataManager = dataManager_;
            _tree = tree_;
            // LastTabKeys starts empty, so UCSchemaError keeps its re-check button disabled until
            // the first Execute.
            this.LastTabKeys = new List<string>();
        }

        /// <summary>帳票ごとのチェックの要否</summary>
        public event TyohyoKobetuCheckEventHandler TyohyoKobetuCheck;
        /// <summary>帳票の入力画面（項目の見出しを読みます）</summary>
        public event GetFormEventHandler GetForm;
        /// <summary>明細の行ごとのチェックの要否</summary>
        public event RowKobetuCheckEventHandler RowKobetuCheck;
        /// <summary>規則の写しの変更</summary>
        public event ChangeDetailItemEventHandler ChangeDetailItem;
        /// <summary>帳票のチェックする明細の行</summary>
        public event GetSeqRowsEventHandler GetSeqRows;
        /// <summary>行のチェックで値を読む行</summary>
        public event GetDatasEventHandler GetDatas;
        /// <summary>チェックの後</summary>
        public event AfterExecuteEventHandler AfterExecute;


        /// <summary>
        /// 最後にチェックした種類（タブのキー）
        /// </summary>
        public List<string> LastTabKeys { get; private set; }

        /// <summary>
        /// その種類のチェックを選べるか（条件の項目の全てに入力があるか）
        /// </summary>
        public bool IsTabSelectable(string tabKey_)
        {
            // An unknown tab key makes the kind unselectable.
            ErrorTabPage page = _schema.ErrorTabPages.FirstOrDefault(p => p.Key == tabKey_);
            if (page == null)
            {
                return false;
            }
            foreach (string key in page.Conditions)
            {
                // Each condition is either a plain item key read through the DataManager, or a
                // detail key that must be entered in every in-use row of its table; e.g. X_D_1_C5
                // needs column C5 filled in every in-use row of table X1.
                string table = SchemaUtility.TableOf(key);
                if (table == "")
                {
                    if (!SchemaUtility.IsEntered(_dataManager[key].S))
                    {
                        return false;
                    }
                }
                else if (_dataManager.T.Tables.Contains(table))
                {
                    // A detail condition whose table is not in the data set passes, and so does a
                    // table with no in-use rows.
                    string column = SchemaUtility.ColumnOf(key);
                    if (_dataManager.T.Tables[table].Rows.Cast<DataRow>().Any(r => SchemaUtility.IsRowInUse(r) && !SchemaUtility.IsEntered(r[column])))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// その種類（タブのキー）の全帳票をチェックし、エラーを AfterExecute に渡して返します。
        /// </summary>
        public SchemaErrorClass[] Execute(IEnumerable<string> tabKeys_)
        {
            // The keys are stored before checking so that a re-check repeats the same kinds;
            // ToList copies them, so later changes to the caller's sequence don't alter them.
            this.LastTabKeys = tabKeys_.ToList();
            List<SchemaErrorClass> errors = new List<SchemaErrorClass>();
            // Shared by all forms of this run and keyed by form ID; a null entry records that
            // GetForm gave no screen, so it is not asked again.
            Dictionary<string, FormMDIBase> screens = new Dictionary<string, FormMDIBase>();
            try
            {
                foreach (SchemaForm form in _schema.Forms.Where(f => this.LastTabKeys.Contains(f.TabKey)))
                {
                    this.CheckForm(form, errors, screens);
                }
            }
            finally
            {
                // Every cached screen is disposed even when a check throws; null entries are
                // skipped.
                foreach (FormMDIBase screen in screens.Values.Where(s => s != null))
                {
                    screen.Dispose();
                }
            }
            SchemaErrorClass[] result = errors.ToArray();
            // AfterExecute is raised only after the screens are disposed, and only when the checks
            // finished without an exception.
            if (this.AfterExecute != null)
            {
                // リアルタイム演算でないときは、チェックの後に演算して画面を表示し直してもらいます。
                this.AfterExecute(!ConfigManager.GetInstance().Setting.IsRealTimeCalc, result);
            }
            return result;
        }

        private void CheckForm(SchemaForm form_, List<SchemaErrorClass> errors_, Dictionary<string, FormMDIBase> screens_)
        {
            // The node key is ID_Kubun; a form that is missing from the tree or hidden there is
            // not checked, and the node's text becomes the form name in its errors.
            UltraTreeNode node = this.FindNode(form_.ID + "_" + form_.Kubun);
            if (node == null || !node.Visible)
            {
                return;
            }
            // The host may change target by ref; the form is checked only if a handler exists,
            // returns true and leaves the target other than Invisible, so with no handler nothing
            // is checked.
            STargets target = STargets.Ready;
            if (this.TyohyoKobetuCheck == null || !this.TyohyoKobetuCheck(form_.ID, form_.Kubun, ref target) || target == STargets.Invisible)
            {
                return;
            }
            // Without GetSeqRows there are no detail rows: detail rules are never checked and item
            // rules are asked with no row.
            Dictionary<string, DataRow[]> seqRows = this.GetSeqRows != null ? this.GetSeqRows(form_.ID) : new Dictionary<string, DataRow[]>();
            // Rows of all detail tables are merged in dictionary order, and rows with nothing
            // entered except VIEWIDX and A_ columns are dropped.
            List<DataRow> rows = seqRows.Values.SelectMany(r => r).Where(SchemaUtility.IsRowInUse).ToList();
            foreach (Detail rule in form_.Details)
            {
                // An item rule is checked once per form; the first in-use row, or null, is passed
                // only so that RowKobetuCheck can be asked.
                if (!rule.IsMeisai)
                {
                    Detail detail = rule.Clone();
                    if (this.IsTarget(form_, ref detail, rows.FirstOrDefault(), true))
                    {
                        this.CheckValues(form_, node.Text, detail, null, null, errors_, screens_);
                    }
                    continue;
                }
                foreach (DataRow row in rows)
                {
                    // Without GetDatas only the row's own table supplies values; a rule none of
                    // whose fields belongs to a table in datas is skipped for this row, which
                    // keeps rules of other detail tables off it.
                    Dictionary<string, DataRow> datas = this.GetDatas != null ? this.GetDatas(form_.ID, row) : new Dictionary<string, DataRow> { { row.Table.TableName, row } };
                    if (!rule.Fields.Any(f => datas.ContainsKey(SchemaUtility.TableOf(f))))
                    {
                        continue;
                    }
                    // Each row gets a fresh clone, so a change that ChangeDetailItem made for one
                    // row does not carry over to the next.
                    Detail detail = rule.Clone();
                    if (this.IsTarget(form_, ref detail, row, false))
                    {
                        this.CheckValues(form_, node.Text, detail, row, datas, errors_, screens_);
                    }
                }
            }
        }

        /// <summary>
        /// その規則をチェックするか（項目の規則は、明細の行があれば最初の行で尋ねます）
        /// </summary>
        private bool IsTarget(SchemaForm form_, ref Detail detail_, DataRow row_, bool isKoumoku_)
        {
            // For item rules the handler gets a null row even when a first row was passed in.
            if (this.ChangeDetailItem != null)
            {
                this.ChangeDetailItem(ref detail_, isKoumoku_ ? null : row_);
            }
            // The target starts from the rule's Required and the host may change it;
            // RowKobetuCheck is asked only when there is a row, with the rule's field keys joined
            // by ';'.
            STargets target = detail_.Required;
            if (row_ != null && this.RowKobetuCheck != null && !this.RowKobetuCheck(form_.ID, row_, string.Join(";", detail_.Fields), ref target, true))
            {
                return false;
            }
            // Only Invisible excludes the rule here; any other target means it is checked.
            return target != STargets.Invisible;
        }

        private void CheckValues(SchemaForm form_, string tyohyoName_, Detail detail_, DataRow row_, Dictionary<string, DataRow> datas_,
            List<SchemaErrorClass> errors_, Dictionary<string, FormMDIBase> screens_)
        {
            // Values are collected in field order: plain keys come from the DataManager, and
            // detail keys come from the matching row in datas_ if its table has that column. For
            // item rules datas_ is null, so their detail keys are dropped.
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            foreach (string key in detail_.Fields)
            {
                string table = SchemaUtility.TableOf(key);
                if (table == "")
                {
                    values.Add(new KeyValuePair<string, object>(key, _dataManager[key].S));
                }
                else if (datas_ != null && datas_.ContainsKey(table) && datas_[table].Table.Columns.Contains(SchemaUtility.ColumnOf(key)))
                {
                    values.Add(new KeyValuePair<string, object>(key, datas_[table][SchemaUtility.ColumnOf(key)]));
                }
            }
            // A rule with no readable field gives no error.
            if (values.Count == 0)
            {
                return;
            }
            string message = null;
            // The error points at the first field unless a length error names another.
            string fieldNo = values[0].Key;
            // A required rule with several fields is met when any one of them has input; e.g.
            // fields holding 0 and "abc" pass. The length check runs only when the required check
            // passes, so each call adds at most one error.
            if (detail_.IsMust && !values.Any(v => SchemaUtility.IsEntered(v.Value)))
            {
                message = values.Count > 1 ? "どれかに入力が必要です" : "入力が必要です";
            }
            else if (detail_.MaxLength > 0)
            {
                // The first field over MaxLength is reported, and numbers are measured in integer
                // digits; e.g. 12345.67 with MaxLength 4 has length 5 and gets the digit message
                // with 4.
                foreach (KeyValuePair<string, object> value in values.Where(v => SchemaUtility.InputLength(v.Value) > detail_.MaxLength))
                {
                    message = string.Format(SchemaUtility.IsNumber(value.Value) ? "{0}桁以内で入力してください" : "{0}文字以内で入力してください", detail_.MaxLength);
                    fieldNo = value.Key;
                    break;
                }
            }
            if (message == null)
            {
                return;
            }
            // ViewIdx reads the row's VIEWIDX column, so a detail row without that column throws;
            // Label falls back to the screen captions of the fields that were read, joined by '・',
            // when the rule has no label.
            errors_.Add(new SchemaErrorClass
            {
                ID = form_.ID,
                Kubun = form_.Kubun,
                TyohyoName = tyohyoName_,
                FieldNo = fieldNo,
                ViewIdx = row_ == null ? 0 : Convert.ToInt32(row_["VIEWIDX"]),
                Row = row_,
                Label = detail_.Label != "" ? detail_.Label : string.Join("・", values.Select(v => this.Caption(form_.ID, v.Key, screens_))),
                Message = message,
                TabKey = form_.TabKey,
            });
        }

        /// <summary>
        /// 項目の見出し：その帳票の入力画面のセルの見出し（無ければキー）
        /// </summary>
        private string Caption(string ID_, string key_, Dictionary<string, FormMDIBase> screens_)
        {
            // GetForm is called at most once per form ID in one Execute; its result, even null,
            // stays in screens_.
            if (!screens_.ContainsKey(ID_))
            {
                screens_[ID_] = this.GetForm != null ? this.GetForm(ID_) : null;
            }
            FormMDIBase screen = screens_[ID_];
            if (screen != null)
            {
                // Controls are searched depth first. Within a RowList the header, detail and
                // footer cells are tried in that order, and a cell with an empty caption is passed
                // over.
                foreach (Control control in AllControls(screen))
                {
                    IEnumerable<Cell> cells = control is Row ? ((Row)control).Cells
                        : control is RowList ? ((RowList)control).HeaderCells.Concat(((RowList)control).MeisaiCells).Concat(((RowList)control).FooterCells)
                        : Enumerable.Empty<Cell>();
                    Cell cell = cells.FirstOrDefault(c => c.FNo == key_ && c.Caption != "");
                    if (cell != null)
                    {
                        return cell.Caption;
                    }
                }
            }
            // With no screen, or no captioned cell for the key, the key itself becomes the label.
            return key_;
        }

        /// <summary>
        /// Yields each control before its children, to any depth; the parent itself is not yielded.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent_)
        {
            foreach (Control control in parent_.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Looks only one level below the roots, where the form nodes are; the first root that
        /// holds the key wins.
        /// </summary>
        private UltraTreeNode FindNode(string key_)
        {
            foreach (UltraTreeNode root in _tree.Nodes)
            {
                if (root.Nodes.Exists(key_))
                {
                    return root.Nodes[key_];
                }
            }
            return null;
        }
    }
}
