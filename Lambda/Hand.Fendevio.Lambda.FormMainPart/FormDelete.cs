/*
 * Deletes the checked data files. Execute refuses if any checked data is the one open in the main
 * screen. Otherwise it asks for confirmation with the count, deletes each file through ForEachData
 * and reports how many were deleted.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// データの削除：チェックしたデータのファイルを、確認の後に削除します（開いているデータは削除しません）。
    /// </summary>
    public class FormDelete : FormDataListBase
    {
        public FormDelete()
        {
            this.Text = "削除";
            this.buttonExecute.Text = "削除";
        }

        protected override bool Execute(List<FendevioData> datas_)
        {
            // Only the first open data found is named in M204.
            FendevioData open = datas_.FirstOrDefault(d => this.IsOpenData(d));
            if (open != null)
            {
                this.MessageMan.MessageShow("M204", Path.GetFileName(open.FilePath));
                return false;
            }
            // Any answer other than M205Yes cancels, and returning false keeps the form open.
            if (this.MessageMan.MessageShow("M205", datas_.Count.ToString()) != "M205Yes")
            {
                return false;
            }
            int count = this.ForEachData(datas_, data => File.Delete(data.FilePath));
            this.MessageMan.MessageShow("M206", new string[] { this.Text, count.ToString() });
            // Returns true even when no file was deleted, so the form always closes with OK after
            // the attempt.
            return true;
        }
    }
}
