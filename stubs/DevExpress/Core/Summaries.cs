// Stand-in for the data controller's summaries (DevExpress.XamarinForms.Core, not served): a named field's count,
// sum, minimum, maximum or average over the controller's rows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XamarinForms.Core.Internal
{
    public enum SummaryTypeCore
    {
        Count,
        Sum,
        Min,
        Max,
        Average,
        SortedList,
        Custom
    }

    public class DataSummary
    {
        public DataSummary(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; set; }

        public SummaryTypeCore Type { get; set; }

        public bool IsGroupSummary { get; set; }

        public object SummaryValue { get; internal set; }

        public object GetSummaryValue()
        {
            return SummaryValue;
        }
    }

    /// <summary>The summaries of one kind; Reset recomputes them over the controller's rows.</summary>
    public class DataSummaryCollection : Collection<DataSummary>
    {
        private readonly DataController _controller;

        public DataSummaryCollection(DataController controller)
        {
            _controller = controller;
        }

        public void Reset()
        {
            foreach (var summary in this)
            {
                summary.SummaryValue = Compute(summary);
            }
        }

        public void ResetSortedIndicesSummaries()
        {
            foreach (var summary in this.Where(s => s.Type == SummaryTypeCore.SortedList))
            {
                summary.SummaryValue = Compute(summary);
            }
        }

        private object Compute(DataSummary summary)
        {
            var values = new List<object>();
            for (var i = 0; i < _controller.RowCount; i++)
            {
                values.Add(_controller.GetRow(i, null)?.GetFieldValue(summary.FieldName));
            }
            var numbers = values.Where(v => v is IConvertible && !(v is string)).Select(v => Convert.ToDouble(v)).ToList();
            switch (summary.Type)
            {
                case SummaryTypeCore.Count:
                    return values.Count;
                case SummaryTypeCore.Sum:
                    return numbers.Sum();
                case SummaryTypeCore.Min:
                    return numbers.Count == 0 ? null : numbers.Min();
                case SummaryTypeCore.Max:
                    return numbers.Count == 0 ? null : numbers.Max();
                case SummaryTypeCore.Average:
                    return numbers.Count == 0 ? null : numbers.Average();
                case SummaryTypeCore.SortedList:
                    return numbers.OrderBy(n => n).ToList();
                default:
                    return null;
            }
        }
    }

    /// <summary>A custom summary being calculated row by row.</summary>
    public class CustomSummaryInfo
    {
        public DataSummary Summary { get; set; }

        public object TotalValue { get; set; }
    }
}
