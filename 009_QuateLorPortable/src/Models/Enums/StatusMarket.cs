namespace QuateLor.Portable.Models.Enums
{
    /// <summary>
    /// The market session as the quote screens need it: the opening (ATO) or closing (ATC)
    /// auction, or any other state.
    /// </summary>
    public enum StatusMarket
    {
        Other,
        Ato,
        Atc
    }
}
