/*
 * Defines the protobuf-net contract for the envelope that wraps every request and reply: a version
 * defaulting to 12, a command code from RDRPC, manufacturer and device ids, and an optional byte
 * payload. Fields 1 to 4 are required and written as varints, while the payload sits at tag 15 and
 * is written only when it holds bytes. The same class also supports XML serialization and
 * ISerializable, and the ISerializable path goes through protobuf-net rather than through
 * reflection over the fields. Fields the contract does not know are kept in a lazily created
 * extension object, so they survive a read and re-write.
 */
#pragma warning disable CS1591, CS0612, NotConfigured
#region Designer generated code

using System;
using ProtoBuf;
namespace DorbeVan.GeneratedProtoBufCode {
  /// <summary>
  /// Both the XML type name and the protobuf contract name are spelled out, so renaming the C#
  /// class does not change either serialized name.
  /// </summary>
  [global::System.Xml.Serialization.XmlType(TypeName = @"RDEnv")]
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDEnv")]
  public class RDEnv : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable {
    /// <summary>
    /// Leaves ver at 12 and every other field at its default, so callers set rpc, ids and payload
    /// by object initializer.
    /// </summary>
    public RDEnv() {}

    /// <summary>
    /// Starts at 12 so that a new envelope already carries that version. Because the member is
    /// required, the value is written even when it equals the default.
    /// </summary>
    private uint _ver = (uint)12;
    /// <summary>
    /// TwosComplement on a uint gives a plain varint on the wire, so small values take one byte.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement(@"ver", Order = (int)1), global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ver
    {
      get { return _ver; }
      set { _ver = value; }
    }
    /// <summary>
    /// Holds the command code and is written as the enum's numeric value. default(RDRPC) is 0,
    /// which no member of the enum has.
    /// </summary>
    private RDEnv.RDRPC _rpc;
    [global::System.Xml.Serialization.XmlElement(@"rpc", Order = (int)2), global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rpc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RDEnv.RDRPC rpc
    {
      get { return _rpc; }
      set { _rpc = value; }
    }
    /// <summary>
    /// The manufacturer id is copied into every outgoing envelope, and replies carry one too.
    /// </summary>
    private uint _manufID;
    [global::System.Xml.Serialization.XmlElement(@"manufID", Order = (int)3), global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"manufID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint manufID
    {
      get { return _manufID; }
      set { _manufID = value; }
    }
    /// <summary>
    /// The device id addresses one unit, and it is required, so a zero is still written.
    /// </summary>
    private uint _devID;
    [global::System.Xml.Serialization.XmlElement(@"devID", Order = (int)4), global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"devID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint devID
    {
      get { return _devID; }
      set { _devID = value; }
    }
    /// <summary>
    /// A null array means no payload. Nested messages or plain text are stored here as raw bytes,
    /// and the caller decodes them according to rpc.
    /// </summary>
    private byte[] _payload;
    /// <summary>
    /// The tag number 15 leaves the gap from 5 to 14 open, so those numbers can be added later
    /// without clashing with this field.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement(@"payload", Order = (int)15), global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"payload", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] payload
    {
      get { return _payload; }
      set { _payload = value; }
    }
    /// <summary>
    /// This follows the XmlSerializer "Specified" convention: the flag is true only while the array
    /// is non-null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool payloadSpecified
    {
      get { return _payload != null; }
        // Setting false while bytes are present sets the array to null. Setting true while the
        // array is null assigns the property to itself, so it stays null. Any other call changes
        // nothing.
        set { if (value == (_payload == null)) _payload = value ? this.payload : (byte[])null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerializepayload to decide whether to emit tag 15 and calls
    /// Resetpayload to clear it. Both defer to payloadSpecified.
    /// </summary>
    private bool ShouldSerializepayload() { return payloadSpecified; }
    private void Resetpayload() { payloadSpecified = false; }

    /// <summary>
    /// This is the constructor ISerializable deserialization calls. It runs the default constructor
    /// first, so ver starts at 12, and then merges the protobuf data stored in info over it.
    /// </summary>
    protected RDEnv(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
      : this() { global::ProtoBuf.Serializer.Merge<RDEnv>(info, this); }
    /// <summary>
    /// This is implemented explicitly, so it can only be called through the interface. It stores
    /// the protobuf encoding in info, which keeps the binary-formatter path in the same format as
    /// the wire.
    /// </summary>
    void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
      { global::ProtoBuf.Serializer.Serialize<RDEnv>(info, this); }

    /// <summary>
    /// These are the command codes carried in rpc. Each value is the exact number sent on the wire,
    /// so a new member needs a number unused by both ends.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDRPC")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"RDRPC")]
    public enum RDRPC
    {
            
      /// <summary>
      /// ACK and NAK, at 1 and 15, are the reply codes the messenger checks. A NAK's payload is
      /// printed as ASCII text.
      /// </summary>
      [global::System.Xml.Serialization.XmlEnum(@"ACK")]
      [global::ProtoBuf.ProtoEnum(Name=@"ACK", Value=1)]
      ACK = 1,
            
      /// <summary>
      /// The GET and SEND members come in request-and-data pairs, and both kinds share this one
      /// envelope type.
      /// </summary>
      [global::System.Xml.Serialization.XmlEnum(@"GETBS")]
      [global::ProtoBuf.ProtoEnum(Name=@"GETBS", Value=2)]
      GETBS = 2,
            
      [global::System.Xml.Serialization.XmlEnum(@"SENDBS")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDBS", Value=3)]
      SENDBS = 3,
            
      [global::System.Xml.Serialization.XmlEnum(@"GETCFG")]
      [global::ProtoBuf.ProtoEnum(Name=@"GETCFG", Value=4)]
      GETCFG = 4,
            
      [global::System.Xml.Serialization.XmlEnum(@"SENDCFG")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDCFG", Value=5)]
      SENDCFG = 5,
            
      [global::System.Xml.Serialization.XmlEnum(@"GETHIST")]
      [global::ProtoBuf.ProtoEnum(Name=@"GETHIST", Value=6)]
      GETHIST = 6,
            
      [global::System.Xml.Serialization.XmlEnum(@"SENDANA")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDANA", Value=7)]
      SENDANA = 7,
            
      [global::System.Xml.Serialization.XmlEnum(@"GETSTAT")]
      [global::ProtoBuf.ProtoEnum(Name=@"GETSTAT", Value=8)]
      GETSTAT = 8,
            
      [global::System.Xml.Serialization.XmlEnum(@"SENDSTAT")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDSTAT", Value=9)]
      SENDSTAT = 9,
            
      [global::System.Xml.Serialization.XmlEnum(@"SENDSYSLOG")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDSYSLOG", Value=10)]
      SENDSYSLOG = 10,
            
      [global::System.Xml.Serialization.XmlEnum(@"SENDDIG")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDDIG", Value=11)]
      SENDDIG = 11,
            
      /// <summary>
      /// STARTSTREAM switches the connection to a chunked HTTP reply that carries a series of
      /// envelopes. STOPSTREAM ends it and expects an ACK.
      /// </summary>
      [global::System.Xml.Serialization.XmlEnum(@"STARTSTREAM")]
      [global::ProtoBuf.ProtoEnum(Name=@"STARTSTREAM", Value=12)]
      STARTSTREAM = 12,
            
      [global::System.Xml.Serialization.XmlEnum(@"STOPSTREAM")]
      [global::ProtoBuf.ProtoEnum(Name=@"STOPSTREAM", Value=13)]
      STOPSTREAM = 13,
            
      /// <summary>
      /// The value 14 is unassigned and 15 is used for NAK.
      /// </summary>
      [global::System.Xml.Serialization.XmlEnum(@"NAK")]
      [global::ProtoBuf.ProtoEnum(Name=@"NAK", Value=15)]
      NAK = 15,
            
      [global::System.Xml.Serialization.XmlEnum(@"SENDPAIR")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDPAIR", Value=16)]
      SENDPAIR = 16,
            
      [global::System.Xml.Serialization.XmlEnum(@"SENDEBIERR")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDEBIERR", Value=17)]
      SENDEBIERR = 17,
            
      [global::System.Xml.Serialization.XmlEnum(@"SENDEBIUNIT")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDEBIUNIT", Value=18)]
      SENDEBIUNIT = 18,
            
      [global::System.Xml.Serialization.XmlEnum(@"SLAVESTREAM")]
      [global::ProtoBuf.ProtoEnum(Name=@"SLAVESTREAM", Value=19)]
      SLAVESTREAM = 19,
            
      /// <summary>
      /// The declaration order is not numeric here: 32 and 33 come before 20 to 27. Only the
      /// explicit values matter on the wire.
      /// </summary>
      [global::System.Xml.Serialization.XmlEnum(@"SENDCAPS")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDCAPS", Value=32)]
      SENDCAPS = 32,
            
      [global::System.Xml.Serialization.XmlEnum(@"SENDCAPTURE")]
      [global::ProtoBuf.ProtoEnum(Name=@"SENDCAPTURE", Value=33)]
      SENDCAPTURE = 33,
            
      [global::System.Xml.Serialization.XmlEnum(@"REBOOT")]
      [global::ProtoBuf.ProtoEnum(Name=@"REBOOT", Value=20)]
      REBOOT = 20,
            
      [global::System.Xml.Serialization.XmlEnum(@"SHUTDOWN")]
      [global::ProtoBuf.ProtoEnum(Name=@"SHUTDOWN", Value=21)]
      SHUTDOWN = 21,
            
      [global::System.Xml.Serialization.XmlEnum(@"BOOTLOAD")]
      [global::ProtoBuf.ProtoEnum(Name=@"BOOTLOAD", Value=22)]
      BOOTLOAD = 22,
            
      [global::System.Xml.Serialization.XmlEnum(@"SYNCNTP")]
      [global::ProtoBuf.ProtoEnum(Name=@"SYNCNTP", Value=23)]
      SYNCNTP = 23,
            
      [global::System.Xml.Serialization.XmlEnum(@"RESTARTCOMMS")]
      [global::ProtoBuf.ProtoEnum(Name=@"RESTARTCOMMS", Value=24)]
      RESTARTCOMMS = 24,
            
      [global::System.Xml.Serialization.XmlEnum(@"REVERTCFG")]
      [global::ProtoBuf.ProtoEnum(Name=@"REVERTCFG", Value=25)]
      REVERTCFG = 25,
            
      [global::System.Xml.Serialization.XmlEnum(@"OPENFTP")]
      [global::ProtoBuf.ProtoEnum(Name=@"OPENFTP", Value=26)]
      OPENFTP = 26,
            
      [global::System.Xml.Serialization.XmlEnum(@"SYNCPUSH")]
      [global::ProtoBuf.ProtoEnum(Name=@"SYNCPUSH", Value=27)]
      SYNCPUSH = 27,
            
      /// <summary>
      /// The values from 90 to 106 form a separate numeric block apart from the lower codes.
      /// </summary>
      [global::System.Xml.Serialization.XmlEnum(@"SDPART")]
      [global::ProtoBuf.ProtoEnum(Name=@"SDPART", Value=90)]
      SDPART = 90,
            
      [global::System.Xml.Serialization.XmlEnum(@"IMGUP")]
      [global::ProtoBuf.ProtoEnum(Name=@"IMGUP", Value=91)]
      IMGUP = 91,
            
      [global::System.Xml.Serialization.XmlEnum(@"IMGSTAT")]
      [global::ProtoBuf.ProtoEnum(Name=@"IMGSTAT", Value=92)]
      IMGSTAT = 92,
            
      [global::System.Xml.Serialization.XmlEnum(@"MSTPRG")]
      [global::ProtoBuf.ProtoEnum(Name=@"MSTPRG", Value=93)]
      MSTPRG = 93,
            
      [global::System.Xml.Serialization.XmlEnum(@"SLVPRG")]
      [global::ProtoBuf.ProtoEnum(Name=@"SLVPRG", Value=94)]
      SLVPRG = 94,
            
      [global::System.Xml.Serialization.XmlEnum(@"SDREAD")]
      [global::ProtoBuf.ProtoEnum(Name=@"SDREAD", Value=95)]
      SDREAD = 95,
            
      [global::System.Xml.Serialization.XmlEnum(@"SDCONTENTS")]
      [global::ProtoBuf.ProtoEnum(Name=@"SDCONTENTS", Value=96)]
      SDCONTENTS = 96,
            
      [global::System.Xml.Serialization.XmlEnum(@"SDQUICKFORMAT")]
      [global::ProtoBuf.ProtoEnum(Name=@"SDQUICKFORMAT", Value=97)]
      SDQUICKFORMAT = 97,
            
      [global::System.Xml.Serialization.XmlEnum(@"RDSLAVEREG")]
      [global::ProtoBuf.ProtoEnum(Name=@"RDSLAVEREG", Value=98)]
      RDSLAVEREG = 98,
            
      [global::System.Xml.Serialization.XmlEnum(@"MDMDIRECT")]
      [global::ProtoBuf.ProtoEnum(Name=@"MDMDIRECT", Value=99)]
      MDMDIRECT = 99,
            
      [global::System.Xml.Serialization.XmlEnum(@"DBG")]
      [global::ProtoBuf.ProtoEnum(Name=@"DBG", Value=100)]
      DBG = 100,
            
      [global::System.Xml.Serialization.XmlEnum(@"FIRMWAREUPDATE")]
      [global::ProtoBuf.ProtoEnum(Name=@"FIRMWAREUPDATE", Value=101)]
      FIRMWAREUPDATE = 101,
            
      [global::System.Xml.Serialization.XmlEnum(@"WWWPRG")]
      [global::ProtoBuf.ProtoEnum(Name=@"WWWPRG", Value=102)]
      WWWPRG = 102,
            
      [global::System.Xml.Serialization.XmlEnum(@"RDENV_RT_STREAM")]
      [global::ProtoBuf.ProtoEnum(Name=@"RDENV_RT_STREAM", Value=103)]
      RDENV_RT_STREAM = 103,
            
      [global::System.Xml.Serialization.XmlEnum(@"RDENV_IP_INFO")]
      [global::ProtoBuf.ProtoEnum(Name=@"RDENV_IP_INFO", Value=104)]
      RDENV_IP_INFO = 104,
            
      [global::System.Xml.Serialization.XmlEnum(@"RDENV_COMS_CLIST")]
      [global::ProtoBuf.ProtoEnum(Name=@"RDENV_COMS_CLIST", Value=105)]
      RDENV_COMS_CLIST = 105,
            
      /// <summary>
      /// This is the highest code, and it has no trailing comma, so adding a member needs one added
      /// here.
      /// </summary>
      [global::System.Xml.Serialization.XmlEnum(@"RDENV_SA380_STREAM")]
      [global::ProtoBuf.ProtoEnum(Name=@"RDENV_SA380_STREAM", Value=106)]
      RDENV_SA380_STREAM = 106
    }
    /// <summary>
    /// Starts null and is created on demand by GetExtensionObject when createIfMissing is true. It
    /// stores fields the contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}

#endregion
#pragma warning restore CS1591, CS0612, NotConfigured
