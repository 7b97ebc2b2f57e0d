// Stand-in for Syncfusion.SfDataGrid.XForms.GridSummaryColumn (not served): a summary of one column of a
// group; Format names a property of CustomAggregate ("{TitleHeader}") read after it has run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Syncfusion.Data;

namespace Syncfusion.SfDataGrid.XForms
{
    public class GridSummaryColumn
    {
        public string Name { get; set; }

        public string MappingName { get; set; }

        public string Format { get; set; }

        public SummaryType SummaryType { get; set; }

        public ISummaryAggregate CustomAggregate { get; set; }

        internal string Compute(IList items)
        {
            if (SummaryType == SummaryType.CountAggregate || CustomAggregate == null)
            {
                return (Format ?? "{Count}").Replace("{Count}", items.Count.ToString());
            }
            var first = items.Cast<object>().FirstOrDefault();
            var descriptor = first == null ? null : TypeDescriptor.GetProperties(first)[MappingName ?? string.Empty];
            var typed = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(first?.GetType() ?? typeof(object)));
            foreach (var item in items)
            {
                typed.Add(item);
            }
            CustomAggregate.CalculateAggregateFunc()(typed, MappingName, descriptor);
            var text = Format ?? string.Empty;
            foreach (var property in CustomAggregate.GetType().GetProperties())
            {
                text = text.Replace("{" + property.Name + "}", property.GetValue(CustomAggregate)?.ToString());
            }
            return text;
        }
    }
}
