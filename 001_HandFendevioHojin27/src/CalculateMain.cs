using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 全帳票の演算
    /// </summary>
    public static class CalculateMain
    {
        /// <summary>
        /// 全帳票の演算クラスを、値が変わらなくなるまで繰り返し実行します。
        /// </summary>
        /// <param name="D">DataManager</param>
        /// <param name="eventArgs_">演算の条件</param>
        public static void AllExecute(DataManager D, EventArgs eventArgs_)
        {
            D.InvokeAllCalculate(eventArgs_);
        }
    }
}
