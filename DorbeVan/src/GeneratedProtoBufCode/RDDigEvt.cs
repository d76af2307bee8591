/*
 * Defines one protocol buffer message with three required unsigned values (chNo, upDn, timeDelta),
 * an optional name and an optional 64-bit tick. The required members are stored directly and have
 * no unset state. Each optional member pairs a backing field that can be null with a Specified
 * property, so absence survives a round trip through protobuf-net or XmlSerializer. RDDigEvts
 * holds a list of these messages as its evt field.
 */
namespace DorbeVan.GeneratedProtoBufCode
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDDigEvt")]
  [global::System.Xml.Serialization.XmlType(TypeName="RDDigEvt")]
  public partial class RDDigEvt : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
  {
    public RDDigEvt() {}
    
    private uint _chNo;
    /// <summary>
    /// Marked required, so the contract expects chNo on every message. The property reads 0 until
    /// it is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"chNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("chNo", Order=1)]
    public uint chNo
    {
      get { return _chNo; }
      set { _chNo = value; }
    }
    private string _name = default(string);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("name", Order=2)]
    public string name
    {
      // Returns "" for an unset name, so here an empty string and a missing one look the same;
      // nameSpecified tells them apart.
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Setting true on an unset name stores "" from the getter, setting false discards the
      // current text, and setting the state it already has changes nothing.
      set { if (value == (_name == null)) _name = value ? this.name : (string) null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }
    
    private uint _upDn;
    [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name=@"upDn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("upDn", Order=3)]
    public uint upDn
    {
      get { return _upDn; }
      set { _upDn = value; }
    }
    private uint _timeDelta;
    [global::ProtoBuf.ProtoMember(4, IsRequired=true, Name=@"timeDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("timeDelta", Order=4)]
    public uint timeDelta
    {
      get { return _timeDelta; }
      set { _timeDelta = value; }
    }
    private ulong? _tick;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("tick", Order=5)]
    public ulong tick
    {
      // Follows the same pattern as name. It reads 0 when absent, and tickSpecified distinguishes
      // a stored 0 from no value at all.
      get { return _tick ?? default(ulong); }
      set { _tick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tickSpecified
    {
      get { return _tick != null; }
      // For example, with _tick null, tickSpecified = true stores 0, and the tick is then written
      // out as an explicit 0.
      set { if (value == (_tick == null)) _tick = value ? this.tick : (ulong?)null; }
    }
    private bool ShouldSerializetick() { return tickSpecified; }
    private void Resettick() { tickSpecified = false; }
    
    protected RDDigEvt(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
    {
      // Merges the protobuf bytes from info into the object, so runtime serialization of an event
      // carries the same encoding as a direct protobuf write.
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
