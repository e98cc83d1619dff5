using System;
using System.Collections.Generic;
using System.Globalization;

namespace Zaltarex.Config
{
    /// <summary>One row of a config table; a cell is found by the name of the column enum's member.</summary>
    public class CSVConfig
    {
        private readonly Dictionary<string, int> columns;
        private readonly string[] cells;

        public CSVConfig(Dictionary<string, int> columns, string[] cells)
        {
            this.columns = columns;
            this.cells = cells;
        }

        public string GetString(Enum column)
        {
            return cells[columns[column.ToString()]];
        }

        public int GetInt(Enum column)
        {
            return int.Parse(GetString(column), CultureInfo.InvariantCulture);
        }

        public float GetFloat(Enum column)
        {
            return float.Parse(GetString(column), CultureInfo.InvariantCulture);
        }
    }
}
