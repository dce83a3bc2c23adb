/*
 * Base form for the screens. It sets KeyPreview so the form sees key presses before the focused
 * control, calls BeforeLoadFormSetting just before the Load event, and owns one ToolTip shared by
 * all controls on the form.
 */
using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 画面の基本：ツールチップと、表示の前の設定（BeforeLoadFormSetting）。
    /// </summary>
    public class FormBase : Form
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public FormBase()
        {
            this.KeyPreview = true;
        }

        /// <summary>
        /// 表示の前（Load の前）の設定。派生クラスで大きさなどを変えます。
        /// </summary>
        protected virtual void BeforeLoadFormSetting()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad, so size and setting changes made by overrides are in place
            // before any Load handler sees the form.
            this.BeforeLoadFormSetting();
            base.OnLoad(e);
        }

        /// <summary>
        /// コントロールのツールチップを設定します。
        /// </summary>
        public void SetTooltip(Control control_, string text_, string title_)
        {
            // The shared ToolTip keeps one text per control; calling again for the same control
            // replaces its text.
            _toolTip.SetToolTip(control_, text_);
        }

        /// <summary>
        /// ツールチップを表示するか
        /// </summary>
        public void SetTooltipEnable(bool enable_)
        {
            _toolTip.Active = enable_;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The ToolTip is a component rather than a child control, so it is disposed here
                // explicitly together with the form.
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
