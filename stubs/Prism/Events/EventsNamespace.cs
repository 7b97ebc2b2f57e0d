// Stand-in for Prism (not served here): the app imports Prism.Events but uses nothing from it.
namespace Prism.Events
{
    internal static class EventsNamespace
    {
    }
}
