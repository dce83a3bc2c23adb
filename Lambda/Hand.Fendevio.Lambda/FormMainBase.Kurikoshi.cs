/*
 * Creates a new data file from a saved one for carry-forward, amended or interim returns without
 * touching the data that is open. The chosen file is loaded into a separate DataManager built from
 * the open one, passed through ConvertOnOpen and the caller's convert_, fully recalculated, marked
 * 作成中 and saved next to the source under a free name. The property dialog then works on the
 * result: cancelling it deletes the new file, and OK opens the dialog's FilePath through OpenData
 * and shows the basic-information screen.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.FormMainPart;

namespace Hand.Fendevio.Lambda
{
    public partial class FormMainBase
    {
        /// <summary>
        /// データ繰越・修正申告・予定申告のデータ作成：保存された申告データを選ばせ、変換（convert_）して再計算し、
        /// 新しいファイルに保存して（名前とステータスはプロパティの画面で）開きます。
        /// 変換が取り消されたとき（LambdaCancelException）は何も変えません。
        /// </summary>
        protected void FormKurikoshiShowProc(FormKurikoshiBase f_, Action<DataManager> convert_, string title_, string helpCode_, DialogPropertyEdit property_)
        {
            f_.Text = title_;
            f_.DataFolder = this.configManager.Setting.SelectDirectory;
            if (f_.ShowDialog(this) != DialogResult.OK || f_.SelectedFile == null)
            {
                return;
            }
            string source = f_.SelectedFile;

            // 開いているデータはそのままにして、別の DataManager で変換します。
            DataManager data = new DataManager
            {
                MessageMan = this.messageManagerLambda,
                MessageManKobetu = this.messageManagerKobetu,
                ProgressDialog2 = new ProgressDialog2(),
                Edition = _dataManager.Edition,
                Ban = _dataManager.Ban,
                Version = _dataManager.Version,
            };
            // The new manager copies Edition, Ban and Version from the open one and loads its
            // definition from it before the source file is opened.
            data.LoadDefinition(_dataManager);
            string path;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                data.Open(source);
                data.InvokeEvent = false;
                if (this.ConvertOnOpen != null)
                {
                    this.ConvertOnOpen(data);
                }
                convert_(data);
                data.AllCalculate = true;
                data.InvokeAllCalculate(EventArgs.Empty);
                data["X_STATUS"].SS = DataStatusType.作成中.ToString();
                path = NewFilePath(source, title_);
                data.Save(path);
            }
            catch (LambdaCancelException)
            {
                return;
            }
            catch (Exception ex)
            {
                // Only the listed file and data errors are reported as message M4 and swallowed.
                // Any other exception, or any exception in debug mode, is rethrown, and the cursor
                // is still reset in finally.
                if (this.configManager.Setting.IsDebugMode || !(ex is IOException || ex is InvalidDataException || ex is System.Xml.XmlException
                    || ex is System.Data.ConstraintException || ex is LambdaException || ex is UnauthorizedAccessException))
                {
                    throw;
                }
                this.messageManagerLambda.MessageShow("M4", source, ex.Message);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            property_.Data = FendevioData.Read(path);
            if (property_.ShowDialog(this) != DialogResult.OK)
            {
                // The converted file was already written, so cancelling the property dialog
                // removes it.
                File.Delete(path);
                return;
            }
            if (this.OpenData(property_.FilePath))
            {
                this.ShowKihonJohoTable();
            }
        }

        /// <summary>
        /// 元のデータと同じフォルダの、まだ無い新しいファイルの名前（元の名前_処理の名前）
        /// </summary>
        private static string NewFilePath(string source_, string title_)
        {
            string name = Path.Combine(Path.GetDirectoryName(source_), Path.GetFileNameWithoutExtension(source_) + "_" + title_);
            string path = name + UserControlDataList.EXTENSION;
            // Numbering starts at 2. With source dir\A and title T, the first try is dir\A_T plus
            // EXTENSION, then dir\A_T(2), dir\A_T(3) and so on until a name is free.
            for (int i = 2; File.Exists(path); i++)
            {
                path = name + "(" + i + ")" + UserControlDataList.EXTENSION;
            }
            return path;
        }
    }
}
