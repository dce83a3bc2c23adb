/*
 * Sets the title, the placement over the parent and the taskbar hiding of a folder selection
 * dialog. It adds no controls.
 */
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.FormMainPart
{
    /// <summary>
    /// フォルダの選択
    /// </summary>
    public class DialogSelectFolder : FormBase
    {
        public DialogSelectFolder()
        {
            this.Text = "フォルダの選択";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
