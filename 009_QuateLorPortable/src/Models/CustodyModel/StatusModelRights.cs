namespace QuateLor.Portable.Models.CustodyModel
{
    /// <summary>
    /// One choice of the rights-status filter: Name is the status text the server writes in a
    /// right's status, matched by substring.
    /// </summary>
    public class StatusModelRights
    {
        public StatusModelRights()
        {
        }

        public StatusModelRights(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
