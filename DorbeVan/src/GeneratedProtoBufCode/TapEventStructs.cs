/*
 * Defines data contracts that protobuf-net turns into Protocol Buffers messages and that
 * XmlSerializer and the runtime's ISerializable mechanism can also handle. Required fields sit in
 * plain backing fields and are always written. Optional fields sit in nullable fields or strings
 * whose null value means "absent", exposed through a value property, a Specified flag and
 * ShouldSerialize/Reset methods. Each class routes ISerializable through protobuf-net, so that
 * path keeps only the contract fields and any unknown fields held in the extension object. Two
 * classes declare no fields, so anything they carry on the wire lives only in that extension
 * object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DorbeVan.GeneratedProtoBufCode
{
	/// <summary>
	/// Message with two floats, a required unsigned delta and an optional tick; its protobuf field
	/// numbers are 1, 2, 4 and 5, and the XML element order uses the same numbers.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RDAnaPrEvt")]
	[global::System.Xml.Serialization.XmlType(TypeName=@"RDAnaPrEvt")]
	[global::System.Serializable]
	public class RDAnaPrEvt : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
	{
		public RDAnaPrEvt() {}

		private float _val1;

		/// <summary>
		/// FixedSize makes the float take exactly four bytes on the wire whatever its value, rather
		/// than a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"val1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.Xml.Serialization.XmlElement(@"val1", Order=1)]
		public float val1
		{
			get
			{
				return _val1;
			}
			set
			{
				_val1 = value;
			}
		}

		private float _val2;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"val2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.Xml.Serialization.XmlElement(@"val2", Order=2)]
		public float val2
		{
			get
			{
				return _val2;
			}
			set
			{
				_val2 = value;
			}
		}

		private uint _timeDelta;

		/// <summary>
		/// TwosComplement writes the uint as a plain varint, so small values are short: for example
		/// 5 takes one byte and 300 takes two (0xAC 0x02).
		/// </summary>
		[global::System.Xml.Serialization.XmlElement(@"timeDelta", Order=4)]
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"timeDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint timeDelta
		{
			get
			{
				return _timeDelta;
			}
			set
			{
				_timeDelta = value;
			}
		}

		/// <summary>
		/// Null here means the tick field is absent and will not be serialized; any non-null value,
		/// including 0, is present and written.
		/// </summary>
		private ulong? _tick;

		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"tick", Order=5)]
		public ulong tick
		{
			// The getter returns 0 when the field is absent, so reading tick alone cannot tell an
			// absent field from an explicit 0; check tickSpecified for that.
			get { return _tick ?? default(ulong); }
			set { _tick = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool tickSpecified
		{
			get { return _tick != null; }
			// The setter acts only when it changes presence: with _tick null, setting true stores
			// this.tick, which is 0, so 0 is then written; with _tick at 42, setting true leaves
			// 42, and setting false clears it to null.
			set { if (value == (_tick == null)) _tick = value ? this.tick : (ulong?)null; }
		}
		/// <summary>
		/// protobuf-net and XmlSerializer look for the ShouldSerialize and Reset methods by name,
		/// so renaming the property without renaming these breaks the presence check.
		/// </summary>
		private bool ShouldSerializetick() { return tickSpecified; }
		private void Resettick() { tickSpecified = false; }

		/// <summary>
		/// Chains to the parameterless constructor first so defaults are in place, then merges the
		/// protobuf bytes stored in the SerializationInfo into this instance.
		/// </summary>
		protected RDAnaPrEvt(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: this() { global::ProtoBuf.Serializer.Merge<RDAnaPrEvt>(info, this); }
		/// <summary>
		/// Writes this object as protobuf bytes into the SerializationInfo, so this path stores
		/// only contract fields and extension data, not other private state.
		/// </summary>
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{ global::ProtoBuf.Serializer.Serialize<RDAnaPrEvt>(info, this); }

		/// <summary>
		/// Created lazily by protobuf-net to hold fields whose numbers this contract does not
		/// declare, so that they survive a read and write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Returns the stored extension object; when createIfMissing is true and none exists yet,
		/// one is created and kept in the field passed by reference.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Batch message with a required tim value, two independent optional ticks and a repeated list
	/// of RDEbiErEvt entries under field 15.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RDEbiErEvts")]
	[global::System.Xml.Serialization.XmlType(TypeName=@"RDEbiErEvts")]
	[global::System.Serializable]
	public class RDEbiErEvts : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
	{
		public RDEbiErEvts() {}

		private ulong _tim;

		/// <summary>
		/// Required, so tim is always written, even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"tim", Order=3)]
		public ulong tim
		{
			get
			{
				return _tim;
			}
			set
			{
				_tim = value;
			}
		}

		private ulong? _tick1;

		/// <summary>
		/// tick1 and tick2 track presence separately; setting one never changes whether the other
		/// is written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"tick1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"tick1", Order=5)]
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
			set { if (value == (_tick1 == null)) _tick1 = value ? this.tick1 : (ulong?)null; }
		}
		private bool ShouldSerializetick1() { return tick1Specified; }
		private void Resettick1() { tick1Specified = false; }

		private ulong? _tick2;

		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"tick2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"tick2", Order=6)]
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
			// Same presence rule as tick1: turning the flag on for an absent field stores 0.
			set { if (value == (_tick2 == null)) _tick2 = value ? this.tick2 : (ulong?)null; }
		}
		private bool ShouldSerializetick2() { return tick2Specified; }
		private void Resettick2() { tick2Specified = false; }

		/// <summary>
		/// Starts as an empty list, not null, so callers can add to evt right after construction
		/// and deserialization has a list to fill.
		/// </summary>
		private global::System.Collections.Generic.List<RDEbiErEvt> _evt = new global::System.Collections.Generic.List<RDEbiErEvt>();

		/// <summary>
		/// A repeated field: each list element is written as its own entry with number 15, so an
		/// empty list writes nothing at all for this field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, Name=@"evt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"evt", Order=15)]
		public global::System.Collections.Generic.List<RDEbiErEvt> evt
		{
			get { return _evt; }
			// The setter accepts any list, including null, and replaces the one created by the
			// initializer.
			set { _evt = value; }
		}

		/// <summary>
		/// Runs after the field initializer, so the entries merged from the stored bytes are added
		/// to the fresh, empty list.
		/// </summary>
		protected RDEbiErEvts(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: this() { global::ProtoBuf.Serializer.Merge<RDEbiErEvts>(info, this); }
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{ global::ProtoBuf.Serializer.Serialize<RDEbiErEvts>(info, this); }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same field numbers and presence rules as RDEbiErEvts, but its repeated field 15 holds
	/// RDEbiUnitEvt entries.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RDEbiUnitEvts")]
	[global::System.Xml.Serialization.XmlType(TypeName=@"RDEbiUnitEvts")]
	[global::System.Serializable]
	public class RDEbiUnitEvts : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
	{
		public RDEbiUnitEvts() {}

		private ulong _tim;

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"tim", Order=3)]
		public ulong tim
		{
			get
			{
				return _tim;
			}
			set
			{
				_tim = value;
			}
		}

		private ulong? _tick1;

		[global::System.Xml.Serialization.XmlElement(@"tick1", Order=5)]
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"tick1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			// Setting tick1Specified to true while tick1 is absent stores 0; setting it to false
			// clears any value.
			set { if (value == (_tick1 == null)) _tick1 = value ? this.tick1 : (ulong?)null; }
		}
		private bool ShouldSerializetick1() { return tick1Specified; }
		private void Resettick1() { tick1Specified = false; }

		private ulong? _tick2;

		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"tick2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"tick2", Order=6)]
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
		/// Initialized empty for the same reason as the other batch list: deserialization and
		/// callers can append without a null check.
		/// </summary>
		private global::System.Collections.Generic.List<RDEbiUnitEvt> _evt = new global::System.Collections.Generic.List<RDEbiUnitEvt>();

		[global::ProtoBuf.ProtoMember(15, Name=@"evt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"evt", Order=15)]
		public global::System.Collections.Generic.List<RDEbiUnitEvt> evt
		{
			get { return _evt; }
			set { _evt = value; }
		}

		protected RDEbiUnitEvts(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: this() { global::ProtoBuf.Serializer.Merge<RDEbiUnitEvts>(info, this); }
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{ global::ProtoBuf.Serializer.Serialize<RDEbiUnitEvts>(info, this); }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Every field here is optional, so a new instance serializes to an empty message until a value
	/// or Specified flag is set.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RDGSMStat")]
	[global::System.Xml.Serialization.XmlType(TypeName=@"RDGSMStat")]
	[global::System.Serializable]
	public class RDGSMStat : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
	{
		public RDGSMStat() {}

		private int? _csq;

		/// <summary>
		/// As a TwosComplement int, a negative csq is written as a ten-byte varint; for example -1
		/// takes ten bytes while 31 takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"csq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"csq", Order=1)]
		public int csq
		{
			get { return _csq ?? default(int); }
			set { _csq = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool csqSpecified
		{
			get { return _csq != null; }
			set { if (value == (_csq == null)) _csq = value ? this.csq : (int?)null; }
		}
		private bool ShouldSerializecsq() { return csqSpecified; }
		private void Resetcsq() { csqSpecified = false; }

		private string _creg;

		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"creg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"creg", Order=2)]
		public string creg
		{
			// Returns an empty string when the field is absent; assigning null through this setter
			// makes the field absent again.
			get { return _creg ?? ""; }
			set { _creg = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cregSpecified
		{
			get { return _creg != null; }
			// With _creg null, setting the flag to true stores this.creg, which is "", so an empty
			// string is then written as present; setting it to false stores null.
			set { if (value == (_creg == null)) _creg = value ? this.creg : (string)null; }
		}
		private bool ShouldSerializecreg() { return cregSpecified; }
		private void Resetcreg() { cregSpecified = false; }

		private string _cops;

		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"cops", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"cops", Order=3)]
		public string cops
		{
			// Works like creg: "" when absent, and null through the setter clears presence.
			get { return _cops ?? ""; }
			set { _cops = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool copsSpecified
		{
			get { return _cops != null; }
			// Turning the flag on for an absent cops stores "", so an empty string is written
			// rather than nothing.
			set { if (value == (_cops == null)) _cops = value ? this.cops : (string)null; }
		}
		private bool ShouldSerializecops() { return copsSpecified; }
		private void Resetcops() { copsSpecified = false; }

		/// <summary>
		/// Merges the stored protobuf bytes after default construction, so fields absent from the
		/// bytes keep their unset state.
		/// </summary>
		protected RDGSMStat(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: this() { global::ProtoBuf.Serializer.Merge<RDGSMStat>(info, this); }
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{ global::ProtoBuf.Serializer.Serialize<RDGSMStat>(info, this); }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Mixes two required unsigned values with one optional string; chNo and val are always
	/// written, name only when it is present.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RDDigVal")]
	[global::System.Xml.Serialization.XmlType(TypeName=@"RDDigVal")]
	[global::System.Serializable]
	public class RDDigVal : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
	{
		public RDDigVal() {}

		private uint _chNo;

		/// <summary>
		/// Required, so a channel number of 0 is still written.
		/// </summary>
		[global::System.Xml.Serialization.XmlElement(@"chNo", Order=1)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint chNo
		{
			get
			{
				return _chNo;
			}
			set
			{
				_chNo = value;
			}
		}

		private string _name;

		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement(@"name", Order=2)]
		public string name
		{
			// An empty string is returned for an absent name, so use nameSpecified to tell absent
			// from an explicit "".
			get { return _name ?? ""; }
			set { _name = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nameSpecified
		{
			get { return _name != null; }
			set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
		}
		private bool ShouldSerializename() { return nameSpecified; }
		private void Resetname() { nameSpecified = false; }

		private uint _val;

		/// <summary>
		/// Field number 3, required; written as a varint like chNo.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement(@"val", Order=3)]
		public uint val
		{
			get
			{
				return _val;
			}
			set
			{
				_val = value;
			}
		}

		/// <summary>
		/// Same pattern as the other classes: default construction followed by a protobuf merge
		/// from the SerializationInfo.
		/// </summary>
		protected RDDigVal(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: this() { global::ProtoBuf.Serializer.Merge<RDDigVal>(info, this); }
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{ global::ProtoBuf.Serializer.Serialize<RDDigVal>(info, this); }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no fields of its own, so every field read from the wire for this type lands in the
	/// extension object.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDAnaVal")]
	[global::System.Xml.Serialization.XmlType(TypeName=@"RDAnaVal")]
	public class RDAnaVal : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
	{
		public RDAnaVal() {}

		/// <summary>
		/// With no declared fields, the merge can only populate extension data.
		/// </summary>
		protected RDAnaVal(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: this() { global::ProtoBuf.Serializer.Merge<RDAnaVal>(info, this); }
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{ global::ProtoBuf.Serializer.Serialize<RDAnaVal>(info, this); }

		/// <summary>
		/// The only storage this type has for its payload; it stays null until protobuf-net or a
		/// caller asks for it with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Like RDAnaVal, an empty contract whose wire fields survive only as extension data.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDEbiVal")]
	[global::System.Xml.Serialization.XmlType(TypeName=@"RDEbiVal")]
	public class RDEbiVal : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
	{
		public RDEbiVal() {}

		/// <summary>
		/// Chains to the parameterless constructor, then merges whatever protobuf bytes were
		/// stored, which all go to extension data.
		/// </summary>
		protected RDEbiVal(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: this() { global::ProtoBuf.Serializer.Merge<RDEbiVal>(info, this); }
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{ global::ProtoBuf.Serializer.Serialize<RDEbiVal>(info, this); }

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Passing createIfMissing as false returns the existing extension object, or null when
		/// nothing has been stored.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
