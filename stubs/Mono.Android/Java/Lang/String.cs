// Stand-in for Java.Lang.String (Mono.Android): a .NET string wrapped as a char sequence.
namespace Java.Lang
{
    public sealed class String : Object, ICharSequence
    {
        private readonly string _value;

        public String(string value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
