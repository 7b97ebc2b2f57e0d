namespace QuateLor.Portable.Services.PushQuoteService
{
    /// <summary>
    /// The quote connection to the HOSE hub; registered as its own singleton.
    /// </summary>
    public interface IHoQuoteService : IQuoteService
    {
    }
}
