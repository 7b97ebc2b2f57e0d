/*
 * Internal service that reports whether the platform culture uses a 24-hour clock.
 */
namespace DevExpress.XamarinForms.Editors.Internal
{
    interface IPlatformCultureService
    {
        bool Is24HourFormatCulture { get; }
    }
}
