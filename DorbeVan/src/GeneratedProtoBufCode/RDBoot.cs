/*
 * Defines RDBoot, a protobuf-net message with four required fields: the strings host1, host2 and
 * sntp, and the unsigned hb. It can also pass through .NET ISerializable serialization, which
 * hands the work to protobuf-net in both directions. Through IExtensible it keeps fields that it
 * has no member for.
 */
#pragma warning disable CS1591, CS0612, NU1903
namespace DorbeVan.GeneratedProtoBufCode
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDBoot")]
  [global::System.Xml.Serialization.XmlType(TypeName = "RDBoot")]
  public class RDBoot : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
  {
    public RDBoot() {}

    private string _host1;
    private string _host2;
    private string _sntp;
    private uint _hb;

    /// <summary>
    /// Uses tag 1 on the wire. The XmlElement Order values match the tag numbers, so XML and
    /// protobuf field order agree.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"host1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"host1", Order = 1)]
    public string host1
    {
      get => _host1;
      set => _host1 = value;
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"host2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"host2", Order = 2)]
    public string host2
    {
      get => _host2;
      set => _host2 = value;
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sntp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"sntp", Order = 3)]
    public string sntp
    {
      get => _sntp;
      set => _sntp = value;
    }

    /// <summary>
    /// TwosComplement writes hb as a plain varint rather than zigzag, which suits an unsigned
    /// value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"hb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"hb", Order = 4)]
    public uint hb
    {
      get => _hb;
      set => _hb = value;
    }

    /// <summary>
    /// Runs the parameterless constructor first, then merges the fields stored in info into this
    /// instance.
    /// </summary>
    protected RDBoot(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
      : this() { global::ProtoBuf.Serializer.Merge<RDBoot>(info, this); }
    /// <summary>
    /// Writes the whole message into info through protobuf-net, mirroring the protected constructor
    /// above.
    /// </summary>
    void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
      { global::ProtoBuf.Serializer.Serialize<RDBoot>(info, this); }

    #region IExtensible
    /// <summary>
    /// Holds fields read from the wire that this class has no member for. It is created on demand
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

}

#pragma warning restore CS1591, CS0612, NU1903
