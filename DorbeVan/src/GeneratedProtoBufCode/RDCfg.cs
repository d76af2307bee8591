/*
 * Defines a protocol buffer message that bundles one optional 64-bit value named time with
 * references to seven nested configuration messages, so a whole configuration can be written or
 * read as one unit. protobuf-net reads and writes it by the ProtoMember field numbers,
 * XmlSerializer by the XmlElement names and orders, and .NET runtime serialization through the
 * ISerializable members, which hand the object to protobuf-net. The nested sections start as null
 * and are plain references. The scalar keeps a nullable backing field so that "unset" stays
 * distinct from zero.
 */
namespace DorbeVan.GeneratedProtoBufCode
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDCfg")]
  [global::System.Xml.Serialization.XmlType(TypeName="RDCfg")]
  public partial class RDCfg : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
  {
    public RDCfg() {}
    
    /// <summary>
    /// Null means time was never set or was cleared. The public getter hides this by returning 0,
    /// so callers who must tell absent from zero read timeSpecified instead.
    /// </summary>
    private long? _time;
    /// <summary>
    /// TwosComplement stores the long as a plain varint, so a negative value takes the full ten
    /// bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("time", Order=1)]
    [global::System.ComponentModel.DefaultValue(null)]
    public long time
    {
      get { return _time ?? default(long); }
      set { _time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
      get { return _time != null; }
      // Acts only when the request differs from the current state. Setting true while unset stores
      // the getter's 0, not any earlier value, and setting false while set drops the value to
      // null. For example, with _time = 5, assigning timeSpecified = true leaves 5 in place.
      set { if (value == (_time == null)) _time = value ? this.time : (long?)null; }
    }
    /// <summary>
    /// These methods are found by their name pattern, which is how an unset time is left out of the
    /// output and how a reset clears it back to null.
    /// </summary>
    private bool ShouldSerializetime() { return timeSpecified; }
    private void Resettime() { timeSpecified = false; }
    
    private RDUnitCfg _unitCfg = null;
    /// <summary>
    /// Field numbers are the wire identity of each section. Renumbering one makes existing encoded
    /// data land in the wrong member or be skipped as unknown.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unitCfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("unitCfg", Order=2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDUnitCfg unitCfg
    {
      get { return _unitCfg; }
      set { _unitCfg = value; }
    }
    private RDComsCfg _comsCfg = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"comsCfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("comsCfg", Order=3)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDComsCfg comsCfg
    {
      get { return _comsCfg; }
      set { _comsCfg = value; }
    }
    private RDDipCfg _dipCfg = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dipCfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("dipCfg", Order=5)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDDipCfg dipCfg
    {
      get { return _dipCfg; }
      set { _dipCfg = value; }
    }
    private RDAnaCfg _anaCfg = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"anaCfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("anaCfg", Order=6)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDAnaCfg anaCfg
    {
      get { return _anaCfg; }
      set { _anaCfg = value; }
    }
    private RDPushCfg _pushCfg = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pushCfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("pushCfg", Order=7)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDPushCfg pushCfg
    {
      get { return _pushCfg; }
      set { _pushCfg = value; }
    }
    private RDEbiCfg _ebiCfg = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ebiCfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ebiCfg", Order=8)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDEbiCfg ebiCfg
    {
      get { return _ebiCfg; }
      set { _ebiCfg = value; }
    }
    private RDCapCfg _capCfg = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"capCfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("capCfg", Order=9)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RDCapCfg capCfg
    {
      get { return _capCfg; }
      set { _capCfg = value; }
    }
    protected RDCfg(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
    {
      // Reads the protobuf bytes that GetObjectData stored in info and merges them into this fresh
      // instance, so both sides of runtime serialization use the protobuf encoding.
      global::ProtoBuf.Serializer.Merge(info, this);
    }
    void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
    {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }
    /// <summary>
    /// Holds fields the contract does not declare. It is created lazily, only when createIfMissing
    /// is true, so unrecognised data read in can be written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
