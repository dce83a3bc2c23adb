/*
 * Edits the tax accountant profile in a fixed dialog and stores it in a tab-separated text file,
 * with one "key<TAB>value" line for each FIELDS entry. The constructor reads the file through
 * LoadMaster and adds a label and an input for each FIELDS row, keeping each input in _controls
 * under its key. Pressing OK runs SaveMaster, which writes the Values snapshot back to the file.
 * LoadMaster always returns every FIELDS key, with an empty string for anything missing, and
 * DefaultZeirishiSet copies that dictionary into a DataManager when the file exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 税理士の基本情報（税理士区分・氏名・事務所名・肩書・電話番号・直接受任）の入力。
    /// 入力した情報は利用者のアプリケーションデータのフォルダの ZeirishiMaster.txt に保存し、
    /// 新しいデータの既定値（DefaultZeirishiSet）と税理士基本情報一括変更に使います。
    /// </summary>
    public class FormZeirishiMaster : FormBase
    {
        /// <summary>
        /// 税理士の項目と名前
        /// </summary>
        public static readonly string[][] FIELDS =
        {
            new string[] { "X_ZEIRISHIKBN", "税理士区分" },
            new string[] { "X_ZEIRISHINM", "税理士氏名" },
            new string[] { "X_ZEIRISHIJIMUSYONM", "事務所名" },
            new string[] { "X_ZEIRISHIKATAGAKI", "肩書" },
            new string[] { "X_ZEIRISHITELtel1", "電話番号（市外局番）" },
            new string[] { "X_ZEIRISHITELtel2", "電話番号（局番）" },
            new string[] { "X_ZEIRISHITELtel3", "電話番号（番号）" },
            new string[] { "X_ZEIRISHITYOKUSETUZYUNIN", "直接受任の税理士" },
        };

        /// <summary>
        /// 税理士区分（値：名前）
        /// </summary>
        private static readonly string[] KUBUN = { "0：税理士", "1：税理士法人" };

        /// <summary>
        /// Holds the input control for each FIELDS key in FIELDS order; Values reads it, so every
        /// entry must be either a ComboBox or a TextBox.
        /// </summary>
        private readonly Dictionary<string, Control> _controls = new Dictionary<string, Control>();

        public FormZeirishiMaster()
        {
            this.Text = "税理士基本情報";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
            Dictionary<string, string> master = LoadMaster();
            foreach (string[] field in FIELDS)
            {
                Control control;
                if (field[0] == "X_ZEIRISHIKBN")
                {
                    ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
                    combo.Items.AddRange(KUBUN);
                    // Picks the KUBUN entry whose text starts with the saved code plus the
                    // full-width colon, so a saved "1" matches "1：税理士法人" at index 1; an empty or
                    // unknown code gives -1, which Math.Max turns into the first entry.
                    combo.SelectedIndex = Math.Max(0, Array.FindIndex(KUBUN, k => k.StartsWith(master[field[0]] + "：")));
                    control = combo;
                }
                else
                {
                    // Telephone parts get a narrow box and every other field a wide one;
                    // master[field[0]] never throws because LoadMaster fills every FIELDS key.
                    control = new TextBox { Width = field[0].StartsWith("X_ZEIRISHITEL") ? 80 : 300, Text = master[field[0]] };
                }
                control.Name = field[0];
                _controls[field[0]] = control;
                // The label goes in column 0 and the input in column 1 of the current row;
                // RowCount then advances so the next field lands below.
                table.Controls.Add(new Label { Text = field[1], AutoSize = true, Anchor = AnchorStyles.Left }, 0, table.RowCount);
                table.Controls.Add(control, 1, table.RowCount);
                table.RowCount++;
            }
            Button ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            // The save runs from the Click handler while the button's DialogResult ends the dialog
            // with OK; cancelling writes nothing.
            ok.Click += (sender, e) => this.SaveMaster();
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            table.Controls.Add(buttons, 1, table.RowCount);
            this.Controls.Add(table);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>
        /// 保存する税理士の情報のファイル
        /// </summary>
        public static string FilePath
        {
            get { return Path.Combine(ConfigManager.ConfigSetting.ApplicationFolder, "ZeirishiMaster.txt"); }
        }

        /// <summary>
        /// 入力した税理士の情報（項目と値）
        /// </summary>
        private Dictionary<string, string> Values
        {
            get
            {
                // A combo value keeps only the code before the full-width colon, so "0：税理士" is
                // stored as "0", the form the constructor matches again; text values are trimmed.
                return _controls.ToDictionary(c => c.Key, c => c.Value is ComboBox ? Convert.ToString(((ComboBox)c.Value).SelectedItem).Split('：')[0] : c.Value.Text.Trim());
            }
        }

        /// <summary>
        /// 入力した情報を保存します（OK）。
        /// </summary>
        private void SaveMaster()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, this.Values.Select(v => v.Key + "\t" + v.Value));
        }

        /// <summary>
        /// 保存した税理士の情報（無い項目は空）
        /// </summary>
        public static Dictionary<string, string> LoadMaster()
        {
            Dictionary<string, string> master = FIELDS.ToDictionary(f => f[0], f => "");
            if (File.Exists(FilePath))
            {
                // Splitting into at most two parts keeps any tab inside a value; lines without a
                // tab or with an unknown key are ignored, and a repeated key keeps its last value.
                foreach (string[] line in File.ReadAllLines(FilePath).Select(l => l.Split(new char[] { '\t' }, 2)))
                {
                    if (line.Length == 2 && master.ContainsKey(line[0]))
                    {
                        master[line[0]] = line[1];
                    }
                }
            }
            return master;
        }

        /// <summary>
        /// 新しいデータに、保存した税理士の情報を入れます（保存した情報が無ければ何もしません）。
        /// </summary>
        public static void DefaultZeirishiSet(DataManager D_)
        {
            // With a saved file every field is written, so a field that is empty or absent in the
            // file clears the matching item in D_.
            if (!File.Exists(FilePath))
            {
                return;
            }
            foreach (KeyValuePair<string, string> field in LoadMaster())
            {
                D_[field.Key].SS = field.Value;
            }
        }
    }
}
