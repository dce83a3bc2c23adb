using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Hojin27
{
    public partial class Dialog_H07010Syori : Hand.Fendevio.Lambda.FormDialogBaseHojin
    {        
        public Dialog_H07010Syori(Hand.Fendevio.Lambda.DataManager dataManager_, String formName_)
            : base(dataManager_, formName_)
        {
            InitializeComponent();
        }

        private void Dialog_H07010Shori_Load(object sender, EventArgs e)
        {            
            this.checkBox1.Checked = (this.dataManager["H07010_T_6_1_1"].I == 1);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only OK writes the item. An unticked box stores "0" rather than leaving the item as
            // it was.
            this.dataManager["H07010_T_6_1_1"].SC = (this.checkBox1.Checked == true) ? "1" : "0";
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            Hand.Fendevio.Lambda.ShowHelp.ShowPDFHelp(41);
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        private void Dialog_H07010Shori_KeyDown(object sender, KeyEventArgs e)
        {
            // F1キー押下でヘルプ表示
            if (Keys.F1 == e.KeyCode)
            {
                buttonHelp_Click(sender, e);
            }
        }
    }
}
