/*
 * Carries chart data with the names of its value and category fields.
 */
using System;
using System.Data.Entity;

namespace braneTra.Common
{
    public class ChartInfo
    {

        public Object data { get; set; }
        public string valueField { get; set; }
        public string categoryField { get; set; }

    }
}
