/*
 * Gives this partial calculator class a fixed form identifier through the ICalculate FormName
 * property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 申告書作成画面の演算クラス
    /// </summary>
    public partial class CorporateTaxCalculator : ICalculate
    {
        #region 演算クラスのあるフォームの名称
        /// <summary>
        /// 演算クラスのあるフォームの名称
        /// </summary>
        public string FormName
        {
            // Returns the same constant on every call and reads no instance state.
            get { return "C06000"; }
        }
        #endregion
    }
}
