/*
 * Reads and writes several GameState messages in the protocol buffer wire format through the
 * SilentOrbit ProtocolParser helpers. Each message type has three read loops that differ only in
 * where they stop: at the end of the stream, after a varint byte count read from the stream, or
 * after a byte count given by the caller. For PromisedReward, ShopOffer and
 * AchievementClaimedTier, overloads that take no instance or take a byte array create the instance
 * or wrap the array and then call those loops. Each loop matches the whole first key byte against
 * a known tag, fills that property, and hands any other tag to ReadKey and SkipKey. Writing goes
 * through Serialize, which SerializeToBytes runs into a MemoryStream and SerializeLengthDelimited
 * prefixes with the byte count.
 */
using System;
using System.IO;

// public class declarations
namespace Zaltarex
{
	public partial class GameState
	{
		public partial class Equipment
		{
			/// <summary>
			/// Reads tagged fields until ReadByte returns -1, so the message must run to the end of
			/// the stream. Fields absent from the data keep whatever value instance already had,
			/// which lets a caller merge data onto an existing object. A field that appears twice
			/// ends with its last value, because each case simply overwrites the property.
			/// </summary>
			public static Equipment Deserialize(Stream stream, Equipment instance)
			{
				while (true) {
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						break;
					// Each case compares the whole key byte, where tag = field number × 8 + wire
					// type: 8, 16, 24, 32, 40 and 48 are fields 1 to 6 as varints (wire type 0),
					// and 58 is field 7 as a length-delimited string (7 × 8 + 2).
					switch (keyByte) {
					case 8:
						instance.Order = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 16:
						// The varint is cast straight to EquipmentType with no range check, so a
						// number that matches no named member is kept as it is.
						instance.Type = (GameState.EquipmentType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
						continue;
					case 24:
						instance.Level = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 32:
						instance.Id = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 40:
						instance.Equipped = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool (stream);
						continue;
					case 48:
						instance.Locked = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool (stream);
						continue;
					case 58:
						instance.Key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
						continue;
					default:
						// Any other first byte is decoded by ReadKey and then skipped. This covers
						// a field number that is not listed and a known field sent with another
						// wire type, so such data does not stop the read.
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						// Field number 0 never appears in valid data, so it means the stream is
						// out of step with the message, and reading stops with an exception.
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Reads a varint byte count first and then the fields that lie within exactly that
			/// many bytes, which lets one message sit among others in the same stream. The stream
			/// must report Position.
			/// </summary>
			public static Equipment DeserializeLengthDelimited(Stream stream, Equipment instance)
			{
				long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
				// Example: a prefix 0C that leaves Position at 10 gives limit 22, and the loop
				// stops once Position reaches 22.
				long limit = stream.Position + length;
				while (true) {
					// Ending exactly at limit is success. If a field ran past it, for example a
					// string longer than the bytes left, the method throws instead of returning a
					// half-read message.
					if (stream.Position >= limit) {
						if (stream.Position == limit)
							break;
						else
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
					}
					int keyByte = stream.ReadByte();
					// Unlike Deserialize, reaching end of stream here is an error, because the
					// prefix promised more bytes.
					if (keyByte == -1)
						throw new System.IO.EndOfStreamException();
					switch (keyByte) {
					case 8:
						instance.Order = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 16:
						instance.Type = (GameState.EquipmentType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
						continue;
					case 24:
						instance.Level = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 32:
						instance.Id = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 40:
						instance.Equipped = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool (stream);
						continue;
					case 48:
						instance.Locked = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool (stream);
						continue;
					case 58:
						instance.Key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Runs the same loop as DeserializeLengthDelimited, but the caller supplies the byte
			/// count, for a body whose length is already known. A length of 0 returns instance
			/// unchanged without reading anything. A negative length puts limit behind Position, so
			/// the first check throws "Read past max limit".
			/// </summary>
			public static Equipment DeserializeLength(Stream stream, int length, Equipment instance)
			{
				long limit = stream.Position + length;
				while (true) {
					if (stream.Position >= limit) {
						if (stream.Position == limit)
							break;
						else
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
					}
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						throw new System.IO.EndOfStreamException();
					switch (keyByte) {
					case 8:
						instance.Order = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 16:
						instance.Type = (GameState.EquipmentType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
						continue;
					case 24:
						instance.Level = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 32:
						instance.Id = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 40:
						instance.Equipped = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool (stream);
						continue;
					case 48:
						instance.Locked = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool (stream);
						continue;
					case 58:
						instance.Key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Writes fields 1 to 6 every time, in field order, with zero and false included, each
			/// as its key byte followed by a varint. Key is field 7, written as length-prefixed
			/// UTF-8 bytes, and it is left out entirely when null.
			/// </summary>
			public static void Serialize(Stream stream, Equipment instance)
			{
				var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

				// Example: Order 1, Type Armor, Level 2, Id 5, Equipped true, Locked false and Key
				// null write 08 01 10 01 18 02 20 05 28 01 30 00, twelve bytes in all.
				stream.WriteByte(8);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Order);

				stream.WriteByte(16);
				// The enum is widened to UInt64, which mirrors the ReadUInt64 cast on the read
				// side.
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.Type);

				stream.WriteByte(24);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Level);

				stream.WriteByte(32);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Id);

				stream.WriteByte(40);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.Equipped);

				stream.WriteByte(48);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.Locked);

				if(instance.Key != null)
				{
					stream.WriteByte(58);
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Key));
				}
				SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
			}

			/// <summary>
			/// Serializes into a new MemoryStream and returns its contents as a separate array.
			/// </summary>
			public static byte[] SerializeToBytes(Equipment instance)
			{
				using (var ms = new System.IO.MemoryStream())
				{
					Equipment.Serialize(ms, instance);
					return ms.ToArray();
				}
			}

			/// <summary>
			/// The body is built in memory first because the varint length prefix must be known
			/// before any body byte is written. The twelve-byte example in Serialize gets the
			/// prefix 0C.
			/// </summary>
			public static void SerializeLengthDelimited(Stream stream, Equipment instance)
			{
				byte[] data = SerializeToBytes(instance);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
				stream.Write(data, 0, data.Length);
			}
		}
	}
}

namespace Zaltarex
{
	public partial class GameState
	{
		[global::System.Serializable]
		public partial class PromisedReward
		{
			public PromisedReward()
			{
			}
			/// <summary>
			/// Type, Value1 and Value2 are fields 1, 2 and 3, all carried as varints; Type is
			/// stored as its RewardType number.
			/// </summary>
			public GameState.RewardType Type{ get; set; }

			public uint Value1{ get; set; }

			public uint Value2{ get; set; }

			/// <summary>
			/// Reads into a new instance until the end of the stream, so any field missing from the
			/// data keeps its default value.
			/// </summary>
			public static PromisedReward Deserialize(Stream stream)
			{
				PromisedReward instance = new PromisedReward();
				PromisedReward.Deserialize(stream, instance);
				return instance;
			}

			/// <summary>
			/// Consumes its own length prefix and leaves the stream just past this message, ready
			/// for the next read.
			/// </summary>
			public static PromisedReward DeserializeLengthDelimited(Stream stream)
			{
				PromisedReward instance = new PromisedReward();
				PromisedReward.DeserializeLengthDelimited(stream, instance);
				return instance;
			}

			/// <summary>
			/// The caller has already consumed or knows the byte count; exactly that many bytes are
			/// read.
			/// </summary>
			public static PromisedReward DeserializeLength(Stream stream, int length)
			{
				PromisedReward instance = new PromisedReward();
				PromisedReward.DeserializeLength(stream, length, instance);
				return instance;
			}

			/// <summary>
			/// Wraps buffer in a MemoryStream so the whole array is read as one message; the stream
			/// is disposed once reading ends.
			/// </summary>
			public static PromisedReward Deserialize(byte[] buffer)
			{
				PromisedReward instance = new PromisedReward();
				using (var ms = new System.IO.MemoryStream(buffer))
					PromisedReward.Deserialize(ms, instance);
				return instance;
			}

			/// <summary>
			/// Merges into an existing instance: fields present in buffer overwrite the current
			/// values, and all others stay as they were.
			/// </summary>
			public static PromisedReward Deserialize(byte[] buffer, PromisedReward instance)
			{
				using (var ms = new System.IO.MemoryStream(buffer))
					PromisedReward.Deserialize(ms, instance);
				return instance;
			}

			/// <summary>
			/// Keys 8, 16 and 24 are fields 1 to 3 with the varint wire type. Anything else goes
			/// through ReadKey and SkipKey as in Equipment, and end of stream ends the message.
			/// </summary>
			public static PromisedReward Deserialize(Stream stream, PromisedReward instance)
			{
				while (true) {
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						break;
					switch (keyByte) {
					case 8:
						instance.Type = (GameState.RewardType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
						continue;
					case 16:
						instance.Value1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 24:
						instance.Value2 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Bounded by the varint length prefix, as in Equipment.DeserializeLengthDelimited.
			/// Stopping short of the limit because the stream ends throws EndOfStreamException.
			/// </summary>
			public static PromisedReward DeserializeLengthDelimited(Stream stream, PromisedReward instance)
			{
				long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
				long limit = stream.Position + length;
				while (true) {
					if (stream.Position >= limit) {
						if (stream.Position == limit)
							break;
						else
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
					}
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						throw new System.IO.EndOfStreamException();
					switch (keyByte) {
					case 8:
						instance.Type = (GameState.RewardType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
						continue;
					case 16:
						instance.Value1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 24:
						instance.Value2 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Bounded by the caller's length, as in Equipment.DeserializeLength.
			/// </summary>
			public static PromisedReward DeserializeLength(Stream stream, int length, PromisedReward instance)
			{
				long limit = stream.Position + length;
				while (true) {
					if (stream.Position >= limit) {
						if (stream.Position == limit)
							break;
						else
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
					}
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						throw new System.IO.EndOfStreamException();
					switch (keyByte) {
					case 8:
						instance.Type = (GameState.RewardType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
						continue;
					case 16:
						instance.Value1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 24:
						instance.Value2 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Writes all three fields every time, even when they are zero, so the body is never
			/// empty. With every value at 0 it is 08 00 10 00 18 00.
			/// </summary>
			public static void Serialize(Stream stream, PromisedReward instance)
			{
				var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

				// Field 1 - Type
				stream.WriteByte(8);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.Type);

				// Field 2 - Value1
				stream.WriteByte(16);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Value1);

				// Field 3 - Value2
				stream.WriteByte(24);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Value2);

				SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
			}

			public static byte[] SerializeToBytes(PromisedReward instance)
			{
				using (var ms = new System.IO.MemoryStream())
				{
					PromisedReward.Serialize(ms, instance);
					return ms.ToArray();
				}
			}

			/// <summary>
			/// For example Type Coins, Value1 5 and Value2 300 give the body 08 01 10 05 18 AC 02,
			/// where 300 takes two varint bytes, so the prefix 07 comes first and eight bytes are
			/// written in all.
			/// </summary>
			public static void SerializeLengthDelimited(Stream stream, PromisedReward instance)
			{
				byte[] data = SerializeToBytes(instance);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
				stream.Write(data, 0, data.Length);
			}
		}
	}
}

namespace Zaltarex
{
	public partial class GameState
	{
		[global::System.Serializable]
		public partial class ShopOffer
		{
			public ShopOffer()
			{
			}
			/// <summary>
			/// Fields 1 to 6 are varints in the order Type, TimesBought, Value1, Value2, Value3,
			/// Value4. Id is field 7, a length-delimited string.
			/// </summary>
			public GameState.RewardType Type{ get; set; }

			public uint TimesBought{ get; set; }

			public uint Value1{ get; set; }

			public uint Value2{ get; set; }

			public uint Value3{ get; set; }

			public uint Value4{ get; set; }

			public string Id{get;set;}

			/// <summary>
			/// Creates a new instance and reads until the end of the stream; Id stays null when key
			/// 58 never appears.
			/// </summary>
			public static ShopOffer Deserialize(Stream stream)
			{
				ShopOffer instance = new ShopOffer();
				ShopOffer.Deserialize(stream, instance);
				return instance;
			}

			public static ShopOffer DeserializeLengthDelimited(Stream stream)
			{
				ShopOffer instance = new ShopOffer();
				ShopOffer.DeserializeLengthDelimited(stream, instance);
				return instance;
			}

			public static ShopOffer DeserializeLength(Stream stream, int length)
			{
				ShopOffer instance = new ShopOffer();
				ShopOffer.DeserializeLength(stream, length, instance);
				return instance;
			}

			public static ShopOffer Deserialize(byte[] buffer)
			{
				ShopOffer instance = new ShopOffer();
				using (var ms = new System.IO.MemoryStream(buffer))
					ShopOffer.Deserialize(ms, instance);
				return instance;
			}

			public static ShopOffer Deserialize(byte[] buffer, ShopOffer instance)
			{
				using (var ms = new System.IO.MemoryStream(buffer))
					ShopOffer.Deserialize(ms, instance);
				return instance;
			}

			/// <summary>
			/// Uses the same tag layout as Equipment: 8 to 48 are varint fields 1 to 6, and 58 is
			/// the string field 7.
			/// </summary>
			public static ShopOffer Deserialize(Stream stream, ShopOffer instance)
			{
				while (true) {
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						break;
					switch (keyByte) {
					case 8:
						instance.Type = (GameState.RewardType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
						continue;
					case 16:
						instance.TimesBought = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 24:
						instance.Value1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 32:
						instance.Value2 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 40:
						instance.Value3 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 48:
						instance.Value4 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 58:
						// ReadString reads a length-prefixed string, the counterpart of the UTF-8
						// WriteBytes call in Serialize.
						instance.Id = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Bounded by the varint length prefix; reading past the limit or hitting end of stream
			/// inside it throws.
			/// </summary>
			public static ShopOffer DeserializeLengthDelimited(Stream stream, ShopOffer instance)
			{
				long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
				long limit = stream.Position + length;
				while (true) {
					if (stream.Position >= limit) {
						if (stream.Position == limit)
							break;
						else
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
					}
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						throw new System.IO.EndOfStreamException();
					switch (keyByte) {
					case 8:
						instance.Type = (GameState.RewardType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
						continue;
					case 16:
						instance.TimesBought = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 24:
						instance.Value1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 32:
						instance.Value2 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 40:
						instance.Value3 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 48:
						instance.Value4 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 58:
						instance.Id = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Bounded by the caller's length; a length of 0 returns instance unchanged.
			/// </summary>
			public static ShopOffer DeserializeLength(Stream stream, int length, ShopOffer instance)
			{
				long limit = stream.Position + length;
				while (true) {
					if (stream.Position >= limit) {
						if (stream.Position == limit)
							break;
						else
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
					}
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						throw new System.IO.EndOfStreamException();
					switch (keyByte) {
					case 8:
						instance.Type = (GameState.RewardType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
						continue;
					case 16:
						instance.TimesBought = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 24:
						instance.Value1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 32:
						instance.Value2 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 40:
						instance.Value3 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 48:
						instance.Value4 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					case 58:
						instance.Id = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Writes the six numeric fields unconditionally, and Id only when it is not null.
			/// Example: TimesBought 300 is written as 10 AC 02, where the varint needs two bytes
			/// because 300 is above 127.
			/// </summary>
			public static void Serialize(Stream stream, ShopOffer instance)
			{
				var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

				stream.WriteByte(8);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.Type);

				stream.WriteByte(16);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.TimesBought);

				stream.WriteByte(24);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Value1);

				stream.WriteByte(32);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Value2);

				stream.WriteByte(40);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Value3);

				stream.WriteByte(48);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Value4);

				if(instance.Id != null)
				{
					stream.WriteByte(58);
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Id));
				}
				SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
			}

			public static byte[] SerializeToBytes(ShopOffer instance)
			{
				using (var ms = new System.IO.MemoryStream())
				{
					ShopOffer.Serialize(ms, instance);
					return ms.ToArray();
				}
			}

			/// <summary>
			/// Writes the varint byte count of the serialized body and then the body, so
			/// DeserializeLengthDelimited can read it back.
			/// </summary>
			public static void SerializeLengthDelimited(Stream stream, ShopOffer instance)
			{
				byte[] data = SerializeToBytes(instance);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
				stream.Write(data, 0, data.Length);
			}
		}
	}
}

namespace Zaltarex
{
	public partial class GameState
	{
		[global::System.Serializable]
		public partial class AchievementClaimedTier
		{
			public AchievementClaimedTier()
			{
			}
			/// <summary>
			/// Achievement is field 1, a length-delimited string (key 10), and ClaimedTier is field
			/// 2, a varint (key 16).
			/// </summary>
			public string Achievement{ get; set; }

			public uint ClaimedTier{ get; set; }

			public static AchievementClaimedTier Deserialize(Stream stream)
			{
				AchievementClaimedTier instance = new AchievementClaimedTier();
				AchievementClaimedTier.Deserialize(stream, instance);
				return instance;
			}

			public static AchievementClaimedTier DeserializeLengthDelimited(Stream stream)
			{
				AchievementClaimedTier instance = new AchievementClaimedTier();
				AchievementClaimedTier.DeserializeLengthDelimited(stream, instance);
				return instance;
			}

			public static AchievementClaimedTier DeserializeLength(Stream stream, int length)
			{
				AchievementClaimedTier instance = new AchievementClaimedTier();
				AchievementClaimedTier.DeserializeLength(stream, length, instance);
				return instance;
			}

			public static AchievementClaimedTier Deserialize(byte[] buffer)
			{
				AchievementClaimedTier instance = new AchievementClaimedTier();
				using (var ms = new System.IO.MemoryStream(buffer))
					AchievementClaimedTier.Deserialize(ms, instance);
				return instance;
			}

			public static AchievementClaimedTier Deserialize(byte[] buffer, AchievementClaimedTier instance)
			{
				using (var ms = new System.IO.MemoryStream(buffer))
					AchievementClaimedTier.Deserialize(ms, instance);
				return instance;
			}

			/// <summary>
			/// Here the string comes first, so key 10 is field 1 with wire type 2 rather than a
			/// varint key as in the other messages.
			/// </summary>
			public static AchievementClaimedTier Deserialize(Stream stream, AchievementClaimedTier instance)
			{
				while (true) {
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						break;
					switch (keyByte) {
					case 10:
						instance.Achievement = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
						continue;
					case 16:
						instance.ClaimedTier = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Bounded by the varint length prefix, with the same limit checks as the other
			/// messages.
			/// </summary>
			public static AchievementClaimedTier DeserializeLengthDelimited(Stream stream, AchievementClaimedTier instance)
			{
				long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
				long limit = stream.Position + length;
				while (true) {
					if (stream.Position >= limit) {
						if (stream.Position == limit)
							break;
						else
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
					}
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						throw new System.IO.EndOfStreamException();
					switch (keyByte) {
					case 10:
						instance.Achievement = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
						continue;
					case 16:
						instance.ClaimedTier = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Bounded by the caller's length, with the same limit checks as the other messages.
			/// </summary>
			public static AchievementClaimedTier DeserializeLength(Stream stream, int length, AchievementClaimedTier instance)
			{
				long limit = stream.Position + length;
				while (true) {
					if (stream.Position >= limit) {
						if (stream.Position == limit)
							break;
						else
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
					}
					int keyByte = stream.ReadByte();
					if (keyByte == -1)
						throw new System.IO.EndOfStreamException();
					switch (keyByte) {
					case 10:
						instance.Achievement = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
						continue;
					case 16:
						instance.ClaimedTier = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
						continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
						continue;
					}
				}
				return instance;
			}

			/// <summary>
			/// Achievement is required: a null value throws ArgumentNullException before any byte
			/// reaches stream. ClaimedTier is always written.
			/// </summary>
			public static void Serialize(Stream stream, AchievementClaimedTier instance)
			{
				var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

				if (instance.Achievement == null)
					throw new ArgumentNullException("Achievement", "Required by proto specification.");
				stream.WriteByte(10);
				// Example: Achievement "ab" with ClaimedTier 3 writes 0A 02 61 62 10 03, where 02
				// is the string's byte count.
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Achievement));

				stream.WriteByte(16);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.ClaimedTier);

				SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
			}

			public static byte[] SerializeToBytes(AchievementClaimedTier instance)
			{
				using (var ms = new System.IO.MemoryStream())
				{
					AchievementClaimedTier.Serialize(ms, instance);
					return ms.ToArray();
				}
			}

			/// <summary>
			/// Serialize can throw on a null Achievement before the prefix is written, so in that
			/// case nothing at all reaches stream.
			/// </summary>
			public static void SerializeLengthDelimited(Stream stream, AchievementClaimedTier instance)
			{
				byte[] data = SerializeToBytes(instance);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
				stream.Write(data, 0, data.Length);
			}
		}
	}
}

namespace Zaltarex
{
	public partial class GameState
	{
		[global::System.Serializable]
		public partial class GardenFlower
		{

        public GardenFlower() {}
			/// <summary>
			/// Order and State have no serializer in this class. State holds a GardenFlowerState,
			/// whose default value 0 is ToBePlanted.
			/// </summary>
			public uint Order{ get; set; }

			public GameState.GardenFlowerState State{ get; set; }
		}
  }
}
