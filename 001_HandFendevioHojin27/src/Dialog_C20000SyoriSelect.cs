/*
 * Asks whether to adjust past-year rates or to choose current-year processing, and reports the
 * answer only through DialogResult. The past-year option starts selected, and the OK handler turns
 * the result into Yes or No. Callers must branch on Yes and No rather than OK. Cancel comes
 * through unchanged because this handler runs only on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 第二十号様式の処理選択（地方法人税の対象の事業年度）：過年度の税率の調整（Yes → Dialog_C20000Syori）か、
    /// 当事業年度の処理選択（No → Dialog_C06000Syori）かを選びます。キャンセルは Cancel です。
    /// </summary>
    public class Dialog_C20000SyoriSelect : FormDialogBaseHojin
    {
        private readonly RadioButton radioKanendo;
        private readonly RadioButton radioTouki;

        public Dialog_C20000SyoriSelect(DataManager dataManager_, String formName_)
            : base(dataManager_, formName_)
        {
            this.Title = "第二十号様式　処理選択";
            this.buttonHelp.Visible = false;
            this.ClientSize = new Size(469, 220);
            // Both radio buttons sit in the same group box, so checking one clears the other.
            this.radioKanendo = new RadioButton { Name = "radioKanendo", Text = "過年度の税率を調整する（税率の一律2.6％控除）", AutoSize = true, Location = new Point(30, 40), Checked = true };
            this.radioTouki = new RadioButton { Name = "radioTouki", Text = "当事業年度の処理を選択する", AutoSize = true, Location = new Point(30, 80) };
            this.ultraGroupBox1.Controls.Add(this.radioKanendo);
            this.ultraGroupBox1.Controls.Add(this.radioTouki);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // ボタンの DialogResult（OK）の後に走るので、ここで Yes・No に置き換えます。
            this.DialogResult = this.radioKanendo.Checked ? DialogResult.Yes : DialogResult.No;
        }
    }
}
