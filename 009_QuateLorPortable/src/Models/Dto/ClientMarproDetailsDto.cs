namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// The client's margin-product account summary as the MarPro page shows it.
    /// </summary>
    public class ClientMarproDetailsDto : ClientMarproDetails
    {
    }
}
