/*
 * Holds one configuration record as a protobuf-net message that XmlSerializer and .NET
 * ISerializable can also handle. Every field except name (tag 5) is marked required. The optional
 * name uses a Specified, ShouldSerialize and Reset trio so that an unset name is not written at
 * all, rather than written as an empty string. Fields the contract doesn't know are kept in the
 * extension object so they survive a round trip.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using ProtoBuf;
using System.Xml.Serialization;

namespace DorbeVan.GeneratedProtoBufCode
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDAnaChCfg")]
  [XmlType(TypeName = "RDAnaChCfg")]
  public class RDAnaChCfg : global::ProtoBuf.IExtensible, ISerializable
  {
    public RDAnaChCfg() {}

    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("id", Order = 1)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _offset;
    [XmlElement("offset", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint offset
    {
      get { return _offset; }
      set { _offset = value; }
    }
    private bool _anapPwr;
    [XmlElement("anapPwr", Order = 3)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"anapPwr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool anapPwr
    {
      get { return _anapPwr; }
      set { _anapPwr = value; }
    }

    private bool _anaEnable;
    [XmlElement("anaEnable", Order = 4)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"anaEnable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool anaEnable
    {
      get { return _anaEnable; }
      set { _anaEnable = value; }
    }
    private string _name;
    [XmlElement("name", Order = 5)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // A null backing field reads as an empty string, so this getter can't tell unset from empty;
      // only nameSpecified can.
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Acts only when the requested state differs from the current one: setting true on a null
      // name stores this.name, which is then "", so the field becomes present; setting false on
      // "x" drops it back to null.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    /// <summary>
    /// protobuf-net finds these private methods by name through reflection, which ties the optional
    /// name to nameSpecified.
    /// </summary>
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }
    private RDAnaChScaling _anaScale;
    [XmlElement("anaScale", Order = 6)]
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"anaScale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RDAnaChScaling anaScale
    {
      get { return _anaScale; }
      set { _anaScale = value; }
    }

    private RDAnaChAcq _anaAcq;
    [XmlElement("anaAcq", Order = 7)]
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"anaAcq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RDAnaChAcq anaAcq
    {
      get { return _anaAcq; }
      set { _anaAcq = value; }
    }
    private bool _push;
    [XmlElement("push", Order = 8)]
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"push", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool push
    {
      get { return _push; }
      set { _push = value; }
    }
    protected RDAnaChCfg(SerializationInfo info, StreamingContext context) : this()
    {
      // this() runs first, then the protobuf data that GetObjectData put into info is merged over
      // the defaults.
      Serializer.Merge(info, this);
    }
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
      Serializer.Serialize(info, this);
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The store for unknown fields is created lazily, and only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
