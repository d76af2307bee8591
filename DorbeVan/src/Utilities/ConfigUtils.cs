/*
 * Helpers that read an RDCfg: they map channel numbers to analogue or digital slots and names,
 * check and flip capture direction codes, classify trigger types, and find channels logged by
 * enabled captures. CaptureGroupsLoggingChannel merges a capture and its pair into one group.
 * CommonLoggedCaptureChannels calls it to tell whether a channel is logged by a group other than
 * the current capture's own. Both methods are lazy iterators, so their Debug output and the cfg
 * reads happen only as the results are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DorbeVan.GeneratedProtoBufCode;

namespace DorbeVan.Utilities
{
  public static class ConfigUtils
  {
        /// <summary>
        /// Analogue channels are numbered 8192 to 8201; every lower number is treated as a digital
        /// channel index.
        /// </summary>
        public const uint AnalogueBaseOffset = 8192;
        public const uint AnalogueChannels = 10;

        public const int  capCfg_dir_NORMAL_TO_REVERSE = 1; /* 'normal to reverse' */
        public const int  capCfg_dir_REVERSE_TO_NORMAL = -1; /* 'reverse to normal' */
        public const int  capCfg_dir_INVALID = 0;

        public const uint capCfg_Trigger_type_DIGITAL_DNUP = 1;           /* 'digital dnup' */
        public const uint capCfg_Trigger_type_DIGITAL_UPDN = 2;           /* 'digital updn' */
        /** trigger point must rise above ana chan value */
        public const uint capCfg_Trigger_type_ANALOGUE_RISING = 3;        /* 'analogue rising' */
        /** trigger point must fall below either chan value or bench pos value */
        public const uint capCfg_Trigger_type_ANALOGUE_FALLING = 4;       /* 'analogue falling' */

        /// <summary>
        /// Yields each channel that more than one capture group logs, once each, in the order of
        /// the capture list.
        /// </summary>
        public static IEnumerable<uint> CommonLoggedCaptureChannels(RDCfg cfg) {
          Debug.WriteLine("CommonLoggedCaptureChannels");

          if (cfg.capCfg != null && cfg.capCfg.cap.Count > 0) {
            var found = new HashSet<uint>();
            var reported = new HashSet<uint>();
            foreach (var cap in cfg.capCfg.cap) {
              if (!cap.enable)
                continue;

              // The first enabled capture on a channel only records it; later captures on that
              // channel are checked against the grouped list.
              if (found.Contains(cap.chan)) {
                // the channel is known to be logged
                Debug.WriteLine("CommonLoggedCaptureChannels:found ch={0}", cap.chan);
                // check that there is a cap with different id and pair that logs this channel
                var  ok           = false;
                foreach (var cap2 in CaptureGroupsLoggingChannel(cfg, cap.chan)) {
                  // Example: A(id 1, pair 2) and B(id 2, pair 1) both on channel 5; at B the only
                  // group is A, whose id equals B's pair, so channel 5 is not reported; adding
                  // C(id 3) on channel 5 makes it reported.
                  if (cap2.id == cap.id || cap2.id == cap.pair)
                    continue; // this capture or its pair

                  ok = true;
                  break;
                }
                if (!ok)
                  continue;

                // reported keeps a channel used by three or more captures from being yielded more
                // than once.
                if (!reported.Contains(cap.chan)) {
                  // report that channel is logged
                  reported.Add(cap.chan);
                  yield return cap.chan;
                }
              } else {
                found.Add(cap.chan);
              }
            }
          }
        }

        /// <summary>
        /// Yields enabled captures on the channel, with a capture and its pair counted as one
        /// group; the first one in list order represents the group.
        /// </summary>
        public static IEnumerable<RDCapture> CaptureGroupsLoggingChannel(RDCfg cfg, uint channel) {
          Debug.WriteLine("CaptureGroupsLoggingChannel(ch={0})", channel);

          if (cfg.capCfg != null && cfg.capCfg.cap.Count > 0) {
            var found = new HashSet<uint>();
            foreach (var cap in cfg.capCfg.cap) {
              if (!cap.enable)
                continue;

              if (cap.chan == channel) {
                // the channel is handled by this capture
                Debug.WriteLine("CaptureGroupsLoggingChannel:ch={0} in cap[{1}]:{2}", channel, cap.id, cap.name);
                // Only ids are added to found, so a later capture is skipped only if its own pair
                // names an earlier id or it repeats an id; a one-way pair link from the earlier
                // capture alone does not merge them.
                if (found.Contains(cap.id) || found.Contains(cap.pair))
                  continue; // same pair

                Debug.WriteLine("CaptureGroupsLoggingChannel:ch={0} in cap[{1}] pair[{2}]", channel, cap.id, cap.pair);
                found.Add(cap.id);

                Debug.WriteLine("CaptureGroupsLoggingChannel:report cap[{0}]:{1}", cap.id, cap.name);
                yield return cap;
              }
            }
          }
        }

    public static bool IsAnalogueChannel(uint chan) {
      // Example: 8195 is analogue (index 3); 8202 and 100 are not.
      return chan >= AnalogueBaseOffset && chan < (AnalogueBaseOffset + AnalogueChannels);
    }
    public static int AnalogChannelIndexFromChannel(uint chan) {
      return IsAnalogueChannel(chan) ? (int)(chan - AnalogueBaseOffset) : -1;
    }
    /// <summary>
    /// Analogue channels look up anaCfg.aip by offset index; any other value is used directly as an
    /// index into dipCfg.dip.
    /// </summary>
    public static string GetChannelNameFromChannel(RDCfg cfg, uint channel) {
      return IsAnalogueChannel(channel)
               ? cfg.anaCfg.aip[AnalogChannelIndexFromChannel(channel)].name
               : cfg.dipCfg.dip[(int)channel].name;
    }

    /// <summary>
    /// Swaps 1 and -1; any other input, including 0, gives 0 (invalid).
    /// </summary>
    public static int ReverseCaptureDirection(int direction) {
      switch (direction) {
        case ConfigUtils.capCfg_dir_NORMAL_TO_REVERSE:
          return ConfigUtils.capCfg_dir_REVERSE_TO_NORMAL;
        case ConfigUtils.capCfg_dir_REVERSE_TO_NORMAL:
          return ConfigUtils.capCfg_dir_NORMAL_TO_REVERSE;
        default:
          return ConfigUtils.capCfg_dir_INVALID;
      }
    }

    /// <summary>
    /// Only 1 and -1 are valid; 0 and every other value are rejected.
    /// </summary>
    public static bool IsCaptureDirValid(int direction) {
      switch (direction) {
        case ConfigUtils.capCfg_dir_NORMAL_TO_REVERSE:
          return true;
        case ConfigUtils.capCfg_dir_REVERSE_TO_NORMAL:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Types 1 and 2 are digital; 3, 4 and any other value return false.
    /// </summary>
    public static bool IsCaptureTriggerDigital(uint type) {
      return type == ConfigUtils.capCfg_Trigger_type_DIGITAL_DNUP
             || type == ConfigUtils.capCfg_Trigger_type_DIGITAL_UPDN;
    }
  }
}
