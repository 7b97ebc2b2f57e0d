// Stand-in for the data-layer enums of DevExpress.Data (not served): the values the component suite's code reads.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    public enum AutoFilterCondition
    {
        Like,
        Equals
    }

    public enum ColumnGroupInterval
    {
        Default,
        Value,
        DateYear
    }
}

namespace DevExpress.Data.Filtering.Exceptions
{
}
