namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// The client's margin-product (MarPro) account summary, first table of the MarPro detail reply.
    /// </summary>
    public class ClientMarproDetails
    {
    }
}
