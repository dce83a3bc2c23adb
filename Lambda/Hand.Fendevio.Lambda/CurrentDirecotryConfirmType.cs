/*
 * Type of DataManager.IsSaveSameDirectory, with the single value Vacant.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 保存先を開いたフォルダにするかの確認
    /// </summary>
    public enum CurrentDirecotryConfirmType
    {
        Vacant,
    }
}
