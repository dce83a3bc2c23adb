/*
 * Defines the input controls a screen binds to Cells, plus shared screen settings. Each control
 * implements ILaEditor and exchanges an item's value as a string through SetValue and GetValue.
 * Text is passed as typed, choices as zero-based position strings and checks as "1" or "0".
 * ControlsManager is a lazily created single instance holding the display DPI.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 一つの項目を入力するコントロール（画面が Cell を結び付けます）。
    /// </summary>
    public interface ILaEditor
    {
        Cell Cell { get; set; }
        int CurrentRecordNum { get; set; }
        DataItem DataItem { get; set; }

        /// <summary>
        /// 項目の値を表示します。
        /// </summary>
        void SetValue(string value_);

        /// <summary>
        /// 入力された値
        /// </summary>
        string GetValue();
    }

    /// <summary>
    /// 文字・金額の入力
    /// </summary>
    public class laTextBox : TextBox, ILaEditor
    {
        public Cell Cell { get; set; }
        public int CurrentRecordNum { get; set; }
        public DataItem DataItem { get; set; }
        public bool IsInput { get; set; }

        public void SetValue(string value_)
        {
            this.Text = value_;
        }

        public string GetValue()
        {
            return this.Text;
        }
    }

    /// <summary>
    /// 選択肢の入力（値は選んだ位置。選択肢が無ければ入力した文字）
    /// </summary>
    public class laComboBox : ComboBox, ILaEditor
    {

        public Cell Cell { get; set; }
        public int CurrentRecordNum { get; set; }
        public DataItem DataItem { get; set; }
        public bool IsInput { get; set; }
        public bool IsNoChangeBeforeCalc { get; set; }

        public void SetValue(string value_)
        {
            // With no items the combo acts as free text, and the value is the typed text rather
            // than a position.
            if (this.Items.Count == 0)
            {
                this.Text = value_;
                return;
            }
            int index;
            // A number within the item range selects that item, and anything else clears the
            // selection. With three items, "2" selects the third, while "5" or "x" selects none.
            this.SelectedIndex = int.TryParse(value_, out index) && index >= 0 && index < this.Items.Count ? index : -1;
        }

        public string GetValue()
        {
            if (this.Items.Count == 0)
            {
                return this.Text;
            }
            // No selection yields an empty string, the same result that SetValue produces for an
            // invalid value.
            return this.SelectedIndex < 0 ? "" : this.SelectedIndex.ToString();
        }
    }

    /// <summary>
    /// チェックの入力（"1" / "0"）
    /// </summary>
    public class laCheckBox : CheckBox, ILaEditor
    {
        public Cell Cell { get; set; }
        public int CurrentRecordNum { get; set; }
        public DataItem DataItem { get; set; }

        public void SetValue(string value_)
        {
            // Only exactly "1" checks the box. Any other value, including null, clears it, and
            // GetValue then returns "0".
            this.Checked = value_ == "1";
        }

        public string GetValue()
        {
            return this.Checked ? "1" : "0";
        }
    }

    /// <summary>
    /// laRadioGroup の選択肢
    /// </summary>
    public class laRadioButton : RadioButton
    {
    }

    /// <summary>
    /// 選択肢の入力（値は選んだボタンの位置）
    /// </summary>
    public class laRadioGroup : Panel, ILaEditor
    {
        private readonly List<laRadioButton> _radioButton = new List<laRadioButton>();

        public Cell Cell { get; set; }
        public int CurrentRecordNum { get; set; }
        public DataItem DataItem { get; set; }
        public bool IsDBFirstSetting { get; set; }

        /// <summary>
        /// 選択肢（順に 0, 1, 2 …）
        /// </summary>
        public List<laRadioButton> RadioButton
        {
            get { return _radioButton; }
        }

        public void SetValue(string value_)
        {
            int index;
            // A failed parse leaves index at 0, so an empty or non-numeric value checks the first
            // button. A value outside the list, such as 5 or -1, unchecks them all.
            int.TryParse(value_, out index);
            for (int i = 0; i < _radioButton.Count; i++)
            {
                _radioButton[i].Checked = i == index;
            }
        }

        public string GetValue()
        {
            // The value is the position of the first checked button in RadioButton, and none
            // checked gives an empty string. List order, not screen order, defines the values, and
            // buttons that are only in Controls are not counted.
            int index = _radioButton.FindIndex(r => r.Checked);
            return index < 0 ? "" : index.ToString();
        }
    }

    /// <summary>
    /// 画面のボタン
    /// </summary>
    public class laButton : Button, ILaEditor
    {
        public laButton()
        {
        }

        public laButton(IContainer container_)
        {
            // Adding the button to the container ties its disposal to that container.
            container_.Add(this);
        }

        public Cell Cell { get; set; }
        public int CurrentRecordNum { get; set; }
        public DataItem DataItem { get; set; }

        public void SetValue(string value_)
        {
        }

        public string GetValue()
        {
            // A button carries no value: SetValue ignores its input, and GetValue returns null
            // rather than an empty string.
            return null;
        }
    }

    /// <summary>
    /// 演算された項目の色
    /// </summary>
    public enum LaColorIndex
    {
        Single,
        Teal,
    }

    /// <summary>
    /// 明細の種類
    /// </summary>
    public enum MeisaiType
    {
        SINGLE,
        Oyako,
    }

    /// <summary>
    /// 画面のコントロールの共通の設定
    /// </summary>
    public class ControlsManager
    {
        private static ControlsManager _instance;

        private ControlsManager()
        {
            // The DPI is read once, from the screen's graphics, when the instance is first
            // created; DpiX is truncated to an int and later DPI changes are not seen.
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero))
            {
                this.DPI = (int)g.DpiX;
            }
        }

        public static ControlsManager GetInstance()
        {
            // The instance is created on the first call, and every later call returns that same
            // instance.
            return _instance ?? (_instance = new ControlsManager());
        }

        /// <summary>
        /// 画面の DPI
        /// </summary>
        public int DPI { get; private set; }
    }
}
