namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// Outer wrapper of the news service's reply: the payload sits under "Data".
    /// </summary>
    public class JsonObject<T>
    {
        public T Data { get; set; }
    }
}
