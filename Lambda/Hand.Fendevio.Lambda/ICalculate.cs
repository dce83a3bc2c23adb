using System;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 演算クラスのインターフェイス
    /// </summary>
    /// <remarks>
    /// DataManager がプログラムのアセンブリから実装クラスを探し、FormName ごとに呼び出します。
    /// </remarks>
    public interface ICalculate
    {
        /// <summary>
        /// 演算クラスのあるフォームの名称
        /// </summary>
        string FormName { get; }

        /// <summary>
        /// 演算を実行します。
        /// </summary>
        /// <param name="D">データ</param>
        /// <param name="eventArgs_">イベントから呼ばれた場合はそのイベント情報</param>
        void Calculate(DataManager D, EventArgs eventArgs_);
    }
}
