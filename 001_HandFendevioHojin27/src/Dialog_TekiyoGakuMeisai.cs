/*
 * A search dialog that fills one HTEKIY1 detail row from a provision list loaded out of an
 * embedded XML resource. The user first picks a special measure, which rebuilds the article list
 * from the rows of that measure. Picking an article then shows its KUBUN, and OK copies the
 * matched row's fields into the HTEKIY1 row whose VIEWIDX equals ViewIndex. ViewIndex also
 * decides, at construction, whether the measure is fixed or the measure list is narrowed. Every
 * lookup goes through SotihouTable, so it must be loaded before the combos are preset.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Hand.Fendevio.Hojin27
{
    public partial class Dialog_TekiyoGakuMeisai : Hand.Fendevio.Lambda.FormDialogBaseHojin
    {
        /// <summary>
        /// Used for two things: it selects the HTEKIY1 row that receives the copy, and it selects
        /// the InitControl preset. Views 12 and 33 also get an extra attribute write in
        /// ExecuteTenki.
        /// </summary>
        private int ViewIndex;

        /// <summary>
        /// Starts as an empty table, so if LoadList fails every Select still runs and simply
        /// returns no rows.
        /// </summary>
        private Hand.Fendevio.Hojin27.TekiyoGakuMeisai.SOTIHOUDataTable SotihouTable = new Hand.Fendevio.Hojin27.TekiyoGakuMeisai.SOTIHOUDataTable();                

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Dialog_TekiyoGakuMeisai()
        {
            // This constructor only builds the controls. It does not load the list or set
            // dataManager and ViewIndex.
            this.InitializeComponent();
        }

        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();

            // The base setting runs first, then the fixed size 989x359 is passed to
            // FormSizeChange.
            Hand.Fendevio.Lambda.Utility.FormSizeChange(this, new Size(989, 359));
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Dialog_TekiyoGakuMeisai(Hand.Fendevio.Lambda.DataManager dataManager_, Int32 viewIndex_)
        {
            this.InitializeComponent();

            // The caption comes from Title, which the designer sets, so InitializeComponent must
            // run first.
            this.Text = this.Title;
            this.dataManager = dataManager_;
            this.ViewIndex = viewIndex_;

            // The order matters. The table is loaded before InitControl sets the measure text.
            // Setting Text on a DropDownList selects the matching item and fires the measure
            // handler, which fills the article list from the table. EnabledControl then sets OK
            // from the preset state.
            this.LoadList();
            this.InitControl();
            this.EnabledControl();
        
            this.SetTooltip(this.buttonHelp, "ヘルプを表示します", "ヘルプ");
            this.SetTooltipEnable(Hand.Fendevio.Lambda.ConfigManager.GetInstance().Setting.IsTooltipShow);
        }

        /// <summary>
        /// 特別措置選択
        /// </summary>
        private void comboBox_Tokubetusoti_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the old article and KUBUN so they are not shown against the new measure.
            // EnabledControl then keeps OK off until an article is chosen.
            this.comboBox_Jyoukou.Text = "";
            this.label_KubunBangou.Text = "";

            this.MakeJyoukouList();
            this.EnabledControl();
        }

        /// <summary>
        /// 条項選択
        /// </summary>
        private void comboBox_Jyoukou_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Matches on both LIST and JYOUKOU, taken from the two combo texts.
                Hand.Fendevio.Hojin27.TekiyoGakuMeisai.SOTIHOURow[] sotihouRows = (Hand.Fendevio.Hojin27.TekiyoGakuMeisai.SOTIHOURow[])this.SotihouTable.Select("LIST = '" + this.comboBox_Tokubetusoti.Text + "' AND JYOUKOU = '" + this.comboBox_Jyoukou.Text + "'");

                // If no row matches, for example when the blank article is chosen, the label
                // becomes empty. If several rows match, the first one is used. Any exception is
                // swallowed and the label keeps its previous text.
                this.label_KubunBangou.Text = (sotihouRows.Length > 0) ? sotihouRows[0].KUBUN : "";

                this.EnabledControl();
            }
            catch
            {
            }            
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Runs the copy. This handler does not close the dialog.
            this.ExecuteTenki();
        }

        /// <summary>
        /// 取消ボタンクリック
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// リストを読み込む
        /// </summary>
        public void LoadList()
        {
            try
            {
                System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The resource is read as UTF-8 into the typed data set, and its SOTIHOU table
                // then replaces SotihouTable. If the resource is missing or unreadable the catch
                // swallows the error, the table stays empty, and no articles can be listed.
                Stream myStream = myAssembly.GetManifestResourceStream("Hand.Fendevio.Hojin27.SotihouList.xml");
                StreamReader xmlStream = new StreamReader(myStream, System.Text.Encoding.GetEncoding("UTF-8"));

                Hand.Fendevio.Hojin27.TekiyoGakuMeisai ds = new Hand.Fendevio.Hojin27.TekiyoGakuMeisai();

                ds.ReadXml(xmlStream);

                SotihouTable = (Hand.Fendevio.Hojin27.TekiyoGakuMeisai.SOTIHOUDataTable)ds.Tables["SOTIHOU"];                
            }
            catch
            {                
            }
        }

        /// <summary>
        /// 選択した条項の内容を明細に転記する
        /// </summary>
        public void ExecuteTenki()
        {
            // In read-only mode nothing is written.
            if (this.dataManager.IsReadOnly == true) return;                

            // InvokeEvent is off while the row is edited. The catch-all below ensures the value is
            // restored even when the edit throws.
            this.dataManager.InvokeEvent = false;

            try
            {
                Hand.Fendevio.Hojin27.TekiyoGakuMeisai.SOTIHOURow[] sotihouRows = (Hand.Fendevio.Hojin27.TekiyoGakuMeisai.SOTIHOURow[])this.SotihouTable.Select("LIST = '" + this.comboBox_Tokubetusoti.Text + "' AND JYOUKOU = '" + this.comboBox_Jyoukou.Text + "'");
                // The row is found by comparing VIEWIDX with the string form of ViewIndex.
                DataRow[] htekiy1Rows = this.dataManager.T.Tables["HTEKIY1"].Select("VIEWIDX = '" + this.ViewIndex.ToString() + "'");

                // Nothing is written unless both a provision row and a target row exist. Only the
                // first of each is used.
                if (sotihouRows.Length > 0 && htekiy1Rows.Length > 0)
                {
                    // BeginEdit and EndEdit group the column writes so they are committed together
                    // at EndEdit. C7 is not written.
                    htekiy1Rows[0].BeginEdit();

                    htekiy1Rows[0]["C1"] = sotihouRows[0].GAITOU1;
                    htekiy1Rows[0]["C2"] = sotihouRows[0].GAITOU2;
                    htekiy1Rows[0]["C3"] = sotihouRows[0].GAITOUKOU;
                    htekiy1Rows[0]["C4"] = sotihouRows[0].GAITOUGOU;
                    htekiy1Rows[0]["C5"] = sotihouRows[0].SAIBUN;
                    htekiy1Rows[0]["C6"] = sotihouRows[0].KUBUN;
                    htekiy1Rows[0]["C8"] = sotihouRows[0].SANKOU;
                    htekiy1Rows[0]["C9"] = sotihouRows[0].KYUJYOUKOU;

                    // Only views 12 and 33, the same views that InitControl fixes to a single
                    // measure, get A_C3 set to FieldAttribute.Nyuryoku.
                    if (this.ViewIndex == 12 || this.ViewIndex == 33)
                    {
                        htekiy1Rows[0]["A_C3"] = Hand.Fendevio.Lambda.FieldAttribute.Nyuryoku;
                    }

                    htekiy1Rows[0].EndEdit();
                }
            }
            catch (Exception)
            {
            }

            this.dataManager.InvokeEvent = true;
        }

        /// <summary>
        /// 特別措置から条項リストを作成
        /// </summary>
        private void MakeJyoukouList()
        {
            try
            {
                // The filter runs before Clear, so if it throws the old article items stay in the
                // list.
                Hand.Fendevio.Hojin27.TekiyoGakuMeisai.SOTIHOURow[] sotihouRows = (Hand.Fendevio.Hojin27.TekiyoGakuMeisai.SOTIHOURow[])this.SotihouTable.Select("LIST = '" + this.comboBox_Tokubetusoti.Text + "'");
                this.comboBox_Jyoukou.Items.Clear();
                // The blank first entry means no article is chosen yet, which keeps OK disabled.
                // Articles follow in table order, and duplicates are kept. For example, a measure
                // with three rows gives four items.
                this.comboBox_Jyoukou.Items.Add("");

                for (Int32 i = 0; i < sotihouRows.Length; i++)
                {
                    this.comboBox_Jyoukou.Items.Add(sotihouRows[i].JYOUKOU);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 特別措置、条項の初期化
        /// </summary>
        private void InitControl()
        {
            try
            {
                // Any view not listed here keeps the full designer list.
                switch (this.ViewIndex.ToString())
                {
                    // Views 12, 14, 18, 19 and 33 fix the measure. Setting Text selects it and
                    // fills the articles, then the combo is hidden and label_Dummy shows the same
                    // text in its place.
                    case "12": this.comboBox_Tokubetusoti.Text = "特別償却不足額がある場合の償却限度額の計算の特例";
                        this.comboBox_Tokubetusoti.Visible = false;
                        this.label_Dummy.Text = this.comboBox_Tokubetusoti.Text;
                        this.label_Dummy.Visible = true;
                        break;

                    case "14": this.comboBox_Tokubetusoti.Text = "新鉱床探鉱費又は海外新鉱床探鉱費の特別控除";
                        this.comboBox_Tokubetusoti.Visible = false;
                        this.label_Dummy.Text = this.comboBox_Tokubetusoti.Text;
                        this.label_Dummy.Visible = true;
                        break;

                    // Views 16 and 26 narrow the choice to two or four measures after a blank
                    // entry. Nothing is preselected, so the user must pick a measure.
                    case "16": this.comboBox_Tokubetusoti.Items.Clear();
                        this.comboBox_Tokubetusoti.Items.Add("");
                        this.comboBox_Tokubetusoti.Items.Add("沖縄の情報通信産業特別地区における認定法人の所得の特別控除");
                        this.comboBox_Tokubetusoti.Items.Add("沖縄の国際物流拠点産業集積地域における認定法人の所得の特別控除");
                        break;

                    case "18":
                    case "19":
                        this.comboBox_Tokubetusoti.Text = "認定特定非営利活動法人に対する寄附金の損金算入等の特例";
                        this.comboBox_Tokubetusoti.Visible = false;
                        this.label_Dummy.Text = this.comboBox_Tokubetusoti.Text;
                        this.label_Dummy.Visible = true;
                        break;

                    case "26": this.comboBox_Tokubetusoti.Items.Clear();
                        this.comboBox_Tokubetusoti.Items.Add("");
                        this.comboBox_Tokubetusoti.Items.Add("特定目的会社に係る課税の特例");
                        this.comboBox_Tokubetusoti.Items.Add("投資法人に係る課税の特例");
                        this.comboBox_Tokubetusoti.Items.Add("特定目的信託に係る受託法人の課税の特例");
                        this.comboBox_Tokubetusoti.Items.Add("特定投資信託に係る受託法人の課税の特例");
                        break;

                    case "33":
                        this.comboBox_Tokubetusoti.Text = "生産性向上設備等を取得した場合の法人税額の特別控除";
                        this.comboBox_Tokubetusoti.Visible = false;
                        this.label_Dummy.Text = this.comboBox_Tokubetusoti.Text;
                        this.label_Dummy.Visible = true;
                        break;
                }
            }
            catch
            {
            }
        }

        private void EnabledControl()
        {
            try
            {
                // Both texts must be non-empty. The blank first entries of both lists therefore
                // keep OK disabled.
                this.buttonOK.Enabled = (this.comboBox_Tokubetusoti.Text != string.Empty) && (this.comboBox_Jyoukou.Text != string.Empty);
            }
            catch
            {

            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // F1 on the form reaches this same handler.
            Hand.Fendevio.Lambda.ShowHelp.ShowPDFHelp(47);
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        private void Dialog_TekiyoGakuMeisai_KeyDown(object sender, KeyEventArgs e)
        {
            // F1キー押下でヘルプ表示
            if (Keys.F1 == e.KeyCode)
            {
                buttonHelp_Click(sender, e);
            }
        }
    }
}
