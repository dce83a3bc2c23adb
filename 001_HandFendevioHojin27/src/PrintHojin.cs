/*
 * Builds printable report objects from a report ID and shows them through preview, print, OCR,
 * blank-sheet and address dialogs. An instance holds either a DataManager or a DataSet, plus a
 * MessageManager. The private Load calls the static DataSet overload when a DataSet is set and the
 * DataManager overload otherwise; both overloads map an ID to a PrintClass subclass or throw
 * FormatException. Preview and Kobetsu load that PrintClass, copy its draw classes into a
 * HandDocument and hand it to a dialog, and most entry points turn exceptions into message M64.
 * PrintKyotsu and CreateTempDataTable are static helpers, one for field text and one for paged
 * tables with subtotal rows.
 */
using System;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Hand.Fendevio.Hojin27
{
    class PrintHojin : IDisposable
    {
        /// <summary>
        /// Source for the DataManager route. Preview's NFUKE1/NSICHO branch and the OCR, Hakushi
        /// and Atena dialogs read this field directly, not DataSetManager.
        /// </summary>
        private DataManager dataManager;
        /// <summary>
        /// When non-null, this decides the route. The private Load then uses the DataSet overload
        /// even if a DataManager is also set.
        /// </summary>
        private DataSet datasetManager;
        /// <summary>
        /// Every catch block except Kobetsu's reports through this, so it must be non-null by the
        /// time an exception is caught.
        /// </summary>
        private MessageManager messageMan;
        private bool processSelectButtonEnabled;
        /// <summary>
        /// Copied into the preview dialog's Option2 flag each time Preview runs.
        /// </summary>
        private bool printSettingButtonEnabled;
        /// <summary>
        /// Static, so the flag is shared by all instances in the process; within this class only
        /// the IsActived property touches it.
        /// </summary>
        private static bool isActived = false;
        /// <summary>
        /// Layout library name passed as printdll_ to each Draw class constructor shown here, such
        /// as DrawK01000 and DrawKZDAIS.
        /// </summary>
        public static string PRINTDATADLL = "HojinPrn27.dll";
        /// <summary>
        /// Replacement texts that PrintKyotsu writes into Text[0] when a record's field name
        /// matches DB.PRINT_T_1_1_1, _2 or _3 respectively.
        /// </summary>
        public static string PRINT_T_1_1_1 = "平成十九・四・一以後終了事業年度分";
        public static string PRINT_T_1_1_2 = "平成十九・四・一以後終了事業年度又は連結事業年度分";
        public static string PRINT_T_1_1_3 = "平成十九・六・一以後終了事業年度又は連結事業年度分";
        /// <summary>多重開封防止用フラグです</summary>
        public static bool IsActived
        {
            get { return isActived; }
            set { isActived = value; }
        }
        #region プロパティ
        public DataManager DataManager
        {
            get
            {
                return dataManager;
            }
            set
            {
                dataManager = value;
            }
        }
        public DataSet DataSetManager
        {
            get
            {
                return datasetManager;
            }
            set
            {
                datasetManager = value;
            }
        }
        public MessageManager MessageMan
        {
            get
            {
                return messageMan;
            }
            set
            {
                messageMan = value;
            }
        }
        public bool ProcessSelectButtonEnabled
        {
            get
            {
                return processSelectButtonEnabled;
            }
            set
            {
                processSelectButtonEnabled = value;
            }
        }
        public bool PrintSettingButtonEnabled
        {
            get
            {
                return printSettingButtonEnabled;
            }
            set
            {
                printSettingButtonEnabled = value;
            }
        }
        #endregion
        #region イベント
        public event PrintPreviewDialog.EventHandlerButtonClick Option1_Click;
        /// <summary>
        /// Preview attaches the handlers subscribed here to each dialog's Option2_Click when the
        /// dialog is created.
        /// </summary>
        public event PrintPreviewDialog.EventHandlerButtonClick Option2_Click;
        #endregion
        #region コンストラクタ・デストラクタ

        public PrintHojin()
        {
        }

        /// <summary>
        /// DataManager route: Load resolves IDs through the large DataManager switch, and the
        /// message manager is taken from the same object.
        /// </summary>
        public PrintHojin(Lambda.DataManager dataManager_)
        {
            DataManager = dataManager_;
            // This reads the dataManager field, which the DataManager assignment just above has
            // filled, so the two statements cannot be swapped.
            MessageMan = dataManager.MessageMan;
        }

        /// <summary>
        /// DataSet route: the private Load will dispatch to the DataSet overload, which knows only
        /// DATLST and LOGLST.
        /// </summary>
        public PrintHojin(DataSet datasetManager_, MessageManager messageManager_)
        {
            DataSetManager = datasetManager_;
            MessageMan = messageManager_;
        }
        /// <summary>
        /// Holds no resources of its own; each dialog created below is disposed by its own using
        /// block.
        /// </summary>
        public void Dispose() { }
        #endregion
        #region 印刷メソッド
        private PrintClass Load( string id_)
        {
            // A non-null DataSetManager wins, so an instance built with a DataSet never reaches
            // the DataManager switch.
            if (DataSetManager != null)
            {
                return PrintHojin.Load(id_, DataSetManager);
            }
            else
            {
                return PrintHojin.Load(id_, DataManager);
            }
        }
        /// <summary>
        /// 印刷プレビューを表示します
        /// </summary>
        public void Preview(string id_)
        {
            // A row index of -1 means no row is chosen. For DZAIMU it falls to the default branch
            // and loads DCHUKI; for other IDs, -1 is passed on to SetSelectedItems as is.
            Preview(id_, -1);
        }
        /// <summary>
        /// 印刷プレビューを表示します
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="rowIndex_"></param>
        public void Preview(string id_, int rowIndex_)
        {
            try
            {
                //帳票ノードの選択変更
                if (id_.Equals("DZAIMU") == true)
                {
                    // DZAIMU is a group ID whose row index picks one sub-report, e.g. row 2
                    // becomes DCRSYO. Any index outside 0 to 3, including -1, becomes DCHUKI.
                    switch (rowIndex_)
                    {
                        case 0:
                            id_ = "DBSHYO";
                            break;
                        case 1:
                            id_ = "DPLSYO";
                            break;
                        case 2:
                            id_ = "DCRSYO";
                            break;
                        case 3:
                            id_ = "DSIHON";
                            break;
                        default:
                            id_ = "DCHUKI";
                            break;
                    }
                }

                // Loads with the possibly remapped ID, so an unknown ID throws FormatException
                // here and ends up as message M64.
                PrintClass p = Load(id_);; //帳票読込み
                switch (id_)
                {
                    // For these two IDs every record is pre-selected, instead of the single row
                    // used for other reports.
                    case "NFUKE1":
                    case "NSICHO":
                        {
                            string table = id_.Equals("NSICHO") ? DB.C200001 : DB.C060001;  //返信御中書・自動計算書は通常帳票・ｿﾌﾄによって出力先が異なるため
                            // One flag per record of the chosen table plus one extra, counted with
                            // an empty filter: e.g. 5 records give 6 flags, all set true below.
                            // This reads dataManager.T, so it needs an instance built on the
                            // DataManager route.
                            bool[] selectedItems = new Boolean[PrintUtility.RecordCount(dataManager.T.Tables[table], "") + 1];

                            for (int i = 0; i < selectedItems.Length; i++)
                            {
                                selectedItems[i] = true;
                            }
                            p.SetSelectedItems(selectedItems);
                        } break;
                    default:
                        // Other reports get only the row index, which may be -1.
                        p.SetSelectedItems(rowIndex_);
                        break;
                }
                // A fresh document in Print mode gets the PrintClass's name and all of its draw
                // classes, in their existing order.
                HandDocument d = new HandDocument();
                d.PrintMode = PrintMode.Print;
                d.DocumentName = p.DocumentName;
                d.DrawClassList.AddRange(p.DrawClasses);



                using (PrintPreviewDialog f = new PrintPreviewDialog())
                {
                    // The dialog receives the original row index, even after DZAIMU has been
                    // turned into a sub-report ID.
                    f.RowIndex = rowIndex_;

                    switch (id_)
                    {
                        // Only the dialog's ID is remapped for H06013. The document itself was
                        // already built by Load, which turns H06013 into a PrintH06012 created
                        // with ID H06012.
                        case "H06013":  //事前届出書の差し込みフィールド別レイアウトがない為
                            f.ID = "H06012";
                            break;
                        default:
                            f.ID = id_;
                            break;
                    }

                    f.Document = d;
                    f.DataManager = DataManager;
                    f.MessageMan = MessageMan;
                    f.Option2 = printSettingButtonEnabled;

                    // The current handler list of this object is copied at this moment, so
                    // subscriptions added after the dialog opens do not reach it; a null list adds
                    // nothing.
                    f.Option2_Click += this.Option2_Click;
                    // Modal; the using block disposes the dialog once it closes.
                    f.ShowDialog();
                }
            }
            catch (Exception e)
            {
                // Any failure, including an unknown ID, shows message M64 with the exception
                // detail as its single argument.
                MessageMan.MessageShow("M64",new string[]{new LambdaException("",e).GetExceptionDetailString()});
            }
        }

        /// <summary>
        /// 個別印刷プレビューを表示します
        /// </summary>
        /// <param name="id_"></param>
        public void Kobetsu(string id_)
        {
            try
            {
                HandDocument d = new HandDocument();
                // Unlike Preview, there is no DZAIMU remapping, no row selection and no document
                // name. The document goes straight to a print dialog and is printed only on OK.
                PrintClass p = Load(id_);
                d.DrawClassList.AddRange(p.DrawClasses);
                using(PrintDialog f = new PrintDialog())
                {
                    f.Document = d;
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        f.Document.Print();
                    }
                }
            }
            catch (FormatException)
            {
                // Only FormatException, which both Load overloads throw for an unknown ID, is
                // handled here. Any other exception propagates to the caller.
                MessageBox.Show("指定された帳票IDは不正です！", "個別印刷", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
        #endregion

        #region OCR
        /// <summary>
        /// OCR印刷を行います
        /// </summary>
        public void OCR()
        {
            try
            {
                // OCR, Hakushi and Atena follow one pattern: hand the dataManager field to a modal
                // dialog and report any failure as M64.
                using (PrintOCRDialog p = new PrintOCRDialog())
                {
                    p.DataManager = dataManager;
                    p.ShowDialog();
                }
            }
            catch(Exception e)
            {
                MessageMan.MessageShow("M64", new string[] { new LambdaException("", e).GetExceptionDetailString() });
            }
        }
        #endregion

        #region 白紙印刷
        /// <summary>
        /// 白紙印刷を行います
        /// </summary>
        public void Hakushi()
        {
            try
            {
                using (PrintHakushiDialog p = new PrintHakushiDialog())
                {
                    p.DataManager = dataManager;
                    p.ShowDialog();
                }
            }
            catch (Exception e)
            {
                MessageMan.MessageShow("M64", new string[] { new LambdaException("", e).GetExceptionDetailString() });
            }
        }
        #endregion

        #region 宛名印刷
        /// <summary>
        /// 宛名印刷を行います
        /// </summary>
        public void Atena()
        {
            try
            {
                using (PrintAtenaDialog p = new PrintAtenaDialog())
                {
                    p.DataManager = dataManager;
                    p.ShowDialog();
                }
            }
            catch (Exception e)
            {
                MessageMan.MessageShow("M64", new string[] { new LambdaException("", e).GetExceptionDetailString() });
            }
        }
        #endregion


        private void AdjustClick(object sender, EventArgs e)
        {
        }

      


        /// <summary>
        /// 帳票ｵﾌﾞｼﾞｪｸﾄを返します
        /// </summary>
        /// <param name="id_"></param>
        /// <returns></returns>
        public static PrintClass Load(string id_, DataManager dm_)
        {
            // Several IDs share a class, and some cases give the class a different ID than the one
            // requested. So the ID the draw layer sees can differ from id_.
            string id = id_;
            switch (id)
            {
                case "K01000":  //法人税確申
                case "KYOTEI":  //法人税確定
                    return new PrintK01000(id_, dm_);
                case "KZDAIS":  //代表者住所･職名印刷
                case "KZDAIN":  //代表者氏名のみ
                    // KZDAIS and KZDAIN both follow the KZKIHO_T_1_1_11 setting, not the requested
                    // ID. A value of 1 gives PrintKZDAIS with id_; any other value gives
                    // PrintKZDAIN with ID KZDAIN.
                    if (dm_[DB.KZKIHO_T_1_1_11].I == 1)
                    {
                        return new PrintKZDAIS(id_, dm_);
                    }
                    else
                    {
                        return new PrintKZDAIN("KZDAIN", dm_);
                    }
                case "KZTMP1":  //事業年度表1・2
                case "KZTMP2":
                    return new PrintKZTMP1(id_, dm_);
                case "H01010": //102号別表一（一）
                case "H01020": //102号別表一（二）
                    return new PrintH01010(id_, dm_);
                case "H01011": //（一）(付1)
                    return new PrintH01011(id_, dm_);
                case "H01012": //（付2）
                    return new PrintH01012(id_, dm_);
                case "H01022": //（二）（付1）
                    return new PrintH01022(id_, dm_);
                case "H01021": //（付2）
                    return new PrintH01021(id_, dm_);
                case "H02000": //102号別表二
                    return new PrintH02000(id_, dm_);
                case "H03010": //124号別表三（一）（一）
                    // A request for H03010 is built with ID H03011, while H03011 keeps its own.
                    // Passed IDs are swapped the same way for H06011, H06013, H06020, H06030 and
                    // H08010.
                    return new PrintH03010("H03011", dm_);
                case "H03011": //124号別表三（一）（二）
                    return new PrintH03010(id_, dm_);
                case "H04000": //125号別表四
                    return new PrintH04000(id_, dm_);
                case "H05010": //125号別表五（一）
                    return new PrintH05010(id_, dm_);
                case "H05020": //別表五（二）
                    return new PrintH05020(id_, dm_);
                case "H06010": //125号別表六（一）
                    return new PrintH06010(id_, dm_);
                case "H06011": //125号別表六（一）(付2)
                    return new PrintH06010("H06010", dm_);
                case "H06012": //別表六(二)
                    return new PrintH06012(id_, dm_);
                case "H06013": //別表六(二)の(付2)表示
                    return new PrintH06012("H06012", dm_);
                case "H06020": //別表六（三）該当者
                    return new PrintH06020("H06021", dm_);
                case "H06021": //別表六（三）該当者(付2)
                    return new PrintH06020(id_, dm_);
                case "H06022": //別表六三)非該当
                    return new PrintH06022(id_, dm_);
                case "H06030": //別表六（四）1330円以下
                    return new PrintH06030("H06032", dm_);
                case "H06032": //別表六（四）1330円以下(付2)
                    return new PrintH06030(id_, dm_);
                case "H06031": //別表六（四）1330円超
                    return new PrintH06031(id_, dm_);
                case "H06040": //別表六（五）1330円以下
                    return new PrintH06040(id_, dm_);
                case "H06042": //別表六（五）1330円以下(付5)
                    return new PrintH06042(id_, dm_);

                case "H06350":  //125号別表六（三十五）
                    return new PrintH06350(id_, dm_);
                case "H06370":  //125号別表六（三十七）
                    return new PrintH06370(id_, dm_);
                case "H06510":  //125号別表六（五十一）
                    return new PrintH06510(id_, dm_);
                case "H06380":  //125号別表六（三十八）
                    return new PrintH06380(id_, dm_);
                case "H06340":  //125号別表六（三十四）
                    return new PrintH06340(id_, dm_);
                case "H06390":  //125号別表六（三十九）
                    return new PrintH06390(id_, dm_);
                case "H06190":  //125号別表六（十九）
                    return new PrintH06190(id_, dm_);
                case "H06260":  //125号別表六（二十六）
                    return new PrintH06260(id_, dm_);
                case "H06261":  //125号別表六（二十六の二）
                    return new PrintH06261(id_,dm_);
                case "H06262":  //125号別表六（二十六の三）
                    return new PrintH06262(id_,dm_);
                case "H06480":  //125号別表六（四十八）
                    return new PrintH06480(id_, dm_);
                case "H06490":  //125号別表六（四十九）
                    return new PrintH06490(id_, dm_);
                case "H06200":  //125号別表六（二十）
                    return new PrintH06200(id_, dm_);
                case "H06500":  //125号別表六（五十）
                    return new PrintH06500(id_, dm_);
                case "H07010": //125号別表七
                    return new PrintH07010(id_, dm_);
                case "H07020":  //125号別表七（二）
                    return new PrintH07020(id_, dm_);
                case "H07030":  //125号別表七（三）
                    return new PrintH07030(id_, dm_);
                case "H08000": //125号別表八（一）
                    return new PrintH08000(id_, dm_);
                case "H08010": //125号別表八（一）(付2)
                    return new PrintH08000("H08000", dm_);
                case "H08020": //125号別表八（二）
                    return new PrintH08020(id_, dm_);
                case "H10070": //別表十、連結印刷対応
                    return new PrintH10070(id_, dm_);
                case "H11010": //別表十一（一）
                    return new PrintH11010(id_, dm_);
                case "H11012": //別表十一（一）の二
                    return new PrintH11012(id_, dm_);
                case "H11020":  //別表十一（二）
                    return new PrintH11020(id_, dm_);
                case "H14020":  //別表十四（二）
                    return new PrintH14020(id_, dm_);
                case "H14040":  //別表十四（四）
                    return new PrintH14040(id_, dm_);
                case "H15000":  //別表十五
                    return new PrintH15000(id_, dm_);
                case "H16010":  //別表十六（一）
                    return new PrintH16010(id_, dm_);
                case "H16020":  //別表十六（二）
                    return new PrintH16020(id_, dm_);
                case "H16040":  //別表十六（四）
                    return new PrintH16040(id_, dm_);
                case "H16060":  //別表十六（六）
                    return new PrintH16060(id_, dm_);
                case "H16070":  //別表十六（七）
                    return new PrintH16070(id_, dm_);
                case "H16080":  //別表十六（八）
                    return new PrintH16080(id_, dm_);
                case "H16090":  //別表十六（九）
                    return new PrintH16090(id_, dm_);
                case "H16100":  //別表十六（十）
                    return new PrintH16100(id_, dm_);
                case "H18000":  //別表十八
                    return new PrintH18000(id_, dm_);
                case "HKANPU":  //法人税申告書(租特分類別明細)に対する減額更正の請求書の提出に関する付表
                    return new PrintHKANPU(id_, dm_);
                case "HTEKIY":  //租特透明法人の適用額明細書
                    return new PrintHTEKIY(id_, dm_);
                case "HSAIEK":  //別表十四（六）の五
                    return new PrintHSAIEK(id_, dm_);
                case "HUKKO1":  //付表1
                    return new PrintHUKKO1(id_, dm_);
                case "HUKKO2":  //付表2
                    return new PrintHUKKO2(id_, dm_);
                case "HUKKO3":  //付表3
                    return new PrintHUKKO3(id_, dm_);
                case "HT0037":  //租特分類別明細1
                case "HT0002":
                case "HT0046":
                case "HT0038":
                case "HT0049":
                case "HT0042":
                case "HT0043":
                case "HT0047":
                case "HT0006":
                case "HT0048":
                case "HT0007":
                case "HT0015":
                case "HT0036":
                case "HT0044":
                case "HT0018":
                case "HT0045":
                case "HT0019":
                case "HT0023":
                case "HT0024":
                case "HT0026":
                case "HT0035":
                case "HT0027":
                case "HT0040":
                case "HT0029":
                case "HT0030":
                case "HT0041":
                case "HT0032":
                case "HT0033":
                case "HT0034":
                    // Every ID in this group shares PrintTokubetsu and is passed through
                    // unchanged.
                    return new PrintTokubetsu(id_, dm_);
                case "CKYOTU":  //企業名
                    return new PrintCKYOTU(id_, dm_);
                case "CJIGYO":   //事業内容一覧
                    return new PrintCJIGYO(id_, dm_);
                case "C06002":  //本店所在地
                case "C06004":  //関与先
                    return new PrintC06000(id_, dm_);
                case "C06003":  //支店所在地
                    return new PrintC06001(id_, dm_);
                case "C06230":  //役員報酬、配当の支払調書
                    return new PrintC06230(id_, dm_);
                case "C06430":  //給与支払報告書(総括表)
                    return new PrintC06430(id_, dm_);
                case "C06440":  //給与支払報告書(個人表)
                    return new PrintC06440(id_, dm_);
                case "C06500":  //年賦・納付書等一覧表
                    return new PrintC06500(id_, dm_);
                case "C06520":  //個別帰属業種所得等額（Ｃ－４）
                    return new PrintC06520(id_, dm_);
                case "C06522":  //寄附金額計算法人（Ｃ－４ー２）
                    return new PrintC06522(id_, dm_);
                case "C06523":  //外国税額計算
                    return new PrintC06523(id_, dm_);
                case "C06524":  //確付計算書（Ｃ－４ー５）
                    return new PrintC06524(id_, dm_);
                case "C06530":  //税額計算書（Ｃ－５）
                    return new PrintC06530(id_, dm_);
                case "C06532":
                    return new PrintC06532(id_, dm_);
                case "C06540":  //地方税基本情報
                    return new PrintC06540(id_, dm_);
                case "C06550":  //事業税基本情報
                    return new PrintC06550(id_, dm_);
                case "C06560":  //軽減税率基本情報
                    return new PrintC06560(id_, dm_);
                case "C06570":  //国税地方税還付金取扱期間
                    return new PrintC06570(id_, dm_);
                case "C06900":  //決済状況の集計
                    return new PrintC06900(id_, dm_);
                case "C06100":  //年間印刷一覧
                    return new PrintC06100(id_, dm_);
                case "C06110":  //月次試算表一覧
                    return new PrintC06110(id_, dm_);
                case "C06140":  //通常科目出力項目情報
                    return new PrintC06140(id_, dm_);
                case "C09200":  //源泉所得税データ集計
                    return new PrintC09200(id_, dm_);
                case "C10000":  //科目明細チェック
                case "C10001":  //原資料チェック
                case "C10002":  //科目明細末尾５口座明細
                    // Chosen by K01000_T_1_1_40: 0 keeps the requested ID with PrintC10000. Any
                    // other value loads PrintC10002 with ID C10002, whichever of the three IDs was
                    // requested.
                    if(dm_[DB.K01000_T_1_1_40].I.Equals(0))
                        return new PrintC10000(id_, dm_);
                    else
                        return new PrintC10002("C10002", dm_);
                case "C20000":  //消費税申告明細
                case "C20002":  //地方消費税申告明細（その１）
                    return new PrintC20000(id_, dm_);
                case "C20001":  //地方消費税申告明細（その２）
                    return new PrintC20001(id_, dm_);
                case "C20230":  //税抜き取消仕訳チェックリスト
                    return new PrintC20230(id_, dm_);
                case "C22020":  //保存文書リスト
                case "C22021":  //保存文書リスト２
                    return new PrintC22020(id_, dm_);
                case "CIRYOU": //医療月報
                    return new PrintCIRYOU(id_, dm_);
                case "C07001":  //資金繰り表 調整入力時
                    return new PrintC07000(id_, dm_);
                case "C20300":  //課税望業種用消費税申告明細
                    return new PrintC20300(id_, dm_);
                case "NFUKE1":  //返信用封筒
                case "NSICHO":  //事業の状況調
                    // These two IDs are also the ones Preview pre-selects in full.
                    return new PrintNNOUFU(id_, dm_);
                case "LITRAN":  //取引先元帳
                    return new PrintLITRAN(id_, dm_);
                case "LFUKEN":  //控除等検討元帳
                    return new PrintLFUKEN(id_, dm_);
                case "LSICHO":  //事業の状況調
                    return new PrintLSICHO(id_, dm_);
                case "LKURIC":  //繰越欠損金調書等
                    return new PrintLKURIC(id_, dm_);
                case "DKIHON":  //顧問先基本情報
                    return new PrintDKIHON(id_, dm_);
                case "DORGNZ":  //顧問先基本情報
                    return new PrintDORGNZ(id_, dm_);
                case "DSOUFU":  //返信御中書
                    return new PrintDSOUFU(id_, dm_);
                case "DBSHYO":
                case "DPLSYO":
                case "DCRSYO":
                case "DSIHON":
                    // The four sub-reports that Preview derives from DZAIMU rows 0 to 3 share
                    // PrintDZAIMU; DCHUKI, the default row choice, has its own class.
                    return new PrintDZAIMU(id_, dm_);
                case "DCHUKI":
                    return new PrintDCHUKI(id_, dm_);
                default:
                    // Unknown IDs throw FormatException with the ID in the message; Kobetsu
                    // catches exactly this type.
                    throw new FormatException(string.Format("（帳票ID：{0}）該当する帳票はありません！", id_));

            }
        }

        #region 共通印刷

        public static void PrintKyotsu(ref OutRecClass outrec_)
        {            
            // Rewrites Text[0] of the record passed by ref for the three PRINT_T_1_1_ field names
            // and leaves every other record untouched.
            switch (((OutRecClass)(outrec_)).FieldName.ToString())
            {
                case DB.PRINT_T_1_1_1:
                    outrec_.Text[0] = PRINT_T_1_1_1;
                    break;
                case DB.PRINT_T_1_1_2:
                    outrec_.Text[0] = PRINT_T_1_1_2;
                    break;
                case DB.PRINT_T_1_1_3:
                    outrec_.Text[0] = PRINT_T_1_1_3;
                    break;
                default:
                    break;
            }
        }

        #endregion


        #region  DataSet用メソッド
        public static PrintClass Load(string id_,DataSet ds_)
        {
            // Only DATLST and LOGLST exist for DataSet sources; anything else throws a
            // FormatException with no message.
            switch (id_)
            { 
                case "DATLST":
                    return new PrintDATLST(id_, ds_);
                case "LOGLST":
                    return new PrintLOGLST(id_, ds_);
                default:
                    throw new System.FormatException();                
            }
        }
        #endregion


        //次回の申告に引き継ぐ順の項目は、基となるテーブルからではなく、
        //1ページ目は印刷作成用のテーブルから、２ページ目以降は出力用に編集したテーブルから
        //取得しないとおかしくなるので、データ部作成時にテーブルを構築するタイミングで
        //ページ切りされた際の小計をテーブルにも作成するようにした。
        //通常は基となるテーブルから小計を作成し印刷時にページ切りされる際に算出するが、
        //他の印刷項目を使用する場合のことを考えて引継ぎ順に問題があるが暫定措置。
        public static DataTable CreateTempDataTable(DataTable Table_, string filter_,int row_,int rowJiyo_,bool isGokei_)
        {
            // The first page holds row_ lines and each later page rowJiyo_ lines, and pages end in
            // GetKei rows once the data overflows the first page. workTbl only supplies the
            // schema, so tempTable starts empty with the same columns.
            DataTable workTbl = Table_.Copy();
            DataTable tempTable = workTbl.Clone();
            try
            {
                // RecordCount and Select get the same filter, and the selected rows come sorted by
                // VIEWIDX.
                int count = PrintUtility.RecordCount(Table_, filter_);
                DataRow[] rows = Table_.Select(filter_, "VIEWIDX");
                // If everything fits on the first page, all rows go there; otherwise only row_ - 1
                // do, leaving the last line for a subtotal. With row_ 10, 8 records give p 8 and
                // 20 records give p 9.
                int p = (count <= row_ ? count : row_ - 1);

                for (int i = 0; i < p; i++)
                {
                    tempTable.ImportRow(rows[i]);
                    // VIEWIDX is renumbered to position plus one, so the first imported row gets 2
                    // and the ninth gets 10. The GetKei filters below rely on this numbering.
                    tempTable.Rows[tempTable.Rows.Count - 1]["VIEWIDX"] = tempTable.Rows.Count + 1;  //印刷順を変更しない為
                }

                if (count <= row_)  //科目明細の末尾 数頁にわたって印刷される場合  総勘定元帳なども数行
                {
                    // Single-page case: pad with empty rows to exactly row_ lines, e.g. 8 records
                    // with row_ 10 add 2 blanks, and no subtotal row is added.
                    for (int i = tempTable.Rows.Count; i < row_; i++)
                    {
                        tempTable.Rows.Add(PrintUtility.GetRowEmpty(tempTable));
                    }
                }
                else
                {
                    // The first-page subtotal uses VIEWIDX > 1, which takes every row imported so
                    // far, since they are numbered from 2.
                    tempTable.Rows.Add(PrintUtility.GetKei(tempTable, string.Format("VIEWIDX > {0}", 1), -1));
                    // flg turns per-page subtotals off only when a grand total is requested and
                    // the rest fits on one continuation page. With row_ 10 and rowJiyo_ 5, that
                    // means at most 13 records.
                    bool flg = ((isGokei_ && count <= row_ - 1 + (rowJiyo_ - 1)) ? false : true);

                    for (int i = row_ - 1; i < count; i++)
                    {
                        // Before each import, a continuation page that already holds rowJiyo_ - 1
                        // lines is closed with a subtotal over rows numbered above the previous
                        // page's end. With row_ 10, rowJiyo_ 5 and 20 records: at 14 rows the
                        // subtotal uses VIEWIDX > 10, and at 19 rows VIEWIDX > 15, each taking the
                        // four records on its page.
                        if (flg && (rowJiyo_ - 1) == ((tempTable.Rows.Count - row_) % rowJiyo_))
                        {
                            tempTable.Rows.Add(PrintUtility.GetKei(tempTable, string.Format("VIEWIDX > {0}",
                                tempTable.Rows.Count - (rowJiyo_ - 1)), -1));
                        }
                        tempTable.ImportRow(rows[i]);
                        // Continues the same position-plus-one numbering, so later filters still
                        // line up with row positions.
                        tempTable.Rows[tempTable.Rows.Count - 1]["VIEWIDX"] = tempTable.Rows.Count + 1;
                    }
                    if (flg)
                    {
                        // Leaves one more free line when a grand total must follow, so the last
                        // page's subtotal sits just above it.
                        int kei = isGokei_ ? 2 : 1;

                        // Pads the last page so its closing subtotal lands in place. Continuing
                        // the example: 23 rows leave 3 on the last page, one blank is added, and
                        // the final subtotal takes VIEWIDX > 20, giving 25 rows, i.e. three full
                        // continuation pages.
                        for (int i = (tempTable.Rows.Count - row_) % rowJiyo_; i < rowJiyo_ - kei; i++)
                        {
                            tempTable.Rows.Add(PrintUtility.GetRowEmpty(tempTable));
                        }
                        tempTable.Rows.Add(PrintUtility.GetKei(tempTable,
                            string.Format("VIEWIDX > {0}", tempTable.Rows.Count - (rowJiyo_ - kei)), -1));
                    }

                    // The grand total is padded to the last line of its page and built from
                    // VIEWIDX > row_ with -2. It then replaces the C columns of the first-page
                    // subtotal row.
                    if (isGokei_)
                    {
                        for (int i = (tempTable.Rows.Count - row_) % rowJiyo_; i < rowJiyo_ - 1; i++)
                        {
                            tempTable.Rows.Add(PrintUtility.GetRowEmpty(tempTable));
                        }

                        tempTable.Rows.Add(PrintUtility.GetKei(tempTable, string.Format("VIEWIDX > {0}", row_), -2));

                        // Index row_ - 1 is the subtotal row added after the first page.
                        tempTable.Rows[row_ - 1].BeginEdit();
                        foreach (DataColumn col in Table_.Columns)
                        {
                            if (col.ColumnName[0] == 'C')
                            {
                                // Values come from the grand-total row just added, the last row of
                                // tempTable; only columns of Table_ whose names start with C are
                                // copied.
                                tempTable.Rows[row_ - 1][col.ColumnName] = tempTable.Rows[tempTable.Rows.Count - 1][col.ColumnName];
                            }
                        }
                        tempTable.Rows[row_ - 1]["VIEWIDX"] = -2;
                        tempTable.Rows[row_ - 1].EndEdit();
                    }
                }
                return tempTable;
            }
            finally
            {
                // Runs on every exit path, including exceptions: tempTable is disposed, and
                // workTbl is cleared and disposed.
                tempTable.Dispose();
                workTbl.Clear();
                workTbl.Dispose();
            }
        }
    }
}
