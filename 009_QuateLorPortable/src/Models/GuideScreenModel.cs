namespace QuateLor.Portable.Models
{
    /// <summary>
    /// One screen of a user guide: its position (from 0), the picture shown and the kind of
    /// screen.
    /// </summary>
    public class GuideScreenModel
    {
        public int Id { get; set; }
        public string ImageGuide { get; set; }
        public int TypeGuide { get; set; }
    }
}
