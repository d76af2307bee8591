/*
 * Defines protobuf-net message contracts that also serialize with XmlSerializer and, through
 * ISerializable, with .NET runtime serialization. Each type, or class, is a plain data holder with
 * no logic. Required members use ordinary backing fields. Optional members use nullable backing
 * fields, where null means absent, plus a Specified property and a ShouldSerialize/Reset pair that
 * the serializers find by naming convention. The ISerializable members move every value through
 * protobuf-net into the SerializationInfo. The extension object keeps fields that protobuf-net
 * reads but that no property maps.
 */
using System;
using System.Xml.Serialization;
using DorbeVan.GeneratedProtoBufCode;

namespace DorbeVan.GeneratedProtoBufCode
{

    /// <summary>
    /// Message carrying a block of image bytes, with the block's number, a checksum, the image kind
    /// and an optional status. The four required members come first, as tags 1 to 4, and the
    /// optional status is tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ImageRecord")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="ImageRecord")]
    public class ImageRecord : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Leaves data null, the numeric members 0 and status absent. Every member is filled only
        /// by the setters or by a serializer.
        /// </summary>
        public ImageRecord() {}

        private byte[] _data;
        /// <summary>
        /// With DataFormat.Default, a byte array goes on the wire as a length-prefixed field.
        /// Because the member is required, protobuf-net writes it even when it holds a default
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"data", Order=1)]
        public byte[] data
        {
            // The getter hands back the stored array itself, so changing its bytes changes this
            // record.
            get { return _data; }
            set { _data = value; }
        }

        private uint _block;
        /// <summary>
        /// TwosComplement on a uint means a plain varint, so small block numbers take fewer bytes
        /// than large ones.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"block", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"block", Order=2)]
        public uint block
        {
            get { return _block; }
            set { _block = value; }
        }

        private uint _checksum;
        /// <summary>
        /// The checksum is only stored and serialized here. No code in this type computes it or
        /// checks it against data.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"checksum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"checksum", Order=3)]
        public uint checksum
        {
            get { return _checksum; }
            set { _checksum = value; }
        }

        private ImageRecord.ImageTypeCode _imagetype;
        /// <summary>
        /// A new record holds 0 in this field, and 0 matches none of the three named ImageTypeCode
        /// values, which start at 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"imagetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"imagetype", Order=4)]
        public ImageRecord.ImageTypeCode imagetype
        {
            get { return _imagetype; }
            set { _imagetype = value; }
        }

        /// <summary>
        /// A null value here is the only marker of an absent status. The public property itself can
        /// never return null.
        /// </summary>
        private uint? _status;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"status", Order=5)]
        public uint status
        {
            // An absent status reads as 0, so a status of 0 cannot be told apart from no status by
            // this getter; use statusSpecified for that.
            get { return _status ?? default(uint); }
            // Any assignment, including 0, makes the status present and so serialized.
            set { _status = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool statusSpecified
        {
            get { return this._status != null; }
            // Acts only when the requested state differs from the current one. Setting true while
            // null stores this.status, which is 0, so the field becomes present with value 0.
            // Setting false while present stores null. Setting true while already present, or
            // false while already absent, changes nothing.
            set { if(value == (this._status==null)) this._status = value ? this.status : default(uint?); }
        }
        /// <summary>
        /// protobuf-net and XmlSerializer look up ShouldSerializestatus by name to decide whether
        /// to emit the field. Resetstatus, also found by name, clears it back to absent.
        /// </summary>
        private bool ShouldSerializestatus() { return this.statusSpecified; }
        private void Resetstatus() { this.statusSpecified = false; }

        /// <summary>
        /// Maps each name to its wire number for protobuf and its element text for XML. No member
        /// has the value 0.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name=@"ImageTypeCode")]
        [global::System.Xml.Serialization.XmlType(TypeName="ImageTypeCode")]
        public enum ImageTypeCode
        {
                
            [global::ProtoBuf.ProtoEnumAttribute(Name=@"IMAGE_MASTER", Value=1)]
            [global::System.Xml.Serialization.XmlEnum("IMAGE_MASTER")]
            IMAGE_MASTER = 1,
                    
            [global::ProtoBuf.ProtoEnumAttribute(Name=@"IMAGE_SLAVE", Value=2)]
            [global::System.Xml.Serialization.XmlEnum("IMAGE_SLAVE")]
            IMAGE_SLAVE = 2,
                    
            [global::ProtoBuf.ProtoEnumAttribute(Name=@"IMAGE_WWW", Value=3)]
            [global::System.Xml.Serialization.XmlEnum("IMAGE_WWW")]
            IMAGE_WWW = 3
        }

        /// <summary>
        /// Runtime deserialization calls this constructor. It first runs the public constructor,
        /// then lets protobuf-net merge the stored protobuf data from info into this instance.
        /// </summary>
        protected ImageRecord(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : this() { global::ProtoBuf.Serializer.Merge(info, this); }
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through ISerializable.
        /// protobuf-net writes this object's protobuf form into info, which the protected
        /// constructor reads back.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        { global::ProtoBuf.Serializer.Serialize(info, this); }

        /// <summary>
        /// Stays null until an extension object is first requested with createIfMissing true. It
        /// then holds fields that protobuf-net read but that this contract does not map, so they
        /// can be written back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net's Extensible helper creates the object lazily through the ref parameter
        /// only when createIfMissing is true. Otherwise it returns whatever is stored, which may be
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Configuration message for a unit: a required id plus an optional name, an optional key
    /// number and an optional push flag, each with its own presence tracking.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"RDEbiUnitCfg")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDEbiUnitCfg")]
    public class RDEbiUnitCfg : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {
        public RDEbiUnitCfg() {}

        private uint _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"id", Order=1)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _unitName;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"unitName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"unitName", Order=2)]
        public string unitName
        {
            // An absent name reads as an empty string, so an empty result does not mean a name was
            // set; only unitNameSpecified tells.
            get { return _unitName ?? ""; }
            // Assigning null makes the name absent again, while assigning an empty string makes it
            // present and serialized.
            set { _unitName = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool unitNameSpecified
        {
            get { return this._unitName != null; }
            // Setting true while absent stores the empty string that the getter returns, so the
            // name becomes present but empty. Setting false drops the stored name.
            set { if(value == (this._unitName==null)) this._unitName = value ? this.unitName : null; }
        }
        private bool ShouldSerializeunitName() { return this.unitNameSpecified; }
        private void ResetunitName() { this.unitNameSpecified = false; }

        private uint? _keyNo;
        /// <summary>
        /// DefaultValue(null) never equals a uint, so a value is never skipped for being a default.
        /// Whether keyNo is emitted rests on keyNoSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"keyNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"keyNo", Order=3)]
        [global::System.ComponentModel.DefaultValue(null)]
        public uint keyNo
        {
            get { return _keyNo ?? default(uint); }
            set { _keyNo = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool keyNoSpecified
        {
            get { return this._keyNo != null; }
            set { if(value == (this._keyNo==null)) this._keyNo = value ? this.keyNo : default(uint?); }
        }
        private bool ShouldSerializekeyNo() { return this.keyNoSpecified; }
        private void ResetkeyNo() { this.keyNoSpecified = false; }

        private bool? _push;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"push", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"push", Order=4)]
        [global::System.ComponentModel.DefaultValue(null)]
        public bool push
        {
            // An absent flag reads as false, the same as an explicit false, so presence needs
            // pushSpecified.
            get { return _push ?? default(bool); }
            set { _push = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool pushSpecified
        {
            get { return this._push != null; }
            // Setting true while absent stores false explicitly. For example, pushSpecified = true
            // followed by a serialize writes push as false.
            set { if(value == (this._push==null)) this._push = value ? this.push : default(bool?); }
        }
        private bool ShouldSerializepush() { return this.pushSpecified; }
        private void Resetpush() { this.pushSpecified = false; }

        protected RDEbiUnitCfg(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : this() { global::ProtoBuf.Serializer.Merge(info, this); }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        { global::ProtoBuf.Serializer.Serialize(info, this); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Acquisition settings with three required integers, a required float and an optional tnc
    /// value.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"RDEbiChAcq")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDEbiChAcq")]
    public class RDEbiChAcq : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {
        public RDEbiChAcq() {}

        private uint _id;
        /// <summary>
        /// The order of attributes on a member does not matter. The wire tag comes from ProtoMember
        /// and the XML position from Order.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement(@"id", Order=1)]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _dbId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"dbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"dbId", Order=2)]
        public uint dbId
        {
            get { return _dbId; }
            set { _dbId = value; }
        }

        private uint _acqMethod;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"acqMethod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"acqMethod", Order=3)]
        public uint acqMethod
        {
            get { return _acqMethod; }
            set { _acqMethod = value; }
        }

        private float _chg;
        /// <summary>
        /// FixedSize on a float writes the standard 4-byte protobuf float. Being required, it is
        /// written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"chg", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.Xml.Serialization.XmlElement(@"chg", Order=4)]
        public float chg
        {
            get { return _chg; }
            set { _chg = value; }
        }

        private uint? _tnc;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"tnc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"tnc", Order=5)]
        [global::System.ComponentModel.DefaultValue(null)]
        public uint tnc
        {
            // An absent tnc reads as 0.
            get { return _tnc ?? default(uint); }
            set { _tnc = value; }
        }
        /// <summary>
        /// The position of this declaration has no effect. The field serves only the
        /// GetExtensionObject implementation below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool tncSpecified
        {
            get { return this._tnc != null; }
            // Same presence rule as the other Specified setters: only a change of state acts, and
            // turning it on while absent stores 0.
            set { if(value == (this._tnc==null)) this._tnc = value ? this.tnc : default(uint?); }
        }
        private bool ShouldSerializetnc() { return this.tncSpecified; }
        private void Resettnc() { this.tncSpecified = false; }

        protected RDEbiChAcq(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : this() { global::ProtoBuf.Serializer.Merge(info, this); }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        { global::ProtoBuf.Serializer.Serialize(info, this); }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Channel configuration with a required id, offset and back flag and an optional name.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"RDDipChCfg")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDDipChCfg")]
    public class RDDipChCfg : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {
        public RDDipChCfg() {}

        private uint _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"id", Order=1)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _offset;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"offset", Order=2)]
        public uint offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        private string _name;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"name", Order=3)]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nameSpecified
        {
            get { return this._name != null; }
            // Turning nameSpecified on while absent stores an empty string. Turning it off drops
            // the name.
            set { if(value == (this._name==null)) this._name = value ? this.name : null; }
        }
        private bool ShouldSerializename() { return this.nameSpecified; }
        private void Resetname() { this.nameSpecified = false; }

        private bool _back;
        /// <summary>
        /// A required bool is written even when it is false, so the receiver always gets an
        /// explicit value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"back", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"back", Order=4)]
        public bool back
        {
            get { return _back; }
            set { _back = value; }
        }

        protected RDDipChCfg(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : this() { global::ProtoBuf.Serializer.Merge(info, this); }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        { global::ProtoBuf.Serializer.Serialize(info, this); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Scaling settings for an analog channel: a required scale type and optional ma4, ma20 and
    /// units values. Their wire and XML order follows the tags and Order numbers, not the order of
    /// the declarations below.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"RDAnaChScaling")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDAnaChScaling")]
    public class RDAnaChScaling : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {
        public RDAnaChScaling() {}

        private uint _scaleType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"scaleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"scaleType", Order=1)]
        public uint scaleType
        {
            get { return _scaleType; }
            set { _scaleType = value; }
        }

        /// <summary>
        /// Two optional floats, FixedSize on the wire, each with its own presence tracking.
        /// </summary>
        private float? _ma4;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"ma4", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.Xml.Serialization.XmlElement(@"ma4", Order=2)]
        [global::System.ComponentModel.DefaultValue(null)]
        public float ma4
        {
            // An absent ma4 reads as 0f, the same as an explicit 0f.
            get { return _ma4 ?? default(float); }
            set { _ma4 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool ma4Specified
        {
            get { return this._ma4 != null; }
            // Turning ma4Specified on while absent stores 0f explicitly.
            set { if(value == (this._ma4==null)) this._ma4 = value ? this.ma4 : default(float?); }
        }
        private bool ShouldSerializema4() { return this.ma4Specified; }
        private void Resetma4() { this.ma4Specified = false; }

        private float? _ma20;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ma20", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.Xml.Serialization.XmlElement(@"ma20", Order=3)]
        [global::System.ComponentModel.DefaultValue(null)]
        public float ma20
        {
            get { return _ma20 ?? default(float); }
            set { _ma20 = value; }
        }

        /// <summary>
        /// Declared between ma20 and ma20Specified, yet it keeps tag and Order 4. Its presence
        /// logic, unitsSpecified, follows further down.
        /// </summary>
        private string _units;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"units", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"units", Order=4)]
        public string units
        {
            get { return _units ?? ""; }
            set { _units = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool ma20Specified
        {
            get { return this._ma20 != null; }
            // Turning ma20Specified on while absent stores 0f explicitly.
            set { if(value == (this._ma20==null)) this._ma20 = value ? this.ma20 : default(float?); }
        }
        private bool ShouldSerializema20() { return this.ma20Specified; }
        private void Resetma20() { this.ma20Specified = false; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool unitsSpecified
        {
            get { return this._units != null; }
            // Turning unitsSpecified on while absent stores an empty string. Turning it off drops
            // the units.
            set { if(value == (this._units==null)) this._units = value ? this.units : null; }
        }
        private bool ShouldSerializeunits() { return this.unitsSpecified; }
        private void Resetunits() { this.unitsSpecified = false; }

        protected RDAnaChScaling(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : this() { global::ProtoBuf.Serializer.Merge(info, this); }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        { global::ProtoBuf.Serializer.Serialize(info, this); }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has only required members and so no Specified properties. Both values are written on every
    /// serialize, including zeros.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"RDAnaChAcq")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="RDAnaChAcq")]
    public class RDAnaChAcq : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {
        public RDAnaChAcq() {}

        private uint _acqMethod;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"acqMethod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"acqMethod", Order=1)]
        public uint acqMethod
        {
            get { return _acqMethod; }
            set { _acqMethod = value; }
        }

        private float _chg;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"chg", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.Xml.Serialization.XmlElement(@"chg", Order=2)]
        public float chg
        {
            get { return _chg; }
            // Stored as a 4-byte fixed-size float, like chg in RDEbiChAcq, but here under tag 2
            // instead of tag 4.
            set { _chg = value; }
        }

        /// <summary>
        /// Same runtime-serialization bridge as in the other types: the public constructor runs
        /// first, then protobuf-net merges the data from info.
        /// </summary>
        protected RDAnaChAcq(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : this() { global::ProtoBuf.Serializer.Merge(info, this); }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        { global::ProtoBuf.Serializer.Serialize(info, this); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021
