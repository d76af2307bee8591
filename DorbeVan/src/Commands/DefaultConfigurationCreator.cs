/*
 * Builds a complete RDCfg holding factory-default settings for the unit, communications, push,
 * digital, analogue, EBI and capture sections. CreateDefaultConfig fills the fixed sections with
 * object initialisers and appends generated channel entries in loops. It then passes the object to
 * AddCapturesToConfig, which puts in a fresh capture section. AddCapturesToConfig is public, so it
 * can also reset the captures of a config built elsewhere.
 */
using System;
using System.Net;

using System.Collections.Generic;
using DorbeVan.GeneratedProtoBufCode;

namespace DorbeVan.Commands
{
    public static class DefaultConfigurationCreator
    {
        /// <summary>
        /// Number of capture slots AddCapturesToConfig creates, so their ids run from 0 to 11.
        /// </summary>
        public const int capCfg_CAP_MAX_CAPTURES = 12;
        /// <summary>
        /// Written into the pair field of every default capture.
        /// </summary>
        public const uint capCfg_CAP_NOT_PAIRED = 127;
        /// <summary>
        /// Floor value given to every default capture.
        /// </summary>
        public const float capCfg_CAP_NOT_PAIRED_DefaultFloor = 0.4f;
        
        /// <summary>
        /// Builds a new object on each call, so a caller can change the result without affecting
        /// later defaults.
        /// </summary>
        public static RDCfg CreateDefaultConfig()
        {
            RDCfg data = new RDCfg()
            {
                unitCfg = new RDUnitCfg()
                {
                    serNo = 0,
                    standalone = true,
                    siteName = @"Default site"
                },
                comsCfg = new RDComsCfg()
                {
                    eth = false,
                    ethdhcp = true,
                    apn = @"stream.co.uk",
                    user = @"default",
                    pass = @"PASSWORD_PLACEHOLDER",
                    url = @"datahub.example",
                    devId = 0,
                    prot = 0,
                    ethIP = new RD_IPs()
                    {
                        ipAddr = (uint)IPAddress.Parse("10.0.1.1").Address,
                        subnet = (uint)IPAddress.Parse("255.255.252.0").Address,
                        gw = (uint)IPAddress.Parse("10.0.0.138").Address,
                        dns = (uint)IPAddress.Parse("10.0.0.138").Address
                    }  
                },
                pushCfg = new RDPushCfg()
                {
                    qty = 1024,
                    timeout = 10
                },
                dipCfg = new RDDipCfg()
                {
                    push = false
                },
                anaCfg = new RDAnaCfg()
                {
                    method = 0x02,
                    period = 2000,
                    combine = 5
                },
                ebiCfg = new RDEbiCfg() 
                {
                    pollTime = 999
                }
            };
            // Adds twenty digital channels whose id and offset equal the loop index. Names are
            // one-based and padded to two digits, so i = 0 gives "RelayA01" and i = 19 gives
            // "RelayA20".
            for (uint i = 0; i < 20; ++i)
                data.dipCfg.dip.Add(new RDDipChCfg() { id = i, offset = i, name = String.Format("RelayA{0:00}", i + 1), back = false });

            // Adds ten analogue channels, all powered and enabled, scaled from 4 to 20 in mA. The
            // last one, i = 9, is named "AN-A10".
            for (uint i = 0; i < 10; ++i)
                data.anaCfg.aip.Add(new RDAnaChCfg()
                {
                    id = i,
                    offset = i,
                    name = String.Format("AN-A{0:00}", i + 1),
                    anapPwr = true,
                    anaEnable = true,
                    push = false,
                    anaScale = new RDAnaChScaling()
                    {
                        ma4 = 4.0f,
                        ma20 = 20.0f,
                        scaleType = 0,
                        units = "mA"
                    },
                    anaAcq = new RDAnaChAcq()
                    {
                        chg = 0.8f,
                        acqMethod = 0
                    }
                });
            // Adds eight EBI units. Unlike the other channel names, these use the zero-based index
            // without padding, so the first is "EBITrack 0".
            for (uint i = 0; i < 8; ++i)
                data.ebiCfg.ebt.Add(new RDEbiUnitCfg() { id = i, unitName = String.Format("EBITrack {0}", i), keyNo = 0, push = false });

            // Assigns a new list rather than appending, so any entries already in acq are replaced
            // by these seven, with ids 0 to 6.
            data.ebiCfg.acq = new List<RDEbiChAcq>() 
                {
                    new RDEbiChAcq() { id = 0, dbId = 1, acqMethod = 0, chg = 2.0f, tnc = 0 },
                    new RDEbiChAcq() { id = 1, dbId = 2, acqMethod = 0, chg = 1.0f, tnc = 0},
                    new RDEbiChAcq() { id = 2, dbId = 31, acqMethod = 0, chg = 5.0f, tnc = 0},
                    new RDEbiChAcq() { id = 3, dbId = 27, acqMethod = 0, chg = 2.0f, tnc = 5000},
                    new RDEbiChAcq() { id = 4, dbId = 28, acqMethod = 0, chg = 5.0f, tnc = 5000},
                    new RDEbiChAcq() { id = 5, dbId = 30, acqMethod = 0, chg = 5.0f, tnc = 5000},
                    new RDEbiChAcq() { id = 6, dbId = 29, acqMethod = 0, chg = 5.0f, tnc = 5000},
                };

            // The initialiser above leaves capCfg unset, and this call fills it before the object
            // is returned.
            AddCapturesToConfig(data);
            return data;
        }

        /// <summary>
        /// Discards any existing capture section and builds twelve disabled, unpaired captures with
        /// both triggers zeroed. A null cfg throws NullReferenceException at the first assignment.
        /// </summary>
        public static void AddCapturesToConfig(RDCfg cfg)
        {
            cfg.capCfg = new RDCapCfg();
            
            // Both id and offset follow the loop index, so capture i sits at slot i.
            for (uint i = 0; i < capCfg_CAP_MAX_CAPTURES; ++i)
            {
                cfg.capCfg.cap.Add(new RDCapture()
                {
                    id = i,
                    name = "capture undefined",
                    offset = i,
                    push = false,
                    enable = false,
                    pair = capCfg_CAP_NOT_PAIRED,
                    start = new RDTrigger()
                    {
                        type = 0x0,
                        chan = 0x0,
                        push = false,
                        level = 0.0f
                    },
                    end = new RDTrigger()
                    {
                        type = 0x0,
                        chan = 0x0,
                        push = false,
                        level = 0.0f
                    },
                    chan = 0,
                    dir = 0,
                    floor = capCfg_CAP_NOT_PAIRED_DefaultFloor
                });
            }
        }

    }
}
