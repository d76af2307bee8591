/*
 * Defines a message that protobuf-net and XML can both serialize, holding a channel number, an
 * optional name, a required time value, two optional tick values and a repeated list of RDAnaEvt
 * items. Optional fields are stored as null when unset, so whether a field is present is tracked
 * apart from its value. The Specified properties and the ShouldSerialize and Reset methods report
 * that presence to the serializers. Runtime binary serialization goes through protobuf-net in the
 * protected constructor and GetObjectData, and unknown fields are kept in the extension object.
 */
namespace DorbeVan.GeneratedProtoBufCode {
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDAnaEvts"), global::ProtoBuf.ProtoContract(Name=@"RDAnaEvts")]
  public class RDAnaEvts : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable {
    public RDAnaEvts() {}

    private uint _chNo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement("chNo", Order=1)]
    public uint chNo
    {
      get { return _chNo; }
      set { _chNo = value; }
    }

    private string _name;
    [global::System.Xml.Serialization.XmlElement("name", Order=2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // An unset name reads as an empty string, so callers never get null here; use nameSpecified
      // to tell unset from empty.
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.ComponentModel.Browsable(false), global::System.Xml.Serialization.XmlIgnore]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Acts only when the requested state differs from the current one: true on an unset name
      // stores "" through the getter, false clears it to null, and true on a set name keeps its
      // value.
      set { if (value == (_name == null))_name = value ? this.name : (string)null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private ulong _tim;
    [global::System.Xml.Serialization.XmlElement("tim", Order=3)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong tim
    {
      get { return _tim; }
      set { _tim = value; }
    }

    /// <summary>
    /// The list starts empty rather than null and uses wire field 15, but the setter stores
    /// whatever list it is given.
    /// </summary>
    private System.Collections.Generic.List<RDAnaEvt> _evt = new System.Collections.Generic.List<RDAnaEvt>();
    [global::ProtoBuf.ProtoMember(15, Name=@"evt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("evt", Order=15)]
    public System.Collections.Generic.List<RDAnaEvt> evt
    {
      get { return _evt; }
      set { _evt = value; }
    }

    private ulong ? _tick1;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tick1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("tick1", Order=5)]
    public ulong tick1
    {
      // An unset tick1 reads as 0, and assigning 0 makes tick1Specified true, so only
      // tick1Specified tells absence from an explicit zero.
      get { return _tick1 ?? default(ulong); }
      set { _tick1 = value; }
    }
    [global::System.ComponentModel.Browsable(false), global::System.Xml.Serialization.XmlIgnore]
    public bool tick1Specified
    {
      get { return _tick1 != null; }
      // Same rule as nameSpecified: true on an unset tick1 stores 0, and false clears it back to
      // null.
      set { if (value == (_tick1 == null))_tick1 = value ? this.tick1 : (ulong?)null; }
    }
    private bool ShouldSerializetick1() { return tick1Specified; }
    private void Resettick1() { tick1Specified = false; }

    private ulong ? _tick2;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tick2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("tick2", Order=6)]
    public ulong tick2
    {
      get { return _tick2 ?? default(ulong); }
      set { _tick2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tick2Specified
    {
      get { return _tick2 != null; }
      set { if (value == (_tick2 == null))_tick2 = value ? this.tick2 : (ulong?)null; }
    }
    private bool ShouldSerializetick2() { return tick2Specified; }
    private void Resettick2() { tick2Specified = false; }

    protected RDAnaEvts(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
      : this() { global::ProtoBuf.Serializer.Merge(info, this); }
    void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
      { global::ProtoBuf.Serializer.Serialize(info, this); }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension object is created lazily, and only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
