namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Loading spinner under the name the stock detail views use; it is the app's LoadView.
    /// </summary>
    public class ProgressView : LoadView
    {
    }
}
