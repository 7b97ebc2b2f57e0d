namespace QuateLor.Portable.Models
{
    /// <summary>
    /// One foreign market index (s=world_indices): name, last value and change.
    /// </summary>
    public class WorldIndices
    {
        public string IndexName { get; set; }
        public string IndexValue { get; set; }
        public string Change { get; set; }
        public string ChangePercent { get; set; }
    }
}
