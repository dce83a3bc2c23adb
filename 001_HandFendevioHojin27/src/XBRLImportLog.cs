namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 財務諸表の取込みで取り込まなかった行の記録
    /// </summary>
    public class XBRLImportLog
    {
        /// <summary>ファイルの行の番号（1 から）</summary>
        public int LineNo { get; set; }

        /// <summary>帳票名</summary>
        public string Cyohyo { get; set; }

        /// <summary>科目名</summary>
        public string Kamoku { get; set; }

        /// <summary>金額（当期）</summary>
        public string Value { get; set; }

        /// <summary>取り込まなかった理由</summary>
        public string Reason { get; set; }
    }
}
