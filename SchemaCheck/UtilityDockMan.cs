/*
 * Opens or closes the dock pane that holds the schema error list, and returns its dock area,
 * finding the pane by FormMainBase.SCHEMA_PANE_KEY.
 */
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinDock;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// スキーマチェックのエラーのペインの開閉
    /// </summary>
    public static class UtilityDockMan
    {
        /// <summary>
        /// エラーのペインを開く（open_）・閉じる
        /// </summary>
        public static void SchemaCheckPaneForceOpenClose(UltraDockManager dockManager_, bool open_)
        {
            DockableControlPane pane = dockManager_.ControlPanes[FormMainBase.SCHEMA_PANE_KEY];
            if (open_)
            {
                pane.Show();
            }
            else
            {
                pane.Close();
            }
        }

        /// <summary>
        /// エラーのペインのドッキングの領域
        /// </summary>
        public static object GetSchemaCheckDockAreaPane(UltraDockManager dockManager_)
        {
            return dockManager_.ControlPanes[FormMainBase.SCHEMA_PANE_KEY].DockAreaPane;
        }
    }
}
