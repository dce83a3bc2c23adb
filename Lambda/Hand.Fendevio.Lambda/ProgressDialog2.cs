namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 処理中の表示。処理の途中のメッセージはこれを通して表示します。
    /// </summary>
    public class ProgressDialog2
    {
        /// <summary>
        /// メッセージを表示し、押されたボタンの ID を返します。
        /// </summary>
        public string MessageShow(MessageManager messageManager_, string id_, string[] args_)
        {
            return messageManager_.MessageShow(id_, args_);
        }
    }
}
