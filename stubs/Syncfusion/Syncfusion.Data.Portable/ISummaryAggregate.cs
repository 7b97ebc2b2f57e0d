// Stand-in for Syncfusion.Data.ISummaryAggregate (not served): a custom summary over a group's items.
using System;
using System.Collections;
using System.ComponentModel;

namespace Syncfusion.Data
{
    public interface ISummaryAggregate
    {
        Action<IEnumerable, string, PropertyDescriptor> CalculateAggregateFunc();
    }
}
