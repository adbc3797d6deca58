// Stand-in for the package ExcelDataReader.DataSet, which the registry here does not serve: only
// the members that TKD_OP calls, reading every sheet of the served ExcelDataReader's reader into
// a DataTable each.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ExcelDataReader
{
    public class ExcelDataTableConfiguration
    {
        /// <summary>The first row of the sheet names the columns and is not read as data.</summary>
        public bool UseHeaderRow { get; set; }
    }

    public class ExcelDataSetConfiguration
    {
        /// <summary>Columns take the type of their first non-empty cell instead of object.</summary>
        public bool UseColumnDataType { get; set; } = true;

        /// <summary>Gives the settings of each sheet; the argument is the reader on that sheet.</summary>
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration = null)
        {
            configuration = configuration ?? new ExcelDataSetConfiguration();
            reader.Reset();
            DataSet dataSet = new DataSet();
            do
            {
                ExcelDataTableConfiguration tableConfiguration =
                    configuration.ConfigureDataTable?.Invoke(reader) ?? new ExcelDataTableConfiguration();
                dataSet.Tables.Add(ReadTable(reader, tableConfiguration, configuration.UseColumnDataType));
            } while (reader.NextResult());
            return dataSet;
        }

        private static DataTable ReadTable(IExcelDataReader reader, ExcelDataTableConfiguration configuration, bool useColumnDataType)
        {
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] values = new object[reader.FieldCount];
                for (int i = 0; i < values.Length; i++)
                    values[i] = reader.GetValue(i);
                rows.Add(values);
            }
            object[] header = configuration.UseHeaderRow && rows.Count > 0 ? rows[0] : null;
            if (header != null)
                rows.RemoveAt(0);

            DataTable table = new DataTable(reader.Name);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = header == null ? null : Convert.ToString(header[i]);
                if (string.IsNullOrEmpty(name) || table.Columns.Contains(name))
                    name = "Column" + i;
                object sample = useColumnDataType ? rows.Select(r => r[i]).FirstOrDefault(v => v != null) : null;
                table.Columns.Add(name, sample?.GetType() ?? typeof(object));
            }
            foreach (object[] values in rows)
                table.Rows.Add(values.Select(v => v ?? DBNull.Value).ToArray());
            return table;
        }
    }
}
