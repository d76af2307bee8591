/*
 * Turns a typed history request into one RDQuery, sends it as a GETHIST RPC through the shared
 * RpcMessenger and decodes the reply payload into the requested message type. Each public method
 * fixes a data kind code and the reply RPC it accepts, then forwards its two bounds to a private
 * GetHistoricEvents overload. The overload is picked by whether each bound is a DateTime or a
 * ulong, and that choice sets the range type. DateTime bounds are converted by
 * JavaTime.JavaTimeFrom, so all paths meet in one ulong-based method. A null reply or a reply of
 * another RPC type comes back as default(T), so callers must check the result.
 */
using System;
using DorbeVan.RpcMessaging;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.Utilities;

namespace DorbeVan.HistoricQueries
{
  public class HistoricQuery
  {
        /// <summary>
        /// Used for every query; the class holds no other state between calls.
        /// </summary>
        private readonly RpcMessenger _rpcMessenger;
        /// <summary>
        /// Data kind codes written into RDQuery.dType. One code can be paired with several expected
        /// replies, as the EbiTrack methods show: their digital, analogue, paired, error and unit
        /// replies all go under EbiTrackQuery.
        /// </summary>
        private const uint DigitalQuery = 0;
        private const uint AnalogueQuery = 1;
        private const uint CapturesQuery = 2;
        private const uint SyslogQuery = 3;
        private const uint EbiTrackQuery = 5;

        //Time to time.
        private const uint TimeToTimeQuery = 0;
        //Seq to time.
        private const uint SequenceNumberToTimeQuery = 1;
        //Time to seq.
        private const uint TimeToSequenceNumberQuery = 2;
        //Seq to seq.
        private const uint SequenceNumberToSequenceNumberQuery = 3;

    /// <summary>
    /// The messenger is stored as given and shared by all later queries.
    /// </summary>
    public HistoricQuery(RpcMessenger rpcMessenger)
    {
            _rpcMessenger = rpcMessenger;
    }

    //*** Historic Digital Query ***

    public RDDigEvts GetHistoricDigitalEvents(DateTime start, DateTime end)
    {
        // No channel is passed, so chNo stays unset. In the overloads that follow, a ulong bound
        // is sent as it is, without conversion.
        return GetHistoricEvents<RDDigEvts>(start, end, DigitalQuery, RDEnv.RDRPC.SENDDIG);
    }

    public RDDigEvts GetHistoricDigitalEvents(ulong start, DateTime end)
    {
        return GetHistoricEvents<RDDigEvts>(start, end, DigitalQuery, RDEnv.RDRPC.SENDDIG);
    }

    public RDDigEvts GetHistoricDigitalEvents(DateTime start, ulong end)
    {
        return GetHistoricEvents<RDDigEvts>(start, end, DigitalQuery, RDEnv.RDRPC.SENDDIG);
    }

    public RDDigEvts GetHistoricDigitalEvents(ulong start, ulong end)
    {
        return GetHistoricEvents<RDDigEvts>(start, end, DigitalQuery, RDEnv.RDRPC.SENDDIG);
    }

    //*** Historic Capture Query ***
    public RDCapEvts GetHistoricCaptureEvents(DateTime start, DateTime end, bool? WantData = false)
    {
        // Negating a null WantData gives null, which CreateHistoricQuery treats like true, so the
        // full record limit is kept.
        return GetHistoricEvents<RDCapEvts>(start, end, CapturesQuery, RDEnv.RDRPC.SENDCAPS, null, !WantData);
    }

    public RDCapEvts GetHistoricCaptureEvents(ulong start, DateTime end, bool? WantData = false)
    {
        return GetHistoricEvents<RDCapEvts>(start, end, CapturesQuery, RDEnv.RDRPC.SENDCAPS, null, !WantData);
    }

    public RDCapEvts GetHistoricCaptureEvents(DateTime start, ulong end, bool? WantData = false)
    {
        return GetHistoricEvents<RDCapEvts>(start, end, CapturesQuery, RDEnv.RDRPC.SENDCAPS, null, !WantData);
    }

    public RDCapEvts GetHistoricCaptureEvents(ulong start, ulong end, bool? WantData = false)
    {
        return GetHistoricEvents<RDCapEvts>(start, end, CapturesQuery, RDEnv.RDRPC.SENDCAPS, null, !WantData);
    }

    //*** Single Capture Query ***
    public RDCapEvt GetOneCapture(ulong tickid)
    {
      // The same tickid is used as both bounds, so the range is sequence-to-sequence over that one
      // id. The call accepts a SENDCAPTURE reply and decodes it as a single RDCapEvt rather than a
      // list.
      return GetHistoricEvents<RDCapEvt>(tickid, tickid, CapturesQuery, RDEnv.RDRPC.SENDCAPTURE, null, false);
    }

    //*** Historic Analogue Query ***
    public RDAnaEvts GetHistoricAnalogueEvents(DateTime start, DateTime end, uint channel)
    {
        // The channel is copied into RDQuery.chNo; the analogue and EbiTrack methods are the only
        // ones that pass one.
        return GetHistoricEvents<RDAnaEvts>(start, end, AnalogueQuery, RDEnv.RDRPC.SENDANA, channel);
    }

    public RDAnaEvts GetHistoricAnalogueEvents(ulong start, DateTime end, uint channel)
    {
        return GetHistoricEvents<RDAnaEvts>(start, end, AnalogueQuery, RDEnv.RDRPC.SENDANA, channel);
    }

    public RDAnaEvts GetHistoricAnalogueEvents(DateTime start, ulong end, uint channel)
    {
        return GetHistoricEvents<RDAnaEvts>(start, end, AnalogueQuery, RDEnv.RDRPC.SENDANA, channel);
    }

    public RDAnaEvts GetHistoricAnalogueEvents(ulong start, ulong end, uint channel)
    {
        return GetHistoricEvents<RDAnaEvts>(start, end, AnalogueQuery, RDEnv.RDRPC.SENDANA, channel);
    }

    //*** Historic Syslog Query ***
    public RDSyslogs GetHistoricSyslogEvents(DateTime start, DateTime end)
    {
        return GetHistoricEvents<RDSyslogs>(start, end, SyslogQuery, RDEnv.RDRPC.SENDSYSLOG);
    }

    public RDSyslogs GetHistoricSyslogEvents(ulong start, DateTime end)
    {
        return GetHistoricEvents<RDSyslogs>(start, end, SyslogQuery, RDEnv.RDRPC.SENDSYSLOG);
    }

    public RDSyslogs GetHistoricSyslogEvents(DateTime start, ulong end)
    {
        return GetHistoricEvents<RDSyslogs>(start, end, SyslogQuery, RDEnv.RDRPC.SENDSYSLOG);
    }

    public RDSyslogs GetHistoricSyslogEvents(ulong start, ulong end)
    {
        return GetHistoricEvents<RDSyslogs>(start, end, SyslogQuery, RDEnv.RDRPC.SENDSYSLOG);
    }
    //*** EBITrack ***
    /// <summary>
    /// EBITrack Historic Digital Query
    /// </summary>
    public RDDigEvts GetHistoricEbiTrackDigitalEvents(DateTime start, DateTime end, uint channel)
    {
      // Accepts the same SENDDIG reply as the plain digital query; in the request, only the kind
      // code and the channel differ.
      return GetHistoricEvents<RDDigEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDDIG, channel);
    }

    public RDDigEvts GetHistoricEbiTrackDigitalEvents(ulong start, DateTime end, uint channel)
    {
      return GetHistoricEvents<RDDigEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDDIG, channel);
    }

    public RDDigEvts GetHistoricEbiTrackDigitalEvents(DateTime start, ulong end, uint channel)
    {
      return GetHistoricEvents<RDDigEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDDIG, channel);
    }

    public RDDigEvts GetHistoricEbiTrackDigitalEvents(ulong start, ulong end, uint channel)
    {
      return GetHistoricEvents<RDDigEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDDIG, channel);
    }

    /// <summary>
    /// EBITrack Historic Analogue Query
    /// </summary>
    public RDAnaEvts GetHistoricEbiTrackAnalogueEvents(DateTime start, DateTime end, uint channel)
    {
      return GetHistoricEvents<RDAnaEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDANA, channel);
    }

    public RDAnaEvts GetHistoricEbiTrackAnalogueEvents(ulong start, DateTime end, uint channel)
    {
      return GetHistoricEvents<RDAnaEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDANA, channel);
    }

    public RDAnaEvts GetHistoricEbiTrackAnalogueEvents(DateTime start, ulong end, uint channel)
    {
      return GetHistoricEvents<RDAnaEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDANA, channel);
    }

    public RDAnaEvts GetHistoricEbiTrackAnalogueEvents(ulong start, ulong end, uint channel)
    {
      return GetHistoricEvents<RDAnaEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDANA, channel);
    }

    /// <summary>
    /// EBITrack Historic Paired Query
    /// </summary>
    public RDAnaPrEvts GetHistoricEbiTrackPairedEvents(DateTime start, DateTime end, uint channel)
    {
        // The EbiTrack methods differ from each other only in the reply RPC they accept. Here a
        // SENDPAIR reply is decoded as RDAnaPrEvts, and any other reply gives default(T).
        return GetHistoricEvents<RDAnaPrEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDPAIR, channel);
    }

    public RDAnaPrEvts GetHistoricEbiTrackPairedEvents(ulong start, DateTime end, uint channel)
    {
        return GetHistoricEvents<RDAnaPrEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDPAIR, channel);
    }

    public RDAnaPrEvts GetHistoricEbiTrackPairedEvents(DateTime start, ulong end, uint channel)
    {
        return GetHistoricEvents<RDAnaPrEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDPAIR, channel);
    }

    public RDAnaPrEvts GetHistoricEbiTrackPairedEvents(ulong start, ulong end, uint channel)
    {
        return GetHistoricEvents<RDAnaPrEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDPAIR, channel);
    }

    /// <summary>
    /// EBITrack Historic Error Query
    /// </summary>
    public RDEbiErEvts GetHistoricEbiTrackErrorEvents(DateTime start, DateTime end, uint channel)
    {
        // Same request as the other EbiTrack queries, but only a SENDEBIERR reply is decoded.
        return GetHistoricEvents<RDEbiErEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDEBIERR, channel);
    }

    public RDEbiErEvts GetHistoricEbiTrackErrorEvents(ulong start, DateTime end, uint channel)
    {
        return GetHistoricEvents<RDEbiErEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDEBIERR, channel);
    }

    public RDEbiErEvts GetHistoricEbiTrackErrorEvents(DateTime start, ulong end, uint channel)
    {
        return GetHistoricEvents<RDEbiErEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDEBIERR, channel);
    }

    public RDEbiErEvts GetHistoricEbiTrackErrorEvents(ulong start, ulong end, uint channel)
    {
        return GetHistoricEvents<RDEbiErEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDEBIERR, channel);
    }

    /// <summary>
    /// Query for EBI Unit Events.
    /// </summary>
    /// <param name="start">Start DateTime</param>
    /// <param name="end">End DateTime</param>
    /// <param name="channel">Channel Number</param>
    /// <returns></returns>
    public RDEbiUnitEvts GetHistoricEbiTrackUnitEvents(DateTime start, DateTime end, uint channel)
    {
      return GetHistoricEvents<RDEbiUnitEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDEBIUNIT, channel);
    }

    /// <summary>
    /// Query for EBI Unit Events.
    /// </summary>
    /// <param name="start">start TickId</param>
    /// <param name="end">End DateTime</param>
    /// <param name="channel">Channel Number</param>
    /// <returns></returns>
    public RDEbiUnitEvts GetHistoricEbiTrackUnitEvents(ulong start, DateTime end, uint channel)
    {
      return GetHistoricEvents<RDEbiUnitEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDEBIUNIT, channel);
    }

    /// <summary>
    /// Query for EBI Unit Events.
    /// </summary>
    /// <param name="start">start DateTime</param>
    /// <param name="end">End TickId</param>
    /// <param name="channel">Channel Number</param>
    /// <returns></returns>
    public RDEbiUnitEvts GetHistoricEbiTrackUnitEvents(DateTime start, ulong end, uint channel)
    {
      return GetHistoricEvents<RDEbiUnitEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDEBIUNIT, channel);
    }

    /// <summary>
    /// Query for EBI Unit Events.
    /// </summary>
    /// <param name="start">start TickId</param>
    /// <param name="end">End TickId</param>
    /// <param name="channel">Channel Number</param>
    /// <returns></returns>
    public RDEbiUnitEvts GetHistoricEbiTrackUnitEvents(ulong start, ulong end, uint channel)
    {
      return GetHistoricEvents<RDEbiUnitEvts>(start, end, EbiTrackQuery, RDEnv.RDRPC.SENDEBIUNIT, channel);
    }

        //*** Generic Historic Query ***

        private T GetHistoricEvents<T>(DateTime start, DateTime end, uint queryType, RDEnv.RDRPC expectedRpcResponse, uint? channel = null, bool? CapturesListOnlyNoData = null)
    {
      // Both bounds are converted, and the range type is TimeToTimeQuery (0).
      return GetHistoricEvents<T>(JavaTime.JavaTimeFrom(start), JavaTime.JavaTimeFrom(end), TimeToTimeQuery, queryType, expectedRpcResponse, channel, CapturesListOnlyNoData);
    }

    private T GetHistoricEvents<T>(ulong start, DateTime end, uint queryType, RDEnv.RDRPC expectedRpcResponse, uint? channel = null, bool? CapturesListOnlyNoData = null)
    {
      // Only end is converted; start goes out unchanged with SequenceNumberToTimeQuery (1).
      return GetHistoricEvents<T>(start, JavaTime.JavaTimeFrom(end), SequenceNumberToTimeQuery, queryType, expectedRpcResponse, channel, CapturesListOnlyNoData);
    }

    private T GetHistoricEvents<T>(DateTime start, ulong end, uint queryType, RDEnv.RDRPC expectedRpcResponse, uint? channel = null, bool? CapturesListOnlyNoData = null)
    {
      // Only start is converted; end goes out unchanged with TimeToSequenceNumberQuery (2).
      return GetHistoricEvents<T>(JavaTime.JavaTimeFrom(start), end, TimeToSequenceNumberQuery, queryType, expectedRpcResponse, channel, CapturesListOnlyNoData);
    }

    private T GetHistoricEvents<T>(ulong start, ulong end, uint queryType, RDEnv.RDRPC expectedRpcResponse, uint? channel = null, bool? CapturesListOnlyNoData = null)
    {
      // Both bounds are passed as given, with SequenceNumberToSequenceNumberQuery (3).
      return GetHistoricEvents<T>(start, end, SequenceNumberToSequenceNumberQuery, queryType, expectedRpcResponse, channel, CapturesListOnlyNoData);
    }

    /// <summary>
    /// Every public query ends here, with both bounds already in ulong form and the range type
    /// already chosen.
    /// </summary>
    private T GetHistoricEvents<T>(ulong start, ulong end, uint rangeType, uint queryType, RDEnv.RDRPC expectedRpcResponse, uint? channel = null, bool? CapturesListOnlyNoData = null)
    {
            // channel and the capture flag pass through unchanged; they decide chNo and the record
            // limit.
            RDQuery query = CreateHistoricQuery(queryType, rangeType, start, end, channel, CapturesListOnlyNoData);

            // Every kind of query goes out under GETHIST; the request is told apart only by dType,
            // sType and chNo inside the query.
            RDEnv response = _rpcMessenger.SendRpc(RDEnv.RDRPC.GETHIST, query);
            // A missing envelope and an unexpected reply are handled alike. For example, an
            // analogue query that receives a SENDDIG reply returns default(T) without decoding
            // anything.
            if (response != null && response.rpc == expectedRpcResponse)
            {
                // The payload is decoded as T, so T must match what the expected RPC carries; each
                // public method pairs an RPC with its type.
                return RpcMessenger.DecodeEnvelopePayload<T>(response.payload);
      }
      else
      {
                // For class types this is null, so the caller gets null rather than an empty
                // collection.
                return default(T);
      }
    }

    /// <summary>
    /// For example, GetHistoricAnalogueEvents(10UL, 20UL, 3) arrives with queryType 1, rangeType 3,
    /// start 10, end 20, channel 3 and a null flag, and yields dType 1, sType 3, chNo 3 and limit
    /// 50.
    /// </summary>
    private static RDQuery CreateHistoricQuery(uint queryType, uint rangeType, ulong start, ulong end, uint? channel = null, bool? CapturesListWanted = null)
    {
      // Per-reply record cap. The initializer sets it, and the check below may lower it to 1.
      const uint limit = 50;
      RDQuery query = new RDQuery
      {
        dType = queryType,
        sType = rangeType,
        start = start,
        end = end,
        limit = limit
      };
      // chNo is assigned only when a channel is given; otherwise it keeps whatever default RDQuery
      // gives it.
      if (channel != null)
            query.chNo = (uint)channel;

            // Only an explicit false lowers the cap to 1. Null or true keep 50. The capture
            // overloads pass the opposite of their WantData flag, so a list (the default) keeps
            // 50 and asking for the data gives 1 record.
            query.limit = ((CapturesListWanted != null) && !((bool)CapturesListWanted)) ? 1 : limit;

            // The query is returned for sending; no request goes out here.
            return query;
    }
  }
}
