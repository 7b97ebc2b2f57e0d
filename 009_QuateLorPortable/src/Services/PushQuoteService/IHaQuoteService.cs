namespace QuateLor.Portable.Services.PushQuoteService
{
    /// <summary>
    /// The quote connection to the HNX hub; registered as its own singleton.
    /// </summary>
    public interface IHaQuoteService : IQuoteService
    {
    }
}
