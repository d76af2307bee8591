/*
 * Holds one unit record of a list of uint parameters, a required time delta and an optional tick,
 * serializable through protobuf-net, XmlSerializer and .NET binary serialization. The protobuf
 * encoding also backs binary serialization: GetObjectData writes it, and the protected constructor
 * merges it back.
 */
namespace DorbeVan.GeneratedProtoBufCode {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDEbiUnitEvt")]
  [global::System.Xml.Serialization.XmlType(TypeName="RDEbiUnitEvt")]
  public class RDEbiUnitEvt : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable {
    public RDEbiUnitEvt() {}
    
    /// <summary>
    /// Repeated field 1 is not packed, so each element is written with its own tag. The list starts
    /// empty so decoding can append to it.
    /// </summary>
    private global::System.Collections.Generic.List<uint> _parms = new global::System.Collections.Generic.List<uint>();
    [global::System.Xml.Serialization.XmlElement("parms", Order=1)]
    [global::ProtoBuf.ProtoMember(1, Name=@"parms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> parms {
      get { return _parms; }
      set { _parms = value; }
    }
    /// <summary>
    /// A required field that is written even when 0.
    /// </summary>
    private uint _timeDelta;
    [global::System.Xml.Serialization.XmlElement("timeDelta", Order=4)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"timeDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint timeDelta {
      get { return _timeDelta; }
      set { _timeDelta = value; }
    }
    private ulong? _tick;
    [global::System.Xml.Serialization.XmlElement("tick", Order=5)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong tick {
      get { return _tick ?? default(ulong); }
      set { _tick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tickSpecified {
      get { return _tick != null; }
      set {
        // Switches state only on a change. Enabling it from absent stores 0 as tick's value, and
        // disabling it clears whatever was stored.
        if (value == (_tick == null))
          _tick = value ? this.tick : (ulong?)null;
      }
    }
    /// <summary>
    /// These follow the ShouldSerialize/Reset naming pattern, so serializers omit tick when it is
    /// absent.
    /// </summary>
    private bool ShouldSerializetick() { return tickSpecified; }
    private void Resettick() { tickSpecified = false; }

  
    /// <summary>
    /// Calls this() first, so parms is an empty list before Merge appends the decoded elements.
    /// </summary>
    protected RDEbiUnitEvt(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this() {
      global::ProtoBuf.Serializer.Merge(info, this);
    }
  
    void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
