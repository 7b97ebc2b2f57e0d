// Stand-in for DryIoc (not served here): the app only imports the namespace; Prism.DryIoc.PrismApplication is beside it.
namespace DryIoc
{
    internal static class DryIocNamespace
    {
    }
}
