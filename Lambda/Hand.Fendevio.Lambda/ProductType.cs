namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 製品の種類
    /// </summary>
    public enum ProductType
    {
        JLAMBDA,
    }
}
