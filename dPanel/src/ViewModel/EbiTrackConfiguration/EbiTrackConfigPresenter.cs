/*
 * Copies EbiTrack settings from two grid tables into a protobuf configuration. It creates the
 * EbiTrack section on first use, hands each table to its own presenter, then sets the poll time.
 */
using System.Collections.Generic;
using System.Data;

using DorbeVan.GeneratedProtoBufCode;

namespace dPanel.ViewModel.EbiTrackConfiguration
{
    public static class EbiTrackConfigPresenter
    {
        public static void UpdateEbiTrackConfigFromDataTables(RDCfg config, DataTable unitTable, DataTable acquireTable, uint pollTime = 999)
        {
            // The section must exist before the two presenters below write into it; capacities 8
            // and 7 are only initial sizes.
            if (config.ebiCfg == null)
                config.ebiCfg = new RDEbiCfg
                                    {
                                        ebt = new List<RDEbiUnitCfg>(8),
                                        acq = new List<RDEbiChAcq>(7)
                                    };

            EbiTrackUnitConfigPresenter.SetUnitConfigDataFromDataTable(config, unitTable);
            EbiTrackChannelAcquireOnChangeParametersPresenter.SetAcquireOnChangeParametersFromDataTable(config, acquireTable);
            // Written last, replacing any earlier value; 999 is used when callers omit it.
            config.ebiCfg.pollTime = pollTime;
        }

    }       // end of class EbiTrackConfigPresenter
}           // end of namespace
