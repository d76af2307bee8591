/*
 * Holds one error record of a channel number, a seconds count, a time delta and an optional tick,
 * readable and writable through protobuf-net, XmlSerializer and .NET binary serialization. Binary
 * serialization stores the protobuf encoding inside the SerializationInfo and reads it back in the
 * protected constructor, so those two must change together.
 */
namespace DorbeVan.GeneratedProtoBufCode {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDEbiErEvt")]
  [global::System.Xml.Serialization.XmlType(TypeName="RDEbiErEvt")]
  public class RDEbiErEvt : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable {
    public RDEbiErEvt() {}
    
    private uint _chNo;
    [global::System.Xml.Serialization.XmlElement("chNo", Order=1)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint chNo {
      get { return _chNo; }
      set { _chNo = value; }
    }
    /// <summary>
    /// Like chNo and timeDelta, this is a required uint that is written even when 0. None of these
    /// three has a Specified flag.
    /// </summary>
    private uint _secs;
    [global::System.Xml.Serialization.XmlElement("secs", Order=3)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"secs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint secs {
      get { return _secs; }
      set { _secs = value; }
    }
    private uint _timeDelta;
    [global::System.Xml.Serialization.XmlElement("timeDelta", Order=4)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"timeDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint timeDelta {
      get { return _timeDelta; }
      set { _timeDelta = value; }
    }
    /// <summary>
    /// Absent when null. tick then reads 0, so use tickSpecified to tell an absent tick from a
    /// stored 0.
    /// </summary>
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
        // Changes state only on a real switch: null with true becomes 0, any value with false
        // becomes null, and repeated calls with the same value do nothing.
        if (value == (_tick == null))
          _tick = value ? this.tick : (ulong?)null;
      }
    }
    private bool ShouldSerializetick() { return tickSpecified; }
    private void Resettick() { tickSpecified = false; }

  
    /// <summary>
    /// Runs this() first, then fills the instance from the protobuf bytes that GetObjectData placed
    /// in info.
    /// </summary>
    protected RDEbiErEvt(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this() {
      global::ProtoBuf.Serializer.Merge(info, this);
    }
  
    void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }
  
    /// <summary>
    /// Extensible.GetExtensionObject creates this lazily to keep unrecognized fields, but only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
