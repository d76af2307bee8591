/*
 * RDAnaCfg is a protobuf-net contract with three required unsigned integer fields and a repeated
 * list of RDAnaChCfg entries, each also mapped to an XML element in the same order. The
 * ISerializable members route .NET runtime serialization through protobuf-net: GetObjectData
 * writes the protobuf form into the SerializationInfo, and the protected constructor merges it
 * back into a new instance. Fields protobuf-net does not map are kept in an extension object.
 */
namespace DorbeVan.GeneratedProtoBufCode
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDAnaCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "RDAnaCfg")]
  public class RDAnaCfg : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable {
    public RDAnaCfg() {}
    
    private uint _method;
      [global::System.Xml.Serialization.XmlElement("method", Order = 1)]
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"method", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint method
      {
        get { return _method; }
        set { _method = value; }
      }
    private uint _period;
      [global::System.Xml.Serialization.XmlElement("period", Order = 2)]
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"period", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint period
      {
        get { return _period; }
        set { _period = value; }
      }
    private uint _combine;
    [global::System.Xml.Serialization.XmlElement("combine", Order = 3)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"combine", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint combine
      {
        get { return _combine; }
        set { _combine = value; }
      }
    /// <summary>
    /// The list starts empty rather than null, so deserialization can append each field 4 entry and
    /// callers can add without a null check; an empty list writes no field 4 entries.
    /// </summary>
    private global::System.Collections.Generic.List<RDAnaChCfg> _aip = new global::System.Collections.Generic.List<RDAnaChCfg>();
      [global::ProtoBuf.ProtoMember(4, Name = @"aip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement("aip", Order = 4)]
      public System.Collections.Generic.List<RDAnaChCfg> aip
      {
        get { return _aip; }
        set { _aip = value; }
      }

    /// <summary>
    /// This is the constructor the runtime formatter calls to rebuild the object; Merge reads the
    /// protobuf payload that GetObjectData stored and overlays those fields onto this fresh
    /// instance.
    /// </summary>
    protected RDAnaCfg(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
    {
      global::ProtoBuf.Serializer.Merge(info, this);
    }
    void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
    {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }

    /// <summary>
    /// This is created on demand when GetExtensionObject is called with createIfMissing true, and
    /// holds unmapped fields so they survive a read and write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
