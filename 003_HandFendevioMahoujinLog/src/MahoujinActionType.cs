/*
 * Lists the kinds of action a log entry can record, with None as zero.
 */
namespace Hand.Fendevio.MahoujinLog
{
    public enum MahoujinActionType
    {
        None = 0,
        /// <summary>
        /// Later members count up from 1 in declaration order, so inserting or reordering one
        /// shifts all that follow.
        /// </summary>
        起動,
        終了,
        新規作成,
        開く,
        保存,
        別名保存,
        バックアップ,
        リストア,
        削除,
        作業フォルダの変更,
        フォルダの削除,
        ごみ箱から削除,
        ごみ箱から戻す,
        ステータス変更,
        データ繰越,
        データ変換,
        予定申告データ作成,
        修正申告データ作成,
        訂正データ作成,
        前年度データ読込,
        準備入力データ読込,
        準備データ作成,
        自動バージョンアップ,
        税理士情報マスター_新規,
        税理士情報マスター_変更,
        税理士情報マスター_削除,
        税理士情報マスター_コピー,
        税理士情報マスター_読込,
        税理士情報マスター_出力,
        税理士マスタへ登録,
        税理士一括処理,
        自動保存ファイル生成,
        自動保存ファイル削除,
        出荷状態に戻す,
        データ回復,
    }
}
