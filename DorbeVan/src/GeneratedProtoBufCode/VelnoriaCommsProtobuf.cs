/*
 * Defines two protobuf-net message classes, RDTrigger and RDCapture, which also serialize to XML
 * through the XmlElement attributes; RDCapture holds two RDTrigger messages as its start and end.
 * Required fields are stored as plain values. Optional fields are stored as nullable values, each
 * paired with a Specified property and ShouldSerialize/Reset methods, so "never set" can be told
 * apart from "set to the default". Both classes implement ISerializable by putting their protobuf
 * encoding into SerializationInfo. Both implement IExtensible so that fields with no matching
 * ProtoMember are kept rather than dropped.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace DorbeVan.GeneratedProtoBufCode {
    // Trigger
    // ------------------------------------------------------------------------------------
    [Serializable, XmlType(TypeName = @"RDTrigger"), ProtoContract(Name = @"RDTrigger")]
    public class RDTrigger : IExtensible, System.Runtime.Serialization.ISerializable {
        /// <summary>
        /// _type and _chan are required and read as zero until set; _push and _level are nullable
        /// so an absent value can be detected.
        /// </summary>
        private uint _type;
        private uint _chan;
        private bool? _push;
        private float? _level;

        public RDTrigger() {
        }
        
        /// <summary>
        /// type and chan are plain varints (TwosComplement on a uint means no zigzag), so a value
        /// of 128 or more takes at least two bytes on the wire.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"type", Order=1)]
        public uint type {
            get { return _type; }
            set { _type = value; }
        }
        
        [XmlElement(@"chan", Order=2)]
        [ProtoMember(2, IsRequired = true, Name=@"chan", DataFormat = DataFormat.TwosComplement)]
        public uint chan {
            get { return _chan; }
            set { _chan = value; }
        }
        
        [XmlElement(@"push", Order=3)]
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name=@"push", DataFormat = DataFormat.Default)]
        public bool push {
            // Reads false when unset; only pushSpecified shows whether false was actually sent.
            get { return _push ?? default(bool); }
            set { _push = value; }
        }
        [Browsable(false)]
        [XmlIgnore]
        public bool pushSpecified {
            get { return _push != null; }
            // Setting pushSpecified to true while _push is null stores this.push, which is false,
            // so the field becomes present; setting it to false while present clears _push to
            // null; setting it to the state it already has changes nothing.
            set { if(value == (_push == null)) _push = value ? this.push : (bool?)null; }
        }
        /// <summary>
        /// These names follow the ShouldSerializeX/ResetX convention, so an unset push is left out
        /// of the output and a reset makes it absent again.
        /// </summary>
        private bool ShouldSerializepush() { return pushSpecified; }
        private void Resetpush() { pushSpecified = false; }
        
        [XmlElement(@"level", Order=4)]
        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.FixedSize)]
        public float level {
            get { return _level ?? default(float); }
            set { _level = value; }
        }
        [Browsable(false)]
        [XmlIgnore]
        public bool levelSpecified {
            get { return _level != null; }
            set { if(value == (_level == null)) _level = value ? this.level : (float?)null; }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        #region add these so we can get default objects

        /// <summary>
        /// this() runs first so every field starts at its default, and Merge then overwrites only
        /// the fields present in the protobuf data that GetObjectData stored in info.
        /// </summary>
        protected RDTrigger(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this() {
          ProtoBuf.Serializer.Merge(info, this);
        }

      /// <summary>
      /// Explicit implementation: the object's state reaches SerializationInfo only as its protobuf
      /// encoding, not field by field.
      /// </summary>
      void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
          ProtoBuf.Serializer.Serialize(info, this);
      }

        #endregion

        /// <summary>
        /// Holds wire fields that match no ProtoMember here; it is created only when
        /// GetExtensionObject is called with createIfMissing true, so it stays null otherwise.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // Capture
    // ------------------------------------------------------------------------------------
    [Serializable, XmlType(TypeName = @"RDCapture"), ProtoContract(Name=@"RDCapture")]
    public class RDCapture : IExtensible, System.Runtime.Serialization.ISerializable {
        /// <summary>
        /// Only _pair and _name can be absent; _start and _end are null until assigned even though
        /// their members are marked required.
        /// </summary>
        private uint _id;
        private uint _offset;
        private bool _push;
        private bool _enable;
        private uint? _pair;
        private RDTrigger _start;
        private RDTrigger _end;
        private uint _chan;
        private int _dir;
        private float _floor;
        private string _name;

        public RDCapture() {
        }
        
        [XmlElement(@"id", Order=1)]
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public uint id {
            get { return _id; }
            set { _id = value; }
        }
        
        [XmlElement(@"offset", Order=2)]
        [ProtoMember(2, IsRequired = true, Name=@"offset", DataFormat = DataFormat.TwosComplement)]
        public uint offset {
            get { return _offset; }
            set { _offset = value; }
        }
        
        [XmlElement(@"push", Order=3)]
        [ProtoMember(3, IsRequired = true, Name=@"push", DataFormat = DataFormat.Default)]
        public bool push {
            get { return _push; }
            set { _push = value; }
        }
        
        [XmlElement(@"enable", Order=4)]
        [ProtoMember(4, IsRequired = true, Name=@"enable", DataFormat = DataFormat.Default)]
        public bool enable {
            get { return _enable; }
            set { _enable = value; }
        }
        
        [XmlElement(@"pair", Order=5)]
        [ProtoMember(5, IsRequired = true, Name=@"pair", DataFormat = DataFormat.TwosComplement)]
        public uint pair {
            // An unset pair reads as 127, not 0, so code that compares pair with capture ids, as
            // ConfigUtils does, treats an unpaired capture as paired with id 127.
            get { return _pair ?? 127; }
            set { _pair = value; }
        }
        [Browsable(false)]
        [XmlIgnore]
        public bool pairSpecified {
            get { return _pair != null; }
            // Same toggle as pushSpecified: setting it true on an unset pair stores 127 and marks
            // it present.
            set { if(value == (_pair == null)) _pair = value ? this.pair : (uint?)null; }
        }
        private bool ShouldSerializepair() { return pairSpecified; }
        private void Resetpair() { pairSpecified = false; }
        
        /// <summary>
        /// start and end are nested RDTrigger messages, encoded with their own fields inside this
        /// message.
        /// </summary>
        [XmlElement(@"start", Order=6)]
        [ProtoMember(6, IsRequired = true, Name=@"start", DataFormat = DataFormat.Default)]
        public RDTrigger start {
            get { return _start; }
            set { _start = value; }
        }
        
        [XmlElement(@"end", Order=7)]
        [ProtoMember(7, IsRequired = true, Name=@"end", DataFormat = DataFormat.Default)]
        public RDTrigger end {
            get { return _end; }
            set { _end = value; }
        }
        
        [XmlElement(@"chan", Order=8)]
        [ProtoMember(8, IsRequired = true, Name=@"chan", DataFormat = DataFormat.TwosComplement)]
        public uint chan {
            get { return _chan; }
            set { _chan = value; }
        }
        
        /// <summary>
        /// dir is a signed varint without zigzag, so 1 encodes in one byte while -1 takes ten
        /// bytes.
        /// </summary>
        [XmlElement(@"dir", Order=9)]
        [ProtoMember(9, IsRequired = true, Name=@"dir", DataFormat = DataFormat.TwosComplement)]
        public int dir {
            get { return _dir; }
            set { _dir = value; }
        }
        
        [XmlElement(@"floor", Order=10)]
        [ProtoMember(10, IsRequired = true, Name=@"floor", DataFormat = DataFormat.FixedSize)]
        public float floor {
            get { return _floor; }
            set { _floor = value; }
        }
        
        [XmlElement(@"name", Order=11)]
        [DefaultValue(null)]
        [ProtoMember(11, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        public string name {
            // An unset name reads as an empty string while nameSpecified stays false.
            get { return _name ?? @""; }
            set { _name = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified {
            get { return _name != null; }
            set { if(value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        #region add these so we can get default objects

        /// <summary>
        /// Rebuilds an RDCapture the same way as RDTrigger's constructor: defaults first, then
        /// Merge of the stored protobuf data.
        /// </summary>
        protected RDCapture(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this() {
          ProtoBuf.Serializer.Merge(info, this);
        }

        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
          ProtoBuf.Serializer.Serialize(info, this);
        }

        #endregion

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
