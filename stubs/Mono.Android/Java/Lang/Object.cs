// Stand-in for Java.Lang.Object (Mono.Android): the base of every Android type; here a plain .NET object.
namespace Java.Lang
{
    public class Object
    {
    }
}
