namespace QuateLor.Portable.Configurations
{
    public class Language
    {
        public Language(int id, string cultureName, string name)
        {
            Id = id;
            CultureName = cultureName;
            Name = name;
        }

        public int Id { get; }
        public string CultureName { get; }
        public string Name { get; }
    }
}
