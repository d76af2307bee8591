/*
 * Defines a protocol buffer message that batches RDDigEvt entries under a required 64-bit tim
 * value and two optional 64-bit values, tick1 and tick2. The event list is created empty along
 * with the object, so callers can add to evt without first assigning a list. tick1 and tick2 each
 * follow the nullable-plus-Specified pattern, so either can be absent independently of the other.
 * Runtime serialization again routes through protobuf-net.
 */
namespace DorbeVan.GeneratedProtoBufCode
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDDigEvts")]
  [global::System.Xml.Serialization.XmlType(TypeName="RDDigEvts")]
  public partial class RDDigEvts : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
  {
    public RDDigEvts() {}
    
    private ulong _tim;
    /// <summary>
    /// Being required, tim is written even when it is 0. Its field number 3, like 5, 6 and 15
    /// below, is the wire identity of the member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name=@"tim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("tim", Order=3)]
    public ulong tim
    {
      get { return _tim; }
      set { _tim = value; }
    }
    private ulong? _tick1;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tick1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("tick1", Order=5)]
    public ulong tick1
    {
      get { return _tick1 ?? default(ulong); }
      set { _tick1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tick1Specified
    {
      get { return _tick1 != null; }
      // Setting true on an unset tick1 stores 0, so reading tick1 afterwards gives 0 and the field
      // is emitted as 0.
      set { if (value == (_tick1 == null)) _tick1 = value ? this.tick1 : (ulong?)null; }
    }
    private bool ShouldSerializetick1() { return tick1Specified; }
    private void Resettick1() { tick1Specified = false; }
    
    private ulong? _tick2;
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
      set { if (value == (_tick2 == null)) _tick2 = value ? this.tick2 : (ulong?)null; }
    }
    private bool ShouldSerializetick2() { return tick2Specified; }
    private void Resettick2() { tick2Specified = false; }
    
    /// <summary>
    /// Repeated field 15: each RDDigEvt is written as its own field-15 entry in list order.
    /// XmlSerializer emits each one as a sibling evt element with no wrapper element.
    /// </summary>
    private global::System.Collections.Generic.List<RDDigEvt> _evt = new global::System.Collections.Generic.List<RDDigEvt>();
    [global::ProtoBuf.ProtoMember(15, Name=@"evt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("evt", Order=15)]
    public global::System.Collections.Generic.List<RDDigEvt> evt
    {
      get { return _evt; }
      set { _evt = value; }
    }
  
    protected RDDigEvts(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
    {
      // protobuf-net appends repeated entries to an existing list, so the events from info are
      // added to the empty list created by this().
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
