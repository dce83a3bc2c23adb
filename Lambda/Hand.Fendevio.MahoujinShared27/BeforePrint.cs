using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.MahoujinShared27
{
    /// <summary>
    /// 白紙印刷の印刷の直前（文書を変えられます）
    /// </summary>
    public delegate void BeforePrint(ref HandDocument document_);
}
