/*
 * Holds one record of a channel number, a time value, two optional tick values and a list of
 * RDAnaPrEvt entries, in a form that protobuf-net, XmlSerializer and .NET binary serialization can
 * all read and write. Each optional tick lives in a nullable field, and a matching Specified flag
 * exposes whether it is present. Binary serialization goes through protobuf-net, so GetObjectData
 * and the protected constructor must stay a matched pair.
 */
namespace DorbeVan.GeneratedProtoBufCode {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDAnaPrEvts")]
  [global::System.Xml.Serialization.XmlType(TypeName="RDAnaPrEvts")]
  public class RDAnaPrEvts : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable {
    public RDAnaPrEvts() {}
    
    private uint _chNo;
    /// <summary>
    /// Required field 1: it is written even when its value is 0, encoded as a plain varint.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("chNo", Order=1)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint chNo {
      get { return _chNo; }
      set { _chNo = value; }
    }
    private ulong _tim;
    [global::System.Xml.Serialization.XmlElement("tim", Order=3)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong tim {
      get { return _tim; }
      set { _tim = value; }
    }
    /// <summary>
    /// Null means absent. The getter then returns 0, so a stored 0 and no value read the same
    /// through tick1, and only tick1Specified tells them apart.
    /// </summary>
    private ulong? _tick1;
    [global::System.Xml.Serialization.XmlElement("tick1", Order=5)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tick1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong tick1 {
      get { return _tick1 ?? default(ulong); }
      set { _tick1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tick1Specified {
      get { return _tick1 != null; }
      set {
        // Acts only when the requested state differs from the current one. Turning it on while
        // absent stores the getter's 0, so null becomes 0; turning it off drops the stored value.
        if (value == (_tick1 == null))
          _tick1 = value ? this.tick1 : (ulong?)null;
      }
    }
    /// <summary>
    /// These methods follow the ShouldSerialize/Reset naming pattern, which lets serializers skip
    /// tick1 when it is absent and clear it.
    /// </summary>
    private bool ShouldSerializetick1() { return tick1Specified; }
    private void Resettick1() { tick1Specified = false; }

    private ulong? _tick2;
    [global::System.Xml.Serialization.XmlElement("tick2", Order=6)]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tick2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong tick2 {
      get { return _tick2 ?? default(ulong); }
      set { _tick2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tick2Specified {
      get { return _tick2 != null; }
      set {
        if (value == (_tick2 == null))
          _tick2 = value ? this.tick2 : (ulong?)null;
      }
    }
    private bool ShouldSerializetick2() { return tick2Specified; }
    private void Resettick2() { tick2Specified = false; }

    /// <summary>
    /// Starts as an empty list so callers and decoding can add entries right away. The setter
    /// accepts any list, null included.
    /// </summary>
    private global::System.Collections.Generic.List<RDAnaPrEvt> _evt = new global::System.Collections.Generic.List<RDAnaPrEvt>();
    [global::System.Xml.Serialization.XmlElement("evt", Order=15)]
    [global::ProtoBuf.ProtoMember(15, Name=@"evt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RDAnaPrEvt> evt {
      get { return _evt; }
      set { _evt = value; }
    }
  
    /// <summary>
    /// Chains to the parameterless constructor first, so evt exists before protobuf-net merges the
    /// stored bytes into this instance.
    /// </summary>
    protected RDAnaPrEvts(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this() {
      global::ProtoBuf.Serializer.Merge(info, this);
    }
  
    void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }
  
    /// <summary>
    /// Keeps fields that were read but not mapped to a member. The library creates it on demand
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
