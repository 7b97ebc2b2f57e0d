// Stand-in for Java.Lang.ICharSequence (Mono.Android): text as Android APIs take it.
namespace Java.Lang
{
    public interface ICharSequence
    {
    }
}
