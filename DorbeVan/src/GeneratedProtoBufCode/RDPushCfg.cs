/*
 * Defines a protocol buffer message with two required unsigned values, qty and timeout, and no
 * optional members, so every encoded instance carries both of them. RDCfg stores this message as
 * its pushCfg section, field 7.
 */
namespace DorbeVan.GeneratedProtoBufCode
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDPushCfg")]
  [global::System.Xml.Serialization.XmlType(TypeName="RDPushCfg")]
  public partial class RDPushCfg : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
  {
    public RDPushCfg() {}
    
    private uint _qty;
    /// <summary>
    /// No unit or range is enforced. Any uint is accepted and stored as a varint, so values from 0
    /// up to 4294967295 take one to five bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"qty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("qty", Order=1)]
    public uint qty
    {
      get { return _qty; }
      set { _qty = value; }
    }
    private uint _timeout;
    /// <summary>
    /// Because timeout is required, a value of 0 is still written rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("timeout", Order=2)]
    public uint timeout
    {
      get { return _timeout; }
      set { _timeout = value; }
    }
    protected RDPushCfg(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
    {
      global::ProtoBuf.Serializer.Merge(info, this);
    }
    void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
    {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
