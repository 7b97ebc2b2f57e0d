// Stand-in for Java.Lang.IllegalArgumentException (Mono.Android): a method was given an argument it cannot take.
namespace Java.Lang
{
    public class IllegalArgumentException : System.Exception
    {
        public IllegalArgumentException(string detailMessage) : base(detailMessage)
        {
        }
    }
}
