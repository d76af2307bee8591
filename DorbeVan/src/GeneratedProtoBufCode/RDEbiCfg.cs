/*
 * Carries lists of RDEbiUnitCfg and RDEbiChAcq plus an optional poll time, each mapped to a
 * protobuf field number and an XML element order. The poll time has a nullable backing field, so
 * an unset value is told apart from zero. Runtime serialization goes through protobuf-net, which
 * also keeps unknown fields in an extension object.
 */
namespace DorbeVan.GeneratedProtoBufCode
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDEbiCfg")]
  [global::System.Xml.Serialization.XmlType(TypeName="RDEbiCfg")]
  public class RDEbiCfg : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
  {
    public RDEbiCfg() {}

    /// <summary>
    /// Both lists start empty, so entries can be added straight away; their setters accept any
    /// list, including null.
    /// </summary>
    private global::System.Collections.Generic.List<RDEbiUnitCfg> _ebt = new global::System.Collections.Generic.List<RDEbiUnitCfg>();
    [global::System.Xml.Serialization.XmlElement("ebt", Order=1)]
    [global::ProtoBuf.ProtoMember(1, Name=@"ebt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RDEbiUnitCfg> ebt
    {
      get { return _ebt; }
      set { _ebt = value; }
    }

    private global::System.Collections.Generic.List<RDEbiChAcq> _acq = new global::System.Collections.Generic.List<RDEbiChAcq>();
    [global::ProtoBuf.ProtoMember(2, Name=@"acq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("acq", Order=2)]
    public global::System.Collections.Generic.List<RDEbiChAcq> acq
    {
      get { return _acq; }
      set { _acq = value; }
    }

    private uint? _pollTime;
    [global::System.Xml.Serialization.XmlElement("pollTime", Order = 3)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pollTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint pollTime
    {
      // Reads as 0 when unset; check pollTimeSpecified to tell that from an explicit 0.
      get { return _pollTime ?? default(uint); }
      set { _pollTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pollTimeSpecified
    {
      get { return _pollTime != null;; }
      // Setting true while unset stores 0, and setting false while set clears the value; other
      // calls change nothing.
      set { if (value == (_pollTime == null)) _pollTime = value ? this.pollTime : (uint?)null; }
    }
    private bool ShouldSerializepollTime() { return pollTimeSpecified; }
    private void ResetpollTime() { pollTimeSpecified = false; }

    [global::System.Xml.Serialization.XmlIgnore]
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Merges protobuf data from info after the default constructor has created both empty lists.
    /// </summary>
    protected RDEbiCfg(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
      { global::ProtoBuf.Serializer.Merge(info, this); }
      void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
      { global::ProtoBuf.Serializer.Serialize(info, this); }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
