/*
 * Carries a list of channel entries and an optional flag, each mapped to a protobuf field number
 * and an XML element order. The flag has a nullable backing field, so serializers can tell an
 * absent value from false. Runtime serialization goes through protobuf-net, which also keeps
 * unknown fields.
 */
namespace DorbeVan.GeneratedProtoBufCode
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDDipCfg")]
  [global::System.Xml.Serialization.XmlType(TypeName="RDDipCfg")]
  public class RDDipCfg : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
  {
    public RDDipCfg() {}

    /// <summary>
    /// Starts as an empty list, so callers can add entries without a null check; the setter accepts
    /// any list, including null.
    /// </summary>
    private global::System.Collections.Generic.List<RDDipChCfg> _dip = new global::System.Collections.Generic.List<RDDipChCfg>();
    [global::System.Xml.Serialization.XmlElement("dip", Order=1)]
    [global::ProtoBuf.ProtoMember(1, Name=@"dip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RDDipChCfg> dip
    {
      get { return _dip; }
      set { _dip = value; }
    }

    private bool? _push;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"push", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("push", Order = 2)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public bool push
    {
      get { return _push ?? default(bool); }
      set { _push = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pushSpecified
    {
      get { return _push != null;; }
      // Acts only when presence would change: setting true while unset stores false, the getter's
      // default, and setting false while set clears the value.
      set { if (value == (_push == null)) _push = value ? this.push : (bool?)null; }
    }
    private bool ShouldSerializepush() { return pushSpecified; }
    private void Resetpush() { pushSpecified = false; }

    [global::System.Xml.Serialization.XmlIgnore]
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Runs the default constructor first, then merges the stored protobuf data into this instance.
    /// </summary>
    protected RDDipCfg(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
      { global::ProtoBuf.Serializer.Merge(info, this); }
      void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
      { global::ProtoBuf.Serializer.Serialize(info, this); }
    /// <summary>
    /// Returns the store for unknown fields, creating it on first use only when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
