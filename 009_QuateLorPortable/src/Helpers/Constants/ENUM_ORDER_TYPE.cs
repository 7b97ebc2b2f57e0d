namespace QuateLor.Portable.Helpers.Constants
{
    /// <summary>
    /// Order side; its name ("BUY" or "SELL") is the BUYSELL value passed to the order screen.
    /// </summary>
    public enum ENUM_ORDER_TYPE
    {
        BUY,
        SELL
    }
}
