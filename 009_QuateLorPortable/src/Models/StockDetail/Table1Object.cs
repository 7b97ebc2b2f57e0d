namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// A payload whose rows sit under "Table1".
    /// </summary>
    public class Table1Object<T>
    {
        public T Table1 { get; set; }
    }
}
