/*
 * Holds one status record that protobuf-net reads and writes by field number and XmlSerializer
 * reads and writes by element name and Order. Each optional scalar keeps its value in a nullable
 * backing field, so "never set" stays apart from a set zero or false. A paired Specified property,
 * a ShouldSerialize method and a Reset method all read or clear that nullable, and the serializers
 * use them to decide whether the member is written. Repeated members start as empty lists and
 * nested records start as null. The ISerializable path goes through protobuf-net, so binary
 * formatting produces the same protobuf payload.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DorbeVan.GeneratedProtoBufCode
{

    /// <summary>
    /// The protobuf contract name and the XML type name are both RDStat, so the same shape is used
    /// in both formats; Serializable together with ISerializable routes runtime serialization
    /// through the two members at the end of the class.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RDStat")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"RDStat")]
  public class RDStat : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
  {
    /// <summary>
    /// Leaves every optional member unset and every list empty; the deserialization constructor
    /// chains here before merging data in.
    /// </summary>
    public RDStat() {}
    
    /// <summary>
    /// The only member without a nullable backing field, so it has no Specified or ShouldSerialize
    /// pair and is always written.
    /// </summary>
    private ulong _tim;
    /// <summary>
    /// IsRequired = true makes protobuf-net write tim even when it is 0, and reading a payload that
    /// lacks field 1 is treated as an error by the protobuf contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tim", Order=1)]
    public ulong tim
    {
      get { return _tim; }
      set { _tim = value; }
    }
    /// <summary>
    /// A null here means fwVerMaster was never assigned or was reset; the public getter hides that
    /// by returning 0.
    /// </summary>
    private uint? _fwVerMaster;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fwVerMaster", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"fwVerMaster", Order=2)]
    public uint fwVerMaster
    {
      // Reading an unset field returns 0, the same as an explicit 0, so callers that must tell
      // them apart check fwVerMasterSpecified instead.
      get { return _fwVerMaster ?? default(uint); }
      set { _fwVerMaster = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fwVerMasterSpecified
    {
      // True once any value, including 0, has been assigned through the fwVerMaster setter.
      get { return _fwVerMaster != null; }
      // Acts only when the requested state differs from the current one: with _fwVerMaster null,
      // setting true stores this.fwVerMaster, which is 0, so the member becomes present with value
      // 0; with _fwVerMaster holding 7, setting false nulls it; setting true while it holds 7, or
      // false while it is null, changes nothing.
      set { if (value == (_fwVerMaster == null)) _fwVerMaster = value ? this.fwVerMaster : (uint?)null; }
    }
    /// <summary>
    /// Serializers look up ShouldSerialize plus the member name by convention, so an unset
    /// fwVerMaster is left out of the output.
    /// </summary>
    private bool ShouldSerializefwVerMaster() { return fwVerMasterSpecified; }
    /// <summary>
    /// Reset plus the member name is the ComponentModel convention for restoring a default; here it
    /// clears the value back to unset.
    /// </summary>
    private void ResetfwVerMaster() { fwVerMasterSpecified = false; }

    private uint? _fwVerSlave;
    /// <summary>
    /// ProtoMemberAttribute is the same attribute as ProtoMember written with its full class name,
    /// so field 3 behaves exactly like field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"fwVerSlave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"fwVerSlave", Order = 3)]
    public uint fwVerSlave
    {
      get { return _fwVerSlave ?? default(uint); }
      set { _fwVerSlave = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fwVerSlaveSpecified
    {
      get { return _fwVerSlave != null; }
      set { if (value == (_fwVerSlave == null)) _fwVerSlave = value ? this.fwVerSlave : (uint?)null; }
    }
    private bool ShouldSerializefwVerSlave() { return fwVerSlaveSpecified; }
    private void ResetfwVerSlave() { fwVerSlaveSpecified = false; }

    private uint? _fwVerWWW;
    /// <summary>
    /// Protobuf field number 29 is independent of declaration order; the XML Order of 29 is the
    /// highest in the class, so XmlSerializer writes fwVerWWW after capstate (Order 28) even though
    /// it is declared third.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"fwVerWWW", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"fwVerWWW", Order = 29)]
    public uint fwVerWWW
    {
      get { return _fwVerWWW ?? default(uint); }
      set { _fwVerWWW = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fwVerWWWSpecified
    {
      get { return _fwVerWWW != null; }
      set { if (value == (_fwVerWWW == null)) _fwVerWWW = value ? this.fwVerWWW : (uint?)null; }
    }
    private bool ShouldSerializefwVerWWW() { return fwVerWWWSpecified; }
    private void ResetfwVerWWW() { fwVerWWWSpecified = false; }

    /// <summary>
    /// Same nullable pattern as the numeric members, applied to a bool: unset reads as false, and
    /// manufModeSpecified tells it apart from an explicit false.
    /// </summary>
    private bool? _manufMode;
    /// <summary>
    /// DataFormat.Default is used for the bool, which protobuf-net writes as a varint 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"manufMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"manufMode", Order=4)]
    public bool manufMode
    {
      get { return _manufMode ?? default(bool); }
      set { _manufMode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool manufModeSpecified
    {
      get { return _manufMode != null; }
      set { if (value == (_manufMode == null)) _manufMode = value ? this.manufMode : (bool?)null; }
    }
    private bool ShouldSerializemanufMode() { return manufModeSpecified; }
    private void ResetmanufMode() { manufModeSpecified = false; }

    private uint? _slvRunState;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"slvRunState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"slvRunState", Order = 5)]
    public uint slvRunState
    {
      get { return _slvRunState ?? default(uint); }
      set { _slvRunState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slvRunStateSpecified
    {
      get { return _slvRunState != null; }
      set { if (value == (_slvRunState == null)) _slvRunState = value ? this.slvRunState : (uint?)null; }
    }
    private bool ShouldSerializeslvRunState() { return slvRunStateSpecified; }
    private void ResetslvRunState() { slvRunStateSpecified = false; }

    /// <summary>
    /// A nested record is present when the reference is non-null, so it needs no Specified pair; a
    /// null reference is simply not written.
    /// </summary>
    private RDGSMStat _gsmStat = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"gsmStat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"gsmStat", Order = 6)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDGSMStat gsmStat
    {
      get { return _gsmStat; }
      set { _gsmStat = value; }
    }
    private uint? _temp;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"temp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"temp", Order = 7)]
    public uint temp
    {
      get { return _temp ?? default(uint); }
      set { _temp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tempSpecified
    {
      get { return _temp != null; }
      set { if (value == (_temp == null)) _temp = value ? this.temp : (uint?)null; }
    }
    private bool ShouldSerializetemp() { return tempSpecified; }
    private void Resettemp() { tempSpecified = false; }

    /// <summary>
    /// Starts as an empty list so callers can Add without a null check; a repeated protobuf field,
    /// so each digVal entry on the wire is read as one more list item.
    /// </summary>
    private global::System.Collections.Generic.List<RDDigVal> _digVal = new global::System.Collections.Generic.List<RDDigVal>();
    [global::ProtoBuf.ProtoMemberAttribute(8, Name=@"digVal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"digVal", Order = 8)]
    public global::System.Collections.Generic.List<RDDigVal> digVal
    {
      get { return _digVal; }
      // The setter accepts any list, including null, which replaces the initial empty list.
      set { _digVal = value; }
    }
    /// <summary>
    /// Same repeated-field pattern as digVal, using field 9 and RDAnaVal items.
    /// </summary>
    private global::System.Collections.Generic.List<RDAnaVal> _anaVal = new global::System.Collections.Generic.List<RDAnaVal>();
    [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"anaVal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"anaVal", Order = 9)]
    public global::System.Collections.Generic.List<RDAnaVal> anaVal
    {
      get { return _anaVal; }
      set { _anaVal = value; }
    }
    /// <summary>
    /// ethIP and gprsIP share the RD_IPs type and are kept apart only by their field numbers, 10
    /// and 11.
    /// </summary>
    private RD_IPs _ethIP = null;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"ethIP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"ethIP", Order = 10)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RD_IPs ethIP
    {
      get { return _ethIP; }
      set { _ethIP = value; }
    }
    private RD_IPs _gprsIP = null;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"gprsIP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"gprsIP", Order = 11)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RD_IPs gprsIP
    {
      get { return _gprsIP; }
      set { _gprsIP = value; }
    }
    private uint? _sdStat;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"sdStat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"sdStat", Order = 12)]
    public uint sdStat
    {
      get { return _sdStat ?? default(uint); }
      set { _sdStat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sdStatSpecified
    {
      get { return _sdStat != null; }
      set { if (value == (_sdStat == null)) _sdStat = value ? this.sdStat : (uint?)null; }
    }
    private bool ShouldSerializesdStat() { return sdStatSpecified; }
    private void ResetsdStat() { sdStatSpecified = false; }

    private uint? _mdmStat;
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"mdmStat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"mdmStat", Order = 14)]
    public uint mdmStat
    {
      get { return _mdmStat ?? default(uint); }
      set { _mdmStat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mdmStatSpecified
    {
      get { return _mdmStat != null; }
      set { if (value == (_mdmStat == null)) _mdmStat = value ? this.mdmStat : (uint?)null; }
    }
    private bool ShouldSerializemdmStat() { return mdmStatSpecified; }
    private void ResetmdmStat() { mdmStatSpecified = false; }

    private float? _vcc15;
    /// <summary>
    /// FixedSize writes vcc15 as four raw bytes instead of a varint, which is how a protobuf float
    /// is encoded.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"vcc15", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.Xml.Serialization.XmlElement(@"vcc15", Order = 15)]
    public float vcc15
    {
      get { return _vcc15 ?? default(float); }
      set { _vcc15 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vcc15Specified
    {
      get { return _vcc15 != null; }
      // The cast to float? in the setter gives both branches of the conditional the same nullable
      // type, so false can store null.
      set { if (value == (_vcc15 == null)) _vcc15 = value ? this.vcc15 : (float?)null; }
    }
    private bool ShouldSerializevcc15() { return vcc15Specified; }
    private void Resetvcc15() { vcc15Specified = false; }

    /// <summary>
    /// A ulong with TwosComplement is written as a varint, so a large value can take up to ten
    /// bytes while a small one takes one.
    /// </summary>
    private ulong? _pushevents;
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"pushevents", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"pushevents", Order = 16)]
    public ulong pushevents
    {
      get { return _pushevents ?? default(ulong); }
      set { _pushevents = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pusheventsSpecified
    {
      get { return _pushevents != null; }
      set { if (value == (_pushevents == null)) _pushevents = value ? this.pushevents : (ulong?)null; }
    }
    private bool ShouldSerializepushevents() { return pusheventsSpecified; }
    private void Resetpushevents() { pusheventsSpecified = false; }

    /// <summary>
    /// masterStart, slaveStart, modemStart and mimConStart (fields 17 to 20) all repeat this
    /// optional ulong pattern.
    /// </summary>
    private ulong? _masterStart;
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"masterStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"masterStart", Order = 17)]
    public ulong masterStart
    {
      get { return _masterStart ?? default(ulong); }
      set { _masterStart = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool masterStartSpecified
    {
      get { return _masterStart != null; }
      set { if (value == (_masterStart == null)) _masterStart = value ? this.masterStart : (ulong?)null; }
    }
    private bool ShouldSerializemasterStart() { return masterStartSpecified; }
    private void ResetmasterStart() { masterStartSpecified = false; }

    private ulong? _slaveStart;
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"slaveStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"slaveStart", Order = 18)]
    public ulong slaveStart
    {
      get { return _slaveStart ?? default(ulong); }
      set { _slaveStart = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slaveStartSpecified
    {
      get { return _slaveStart != null; }
      set { if (value == (_slaveStart == null)) _slaveStart = value ? this.slaveStart : (ulong?)null; }
    }
    private bool ShouldSerializeslaveStart() { return slaveStartSpecified; }
    private void ResetslaveStart() { slaveStartSpecified = false; }

    private ulong? _modemStart;
    [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"modemStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"modemStart", Order = 19)]
    public ulong modemStart
    {
      get { return _modemStart ?? default(ulong); }
      set { _modemStart = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modemStartSpecified
    {
      get { return _modemStart != null; }
      set { if (value == (_modemStart == null)) _modemStart = value ? this.modemStart : (ulong?)null; }
    }
    private bool ShouldSerializemodemStart() { return modemStartSpecified; }
    private void ResetmodemStart() { modemStartSpecified = false; }

    private ulong? _mimConStart;
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"mimConStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"mimConStart", Order = 20)]
    public ulong mimConStart
    {
      get { return _mimConStart ?? default(ulong); }
      set { _mimConStart = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mimConStartSpecified
    {
      get { return _mimConStart != null; }
      set { if (value == (_mimConStart == null)) _mimConStart = value ? this.mimConStart : (ulong?)null; }
    }
    private bool ShouldSerializemimConStart() { return mimConStartSpecified; }
    private void ResetmimConStart() { mimConStartSpecified = false; }

    /// <summary>
    /// Optional uint with the same Specified, ShouldSerialize and Reset set as the other uint
    /// members.
    /// </summary>
    private uint? _ntpStat;
    [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"ntpStat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"ntpStat", Order = 21)]
    public uint ntpStat
    {
      get { return _ntpStat ?? default(uint); }
      set { _ntpStat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ntpStatSpecified
    {
      get { return _ntpStat != null; }
      set { if (value == (_ntpStat == null)) _ntpStat = value ? this.ntpStat : (uint?)null; }
    }
    private bool ShouldSerializentpStat() { return ntpStatSpecified; }
    private void ResetntpStat() { ntpStatSpecified = false; }

    /// <summary>
    /// Optional ulong on field 22, handled like the other ulong members.
    /// </summary>
    private ulong? _ntpLastSync;
    [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"ntpLastSync", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"ntpLastSync", Order = 22)]
    public ulong ntpLastSync
    {
      get { return _ntpLastSync ?? default(ulong); }
      set { _ntpLastSync = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ntpLastSyncSpecified
    {
      get { return _ntpLastSync != null; }
      set { if (value == (_ntpLastSync == null)) _ntpLastSync = value ? this.ntpLastSync : (ulong?)null; }
    }
    private bool ShouldSerializentpLastSync() { return ntpLastSyncSpecified; }
    private void ResetntpLastSync() { ntpLastSyncSpecified = false; }

    /// <summary>
    /// Nested record on field 24; absent when null, like gsmStat.
    /// </summary>
    private RDComsCliStat _comsCliStat = null;
    [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"comsCliStat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"comsCliStat", Order = 24)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDComsCliStat comsCliStat
    {
      get { return _comsCliStat; }
      set { _comsCliStat = value; }
    }
    private RDComsSvrStat _comsSvrStat = null;
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"comsSvrStat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"comsSvrStat", Order = 25)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDComsSvrStat comsSvrStat
    {
      get { return _comsSvrStat; }
      set { _comsSvrStat = value; }
    }
    private RDFTPCliStat _ftpCliStat = null;
    [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"ftpCliStat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"ftpCliStat", Order = 26)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDFTPCliStat ftpCliStat
    {
      get { return _ftpCliStat; }
      set { _ftpCliStat = value; }
    }
    /// <summary>
    /// Repeated field 27, empty by default, with each RDEbiVal entry on the wire read as one more
    /// item.
    /// </summary>
    private global::System.Collections.Generic.List<RDEbiVal> _ebistate = new global::System.Collections.Generic.List<RDEbiVal>();
    [global::ProtoBuf.ProtoMemberAttribute(27, Name=@"ebistate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"ebistate", Order = 27)]
    public global::System.Collections.Generic.List<RDEbiVal> ebistate
    {
      get { return _ebistate; }
      set { _ebistate = value; }
    }
    /// <summary>
    /// Optional uint on field 28, with Order 28 for XML output.
    /// </summary>
    private uint? _capstate;
    [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"capstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"capstate", Order = 28)]
    public uint capstate
    {
      get { return _capstate ?? default(uint); }
      set { _capstate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool capstateSpecified
    {
      get { return _capstate != null; }
      set { if (value == (_capstate == null)) _capstate = value ? this.capstate : (uint?)null; }
    }
    private bool ShouldSerializecapstate() { return capstateSpecified; }
    private void Resetcapstate() { capstateSpecified = false; }

    /// <summary>
    /// Backing store for protobuf fields that match no member here; it is kept null until an
    /// extension is created on demand by GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Chaining to this() runs the field initializers first, so the lists exist before Merge reads
    /// the protobuf payload out of info and adds to them.
    /// </summary>
    protected RDStat(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
    {
      // Merge fills this instance from the data that GetObjectData stored in info, so the two
      // methods must stay paired.
      global::ProtoBuf.Serializer.Merge(info, this);
    }
    /// <summary>
    /// Implemented explicitly, so it is reached only through the ISerializable interface; it writes
    /// the whole record as protobuf into info.
    /// </summary>
    void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
    {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }
    /// <summary>
    /// Passes extensionObject by reference so the protobuf-net helper can create and store it when
    /// createIfMissing is true, or return null while it has never been created.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
