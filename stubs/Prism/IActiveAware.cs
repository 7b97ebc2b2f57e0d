// Stand-in for Prism (not served here): a page or view model told whether its tab is the selected one.
using System;

namespace Prism
{
    public interface IActiveAware
    {
        bool IsActive { get; set; }

        event EventHandler IsActiveChanged;
    }
}
