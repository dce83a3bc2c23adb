namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// チェックで見つかったエラーの一件
    /// </summary>
    public class SchemaErrorClass
    {
        public string ID { get; set; }
        public string Kubun { get; set; }
        public string TyohyoName { get; set; }
        public string FieldNo { get; set; }
        public int ViewIdx { get; set; }
        public string Message { get; set; }
    }
}
