/*
 * Declaration kinds whose values are X_SHINKOKUKBNkubunCD codes; some names alias another's value.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 申告の種類（値は X_SHINKOKUKBNkubunCD のコード）
    /// </summary>
    public enum ShinkokuKubunCD
    {
        /// <summary>確定申告</summary>
        確定 = 1,
        /// <summary>
        /// These aliases equal 確定 (1), so code 1 cast here matches all three names, and its
        /// ToString may give any of them.
        /// </summary>
        確定申告 = 確定,
        Kakutei = 確定,
        /// <summary>中間申告</summary>
        middle = 2,
        appendix = middle,
        /// <summary>修正申告</summary>
        修正申告 = 3,
        Syusei = 修正申告,
        /// <summary>予定申告（前期実績による）</summary>
        予決 = 27,
        /// <summary>X_SHINKOKUKBNkubunCD では使わない種類</summary>
        期限延長の承認申請 = 101,
        hyou2 = 102,
        SourceTaxDecision = 103,
    }
}
