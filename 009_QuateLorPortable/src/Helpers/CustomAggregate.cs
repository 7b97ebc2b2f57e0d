/*
 * Syncfusion summary aggregate that computes no number. When the grid calculates a summary, it
 * sets TitleHeader to the upper-cased TitleParent of the first FinancialBalanceTable1Dto in the
 * items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using QuateLor.Portable.Models.Dto;
using System.Linq;
using System.Net.NetworkInformation;
using Syncfusion.Data;

namespace QuateLor.Portable.Helpers
{
    class CustomAggregate : ISummaryAggregate
    {
        public CustomAggregate()
        {

        }

        public string TitleHeader { get; set; }

        Action<IEnumerable, string, PropertyDescriptor> ISummaryAggregate.CalculateAggregateFunc()
        {
            return (items, property, pd) =>
            {
                // If the items are not FinancialBalanceTable1Dto, or the group is empty, there is
                // nothing to read and the next line throws.
                var datasource = items as IEnumerable<FinancialBalanceTable1Dto>;
                TitleHeader = datasource.FirstOrDefault().TitleParent.ToUpper();
            };
        }
    }
}
