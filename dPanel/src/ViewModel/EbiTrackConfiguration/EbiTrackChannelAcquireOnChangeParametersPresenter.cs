/*
 * Builds a DataTable of per-channel acquire-on-change settings from an RDCfg and writes edited
 * rows back into the same config. Codes are shown as text through the EbiTrackNameLookup lookups
 * and turned back into codes with GetCode when saving, so a round trip relies on each description
 * mapping to a single code. Only the change threshold and no-change time columns are editable; the
 * rest are read-only.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DorbeVan.GeneratedProtoBufCode;

namespace dPanel.ViewModel.EbiTrackConfiguration
{
    public static class EbiTrackChannelAcquireOnChangeParametersPresenter
    {
        public const string IdColumnName = "Logger Channel Number";
        public const string DbIdColumnName = "Parameter";
        public const string UnitsColumnName = "Units ";
        public const string AcqMethodColumnName = "Acquire Method";
        public const string ChgColumnName = "Change Threshold (Absolute)";
        public const string TncColumnName = "No Change Time (ms)";

        /// <summary>
        /// Column order here must match the argument order passed to Rows.Add below. Each access
        /// yields new DataColumn instances, so every table gets its own columns.
        /// </summary>
        public static IEnumerable<DataColumn> DataColumns
        {
            get
            {
                yield return new DataColumn(IdColumnName, typeof(uint)) { ReadOnly = true };
                yield return new DataColumn(DbIdColumnName, typeof(string)) { ReadOnly = true };
                yield return new DataColumn(UnitsColumnName, typeof(string)) { ReadOnly = true };
                yield return new DataColumn(AcqMethodColumnName, typeof(string)) { ReadOnly = true };
                yield return new DataColumn(ChgColumnName, typeof(float));
                yield return new DataColumn(TncColumnName, typeof(uint));
            }
        }

        public static DataTable AcquireOnChangeParameterDataTable(RDCfg config)
        {
            DataTable dataTable = new DataTable();

            dataTable.Columns.AddRange(DataColumns.ToArray());

            // With no ebiCfg the table has its columns but no rows, so writing it back changes
            // nothing.
            if (config.ebiCfg == null)//if no config can't fill details...
                return dataTable;
            
            // Unknown codes show the lookup's not-found text, and a dbId with no known units shows
            // an empty string.
            foreach(RDEbiChAcq rdAcq in config.ebiCfg.acq)
                dataTable.Rows.Add(rdAcq.id,
                                   EbiTrackNameLookup.DatabaseChannelNameLookup.GetDescription(rdAcq.dbId),
                                   GetUnits(rdAcq.dbId),
                                   EbiTrackNameLookup.AcquireMethodLookup.GetDescription(rdAcq.acqMethod),
                                   rdAcq.chg,
                                   rdAcq.tnc);

            return dataTable;
        }

        public static void SetAcquireOnChangeParametersFromDataTable(RDCfg config, DataTable dataTable)
        {
            foreach (DataRow row in dataTable.Rows)
                SetAcquireOnChangeParametersFromDataRow(config, row);
        }

        private static void SetAcquireOnChangeParametersFromDataRow(RDCfg config, DataRow row)
        {
            // Field<T> on the non-nullable uint and float types throws if a cell holds DBNull, so
            // each of these cells must have a value.
            uint id = row.Field<uint>(IdColumnName);
            string dbIdDescription = row.Field<string>(DbIdColumnName);
            string acqMethodDescription = row.Field<string>(AcqMethodColumnName);
            float chg = row.Field<float>(ChgColumnName);
            uint tnc = row.Field<uint>(TncColumnName);

            // The channel number is used as the list index, so a row with id 3 replaces acq[3]
            // with a new object. GetCode throws if a description matches no code or several. Units
            // are not stored, since they are derived from dbId.
            config.ebiCfg.acq[(int)id] = new RDEbiChAcq{ id=id, dbId = EbiTrackNameLookup.DatabaseChannelNameLookup.GetCode(dbIdDescription), 
                                                         acqMethod=EbiTrackNameLookup.AcquireMethodLookup.GetCode(acqMethodDescription),
                                                         chg = chg, tnc = tnc};
        }

        private static readonly Dictionary<uint, string> ParameterUnits = new Dictionary<uint, string>
                                                                              {
                                                                                  {1, "°C"},
                                                                                  {2, "V"},
                                                                                  {31, "mA"},
                                                                                  {27, "V"},
                                                                                  {28, "mA"},
                                                                                  {29, "mA"},
                                                                                  {30, "mA"},
                                                                              };

        /// <summary>
        /// Units are display-only: they come from this table by dbId and are never read back from a
        /// row.
        /// </summary>
        private static string GetUnits(uint dbId)
        {
            string units;
            ParameterUnits.TryGetValue(dbId, out units);
            return units ?? string.Empty;
        }
    }
}
