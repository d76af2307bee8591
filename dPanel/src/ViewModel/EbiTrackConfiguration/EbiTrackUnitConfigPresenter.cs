/*
 * Turns the EBI Track unit list in an RDCfg into a four-column DataTable for editing, and writes
 * the edited rows back into the same config. Both directions find cells by the column names
 * defined here. A key number of 0 forces the send-to-server flag off in both directions.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DorbeVan.GeneratedProtoBufCode;

namespace dPanel.ViewModel.EbiTrackConfiguration
{
    public static class EbiTrackUnitConfigPresenter
    {
        public const string IdColumnName = "ID";
        public const string UnitNameColumnName = "Unit Name";
        public const string KeyNumberColumnName = "Key Number";
        public const string PushColumnName = "Send To Server";

        /// <summary>
        /// Each enumeration builds new DataColumn objects, which is needed because a column can
        /// belong to only one table. The ID column is read-only, so an edit cannot move a row into
        /// another unit's slot.
        /// </summary>
        public static IEnumerable<System.Data.DataColumn> DataColumns
        {
            get
            {
                yield return new System.Data.DataColumn(IdColumnName, typeof(uint)) { ReadOnly = true };
                yield return new System.Data.DataColumn(UnitNameColumnName, typeof(string));
                yield return new System.Data.DataColumn(KeyNumberColumnName, typeof(uint));
                yield return new System.Data.DataColumn(PushColumnName, typeof(bool));
            }
        }

        public static System.Data.DataTable UnitConfigDataTable(RDCfg config)
        {
            var data = new System.Data.DataTable();
            data.Columns.AddRange(DataColumns.ToArray());
            if (config.ebiCfg == null)
                return data;
            foreach (var ebt in config.ebiCfg.ebt)
            {
                // A unit with key number 0 is always shown as not sent, whatever flag it has
                // stored.
                var push = ebt.keyNo != 0 && ebt.push;
                data.Rows.Add(new object[] { ebt.id, ebt.unitName, ebt.keyNo, push });
            }
            return data;
        }

        public static void SetUnitConfigDataFromDataTable(RDCfg config, System.Data.DataTable dataTable)
        {
            foreach (System.Data.DataRow row in dataTable.Rows)
                SetUnitConfigDataFromDataRow(config, row);
        }

        private static void SetUnitConfigDataFromDataRow(RDCfg config, System.Data.DataRow row)
        {
            uint id = row.Field<uint>(IdColumnName);
            string unitName = row.Field<string>(UnitNameColumnName);
            uint keyNumber = row.Field<uint>(KeyNumberColumnName);
            bool push = row.Field<bool>(PushColumnName);

            // The same rule is kept on the way back, so a stored push flag can never be true while
            // the key is 0.
            if (keyNumber == 0)
                push = false;

            // The row's ID is used as the list index, so it must match the unit's position in ebt,
            // and ebiCfg must not be null. The entry is replaced by a new object rather than
            // edited in place.
            config.ebiCfg.ebt[(int)id] = new RDEbiUnitCfg
            {
                id = id,
                unitName = unitName,
                keyNo = keyNumber,
                push = push
            };
        }
    }
}
