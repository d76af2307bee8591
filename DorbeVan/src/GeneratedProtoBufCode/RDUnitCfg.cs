/*
 * Defines a protocol buffer message with a required uint serNo, a required standalone flag and an
 * optional siteName string. RDCfg keeps this message as its unitCfg section. The required members
 * have no unset state. siteName uses a backing field that can be null, paired with a Specified
 * property, so that a missing name is not written out and stays distinguishable from an empty one.
 */
namespace DorbeVan.GeneratedProtoBufCode
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDUnitCfg")]
  [global::System.Xml.Serialization.XmlType(TypeName="RDUnitCfg")]
  public partial class RDUnitCfg : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
  {
    public RDUnitCfg() {}
    
    private uint _serNo;
    [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"serNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("serNo", Order=1)]
    public uint serNo
    {
      get { return _serNo; }
      set { _serNo = value; }
    }
    private bool _standalone;
    /// <summary>
    /// DataFormat.Default writes the bool as a varint 0 or 1. Being required, false is still sent
    /// rather than dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"standalone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("standalone", Order=2)]
    public bool standalone
    {
      get { return _standalone; }
      set { _standalone = value; }
    }
    private string _siteName = default(string);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"siteName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("siteName", Order=3)]
    public string siteName
    {
      // An unset siteName reads as "", so code that needs to know whether a name was supplied must
      // check siteNameSpecified.
      get { return _siteName ?? ""; }
      set { _siteName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool siteNameSpecified
    {
      get { return _siteName != null; }
      // Turning the flag on for an unset name stores "", turning it off erases whatever name was
      // set, and repeating the current state does nothing.
      set { if (value == (_siteName == null)) _siteName = value ? this.siteName : (string) null; }
    }
    private bool ShouldSerializesiteName() { return siteNameSpecified; }
    private void ResetsiteName() { siteNameSpecified = false; }

    protected RDUnitCfg(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
    {
      // Rebuilds the object from the protobuf bytes that GetObjectData placed in info.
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
