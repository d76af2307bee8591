/*
 * Defines protobuf-net message contracts: a standalone RDAnaEvt, RDCapEvt records gathered in the
 * RDCapEvts.evt list, and RDSyslog records gathered in the RDSyslogs.sl list. Every class carries
 * the same contract three ways: ProtoMember field numbers for the protobuf wire format,
 * XmlType/XmlElement names and order for XmlSerializer, and ISerializable members that pass the
 * protobuf encoding through runtime serialization. Each optional scalar sits in a nullable field
 * and comes with a XxxSpecified flag and a ShouldSerialize/Reset pair, so an absent value can be
 * told apart from an explicit zero or empty string. Unknown wire fields are kept per instance in
 * an extension object, so they survive a read and re-write.
 */
namespace DorbeVan.GeneratedProtoBufCode {
  [global::ProtoBuf.ProtoContract(Name=@"RDAnaEvt")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDAnaEvt")]
  public class RDAnaEvt : global::ProtoBuf.IExtensible, System.Runtime.Serialization.ISerializable {
    public RDAnaEvt() {}
    
    /// <summary>
    /// Backs required field 3; FixedSize writes the float as a 4-byte fixed32 value rather than a
    /// varint, and IsRequired makes protobuf-net write it even when it is 0. No members use field
    /// numbers 1 or 2 in this contract, so incoming data under those numbers ends up in the
    /// extension object.
    /// </summary>
    private float _val;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.Xml.Serialization.XmlElement(@"val", Order=3)]
    public float val {
      get { return _val; }
      set { _val = value; }
    }
    /// <summary>
    /// TwosComplement encodes this uint as a varint, so size grows with magnitude: 100 takes one
    /// byte after the tag, 300 takes two, and values of 2^28 or more take five.
    /// </summary>
    private uint _timeDelta;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"timeDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"timeDelta", Order=4)]
    public uint timeDelta {
      get { return _timeDelta; }
      set { _timeDelta = value; }
    }
    /// <summary>
    /// Null means the optional field 5 is absent; the getter reports 0 in that case, so only
    /// tickSpecified can tell an absent tick from a stored 0.
    /// </summary>
    private ulong? _tick;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tick", Order=5)]
    public ulong tick {
      get { return _tick ?? default(ulong); }
      set { _tick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tickSpecified {
      get { return _tick != null; }
      // Acts only when the request differs from the current state: true while _tick is null stores
      // this.tick, which is 0, so the field becomes present with value 0; false while a value is
      // held sets it to null; any other call, such as true when tick is already 7, leaves the
      // value as is.
      set { if (value == (_tick == null)) _tick = value ? this.tick : (ulong?)null; }
    }
    /// <summary>
    /// protobuf-net looks up this ShouldSerialize/Reset pair by name, so renaming tick without
    /// renaming these methods changes whether an absent tick is skipped on write.
    /// </summary>
    private bool ShouldSerializetick() { return tickSpecified; }
    private void Resettick() { tickSpecified = false; }

    /// <summary>
    /// Holds wire fields this contract does not map; it stays null until GetExtensionObject is
    /// called with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Used by runtime serialization to rebuild the object; it first runs the parameterless
    /// constructor, then Merge reads the protobuf bytes that GetObjectData stored in info into this
    /// instance, so the two members must stay paired.
    /// </summary>
    protected RDAnaEvt(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this() {
      global::ProtoBuf.Serializer.Merge(info, this);
    }
    /// <summary>
    /// Stores the whole object as its protobuf encoding inside info instead of field-by-field
    /// entries, so a runtime-serialized copy carries the same data as the wire form, including the
    /// extension fields.
    /// </summary>
    void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }

    /// <summary>
    /// Lets protobuf-net read and create the per-instance extension store; passing false returns
    /// the existing store or null without allocating.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Mixes required fields 1, 2, 8 and 11, which are always written, with optional fields 3 to 7, 9
  /// and 10, which are written only when their Specified flag is true, and a repeated float list
  /// under field 15.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RDCapEvt")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDCapEvt")]
  public class RDCapEvt : global::ProtoBuf.IExtensible, System.Runtime.Serialization.ISerializable {
    public RDCapEvt() {}
    
    private uint _chNo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"chNo", Order=1)]
    public uint chNo {
      get { return _chNo; }
      set { _chNo = value; }
    }
    /// <summary>
    /// A required ulong varint; a value of 2^63 or more fills the full ten varint bytes.
    /// </summary>
    private ulong _tim;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tim", Order=2)]
    public ulong tim {
      get { return _tim; }
      set { _tim = value; }
    }
    private ulong? _tick;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tick", Order=3)]
    public ulong tick {
      get { return _tick ?? default(ulong); }
      set { _tick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tickSpecified {
      get { return _tick != null; }
      set { if (value == (_tick == null)) _tick = value ? this.tick : (ulong?)null; }
    }
    private bool ShouldSerializetick() { return tickSpecified; }
    private void Resettick() { tickSpecified = false; }

    private ulong? _starttim;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"starttim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"starttim", Order=4)]
    public ulong starttim {
      get { return _starttim ?? default(ulong); }
      set { _starttim = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool starttimSpecified {
      get { return _starttim != null; }
      set { if (value == (_starttim == null)) _starttim = value ? this.starttim : (ulong?)null; }
    }
    private bool ShouldSerializestarttim() { return starttimSpecified; }
    private void Resetstarttim() { starttimSpecified = false; }

    /// <summary>
    /// Optional fixed32 float; like every optional member here, the getter returns 0 when absent,
    /// so callers reading strigval must check strigvalSpecified to tell absent from 0.0.
    /// </summary>
    private float? _strigval;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strigval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.Xml.Serialization.XmlElement(@"strigval", Order=5)]
    public float strigval {
      get { return _strigval ?? default(float); }
      set { _strigval = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strigvalSpecified {
      get { return _strigval != null; }
      // Same rule as the other Specified setters: turning it on while absent stores 0.0, and
      // turning it off discards the stored float.
      set { if (value == (_strigval == null)) _strigval = value ? this.strigval : (float?)null; }
    }
    private bool ShouldSerializestrigval() { return strigvalSpecified; }
    private void Resetstrigval() { strigvalSpecified = false; }

    private ulong? _etrigtim;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"etrigtim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"etrigtim", Order=6)]
    public ulong etrigtim {
      get { return _etrigtim ?? default(ulong); }
      set { _etrigtim = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool etrigtimSpecified {
      get { return _etrigtim != null; }
      set { if (value == (_etrigtim == null)) _etrigtim = value ? this.etrigtim : (ulong?)null; }
    }
    private bool ShouldSerializeetrigtim() { return etrigtimSpecified; }
    private void Resetetrigtim() { etrigtimSpecified = false; }

    private float? _etrigval;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"etrigval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.Xml.Serialization.XmlElement(@"etrigval", Order=7)]
    public float etrigval {
      get { return _etrigval ?? default(float); }
      set { _etrigval = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool etrigvalSpecified {
      get { return _etrigval != null; }
      set { if (value == (_etrigval == null)) _etrigval = value ? this.etrigval : (float?)null; }
    }
    private bool ShouldSerializeetrigval() { return etrigvalSpecified; }
    private void Resetetrigval() { etrigvalSpecified = false; }

    /// <summary>
    /// A signed int written as a TwosComplement varint, not ZigZag, so any negative value such as
    /// -1 takes ten bytes after the tag while small positives take one.
    /// </summary>
    private int _dir;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"dir", Order=8)]
    public int dir {
      get { return _dir; }
      set { _dir = value; }
    }
    private uint? _tdelta;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tdelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tdelta", Order=9)]
    public uint tdelta {
      get { return _tdelta ?? default(uint); }
      set { _tdelta = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tdeltaSpecified {
      get { return _tdelta != null; }
      set { if (value == (_tdelta == null)) _tdelta = value ? this.tdelta : (uint?)null; }
    }
    private bool ShouldSerializetdelta() { return tdeltaSpecified; }
    private void Resettdelta() { tdeltaSpecified = false; }

    /// <summary>
    /// Nothing in this class ties nsamples to the number of entries in val; the two are set and
    /// serialized independently.
    /// </summary>
    private uint? _nsamples;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nsamples", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"nsamples", Order=10)]
    public uint nsamples {
      get { return _nsamples ?? default(uint); }
      set { _nsamples = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nsamplesSpecified {
      get { return _nsamples != null; }
      set { if (value == (_nsamples == null)) _nsamples = value ? this.nsamples : (uint?)null; }
    }
    private bool ShouldSerializensamples() { return nsamplesSpecified; }
    private void Resetnsamples() { nsamplesSpecified = false; }

    /// <summary>
    /// Required field 11; it is written even when 0, unlike the optional uints above, which are
    /// skipped when their Specified flag is false.
    /// </summary>
    private uint _capchan;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"capchan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"capchan", Order=11)]
    public uint capchan {
      get { return _capchan; }
      set { _capchan = value; }
    }
    /// <summary>
    /// Starts as an empty list so Add can be called at once; protobuf-net appends incoming elements
    /// to whatever list is present, which is why a fresh instance reads back exactly the stored
    /// values. Without IsPacked, each element gets its own one-byte tag ((15 &lt;&lt; 3) | 5 = 125)
    /// plus 4 data bytes, so 100 samples take 500 bytes.
    /// </summary>
    private global::System.Collections.Generic.List<float> _val = new global::System.Collections.Generic.List<float>();
    [global::ProtoBuf.ProtoMember(15, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.Xml.Serialization.XmlElement(@"val", Order=15)]
    public System.Collections.Generic.List<float> val {
      get { return _val; }
      set { _val = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    protected RDCapEvt(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this() {
      global::ProtoBuf.Serializer.Merge(info, this);
    }
    void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Groups many RDCapEvt records with two optional tick values; it keeps no state beyond the list
  /// and the two nullable fields.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RDCapEvts")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDCapEvts")]
  public class RDCapEvts : global::ProtoBuf.IExtensible, System.Runtime.Serialization.ISerializable {
    public RDCapEvts() {}
    
    /// <summary>
    /// Each RDCapEvt is written as a length-delimited nested message under tag byte (15 &lt;&lt; 3)
    /// | 2 = 122. XmlElement Order 15 places the evt elements after tick1 and tick2 in XML, even
    /// though the member is declared first.
    /// </summary>
    private global::System.Collections.Generic.List<DorbeVan.GeneratedProtoBufCode.RDCapEvt> _evt = new global::System.Collections.Generic.List<DorbeVan.GeneratedProtoBufCode.RDCapEvt>();
    [global::ProtoBuf.ProtoMember(15, Name=@"evt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"evt", Order=15)]
    public System.Collections.Generic.List<DorbeVan.GeneratedProtoBufCode.RDCapEvt> evt {
      get { return _evt; }
      set { _evt = value; }
    }
    /// <summary>
    /// Optional field 1; null means absent, and the getter then reports 0.
    /// </summary>
    private ulong? _tick1;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tick1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tick1", Order=1)]
    public ulong tick1 {
      get { return _tick1 ?? default(ulong); }
      set { _tick1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tick1Specified {
      get { return _tick1 != null; }
      // Turning tick1Specified on for an absent value makes tick1 present as 0; turning it off
      // clears any stored tick1.
      set { if (value == (_tick1 == null)) _tick1 = value ? this.tick1 : (ulong?)null; }
    }
    private bool ShouldSerializetick1() { return tick1Specified; }
    private void Resettick1() { tick1Specified = false; }

    /// <summary>
    /// Optional field 2, handled the same way as tick1 and independent of it, so either can be
    /// present without the other.
    /// </summary>
    private ulong? _tick2;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tick2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tick2", Order=2)]
    public ulong tick2 {
      get { return _tick2 ?? default(ulong); }
      set { _tick2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tick2Specified {
      get { return _tick2 != null; }
      set { if (value == (_tick2 == null)) _tick2 = value ? this.tick2 : (ulong?)null; }
    }
    private bool ShouldSerializetick2() { return tick2Specified; }
    /// <summary>
    /// Clearing through Reset goes via the Specified setter, so it nulls the field only if a value
    /// is present.
    /// </summary>
    private void Resettick2() { tick2Specified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    protected RDCapEvts(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this() {
      global::ProtoBuf.Serializer.Merge(info, this);
    }
    void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One record with a required ulong under field 1, a required uint under field 2 and an optional
  /// string under field 3; it follows the same serialization pattern as the event classes.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDSyslog")]
  [global::ProtoBuf.ProtoContract(Name=@"RDSyslog")]
  public class RDSyslog : global::ProtoBuf.IExtensible, System.Runtime.Serialization.ISerializable {
    public RDSyslog() {}
    
    private ulong _tim;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tim", Order=1)]
    public ulong tim {
      get { return _tim; }
      set { _tim = value; }
    }
    /// <summary>
    /// Required varint; a code of 0 is still written because of IsRequired.
    /// </summary>
    private uint _code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"code", Order=2)]
    public uint code {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Null means freetxt is absent; the getter returns an empty string in that case, so
    /// freetxtSpecified is the only way to tell absent from present but empty. Strings travel as
    /// length-delimited UTF-8.
    /// </summary>
    private string _freetxt;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"freetxt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"freetxt", Order=3)]
    public string freetxt {
      get { return _freetxt ?? ""; }
      set { _freetxt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool freetxtSpecified {
      get { return _freetxt != null; }
      // Turning freetxtSpecified on while absent stores the empty string returned by the getter;
      // turning it off discards the text. Assigning null through freetxt also makes the field
      // absent.
      set { if (value == (_freetxt == null)) _freetxt = value ? this.freetxt : (string)null; }
    }
    private bool ShouldSerializefreetxt() { return freetxtSpecified; }
    private void Resetfreetxt() { freetxtSpecified = false; }

    /// <summary>
    /// Per-instance store for unmapped RDSyslog fields, created lazily in the same way as in the
    /// other classes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    protected RDSyslog(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this() {
      global::ProtoBuf.Serializer.Merge(info, this);
    }
    void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      global::ProtoBuf.Serializer.Serialize(info, this);
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a list of RDSyslog records with a required ulong under field 3 and two optional ticks
  /// under fields 5 and 6. Field numbers 1, 2 and 4 are unused here, so data under them goes to the
  /// extension object.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDSyslogs")]
  [global::ProtoBuf.ProtoContract(Name=@"RDSyslogs")]
  public class RDSyslogs : global::ProtoBuf.IExtensible, System.Runtime.Serialization.ISerializable {
    public RDSyslogs() {}
    
    /// <summary>
    /// Each RDSyslog is nested as a length-delimited message under field 15; the list starts empty,
    /// so incoming records append to it rather than replacing a prior list.
    /// </summary>
    private global::System.Collections.Generic.List<DorbeVan.GeneratedProtoBufCode.RDSyslog> _sl = new global::System.Collections.Generic.List<DorbeVan.GeneratedProtoBufCode.RDSyslog>();
    [global::ProtoBuf.ProtoMember(15, Name=@"sl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"sl", Order=15)]
    public System.Collections.Generic.List<DorbeVan.GeneratedProtoBufCode.RDSyslog> sl {
      get { return _sl; }
      set { _sl = value; }
    }
    /// <summary>
    /// Required field 3, written even when 0; its XmlElement Order 3 places it after sl's sibling
    /// ticks only by order value, with sl last at 15.
    /// </summary>
    private ulong _tim;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tim", Order=3)]
    public ulong tim {
      get { return _tim; }
      set { _tim = value; }
    }
    /// <summary>
    /// Optional field 5; null means absent, and the getter then reports 0.
    /// </summary>
    private ulong? _tick1;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tick1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tick1", Order=5)]
    public ulong tick1 {
      get { return _tick1 ?? default(ulong); }
      set { _tick1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tick1Specified {
      get { return _tick1 != null; }
      // Same transition rule as the other Specified setters: on while absent stores 0, off while
      // present clears the value, and any other call does nothing.
      set { if (value == (_tick1 == null)) _tick1 = value ? this.tick1 : (ulong?)null; }
    }
    private bool ShouldSerializetick1() { return tick1Specified; }
    private void Resettick1() { tick1Specified = false; }

    /// <summary>
    /// Optional field 6, independent of tick1.
    /// </summary>
    private ulong? _tick2;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tick2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"tick2", Order=6)]
    public ulong tick2 {
      get { return _tick2 ?? default(ulong); }
      set { _tick2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tick2Specified {
      get { return _tick2 != null; }
      set { if (value == (_tick2 == null)) _tick2 = value ? this.tick2 : (ulong?)null; }
    }
    private bool ShouldSerializetick2() { return tick2Specified; }
    /// <summary>
    /// Goes through tick2Specified, so calling Reset on an already absent tick2 changes nothing.
    /// </summary>
    private void Resettick2() { tick2Specified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Rebuilds an RDSyslogs from the protobuf bytes stored in info; the nested RDSyslog records
    /// come back through the same Merge call, not through their own ISerializable constructors.
    /// </summary>
    protected RDSyslogs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this() {
      global::ProtoBuf.Serializer.Merge(info, this);
    }
    void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      // Writes the container and every nested RDSyslog as one protobuf payload into info.
      global::ProtoBuf.Serializer.Serialize(info, this);
    }

    /// <summary>
    /// Extension access for the container only; each nested RDSyslog keeps its own separate
    /// extension store.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
