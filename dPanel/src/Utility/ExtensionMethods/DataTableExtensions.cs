/*
 * Adds a read-only column with the given header and value type to a DataTable.
 */
using System;
using System.Data;

namespace dPanel.Utility.ExtensionMethods
{
    public static class DataTableExtensions
    {
        public static void CreateReadOnlyDataColumn(this DataTable dataTable, string header, Type type)
        {
            dataTable.Columns.Add(new DataColumn(header, type) { ReadOnly = true });
        }
    }
}
