/*
 * Declares two protocol buffer message classes for garden data, GardenFlower and GardenPatch, and
 * a set of enums nested in GameState. Each message has three unsigned fields, numbered 1 to 3,
 * which it reads and writes as varints through the SilentOrbit ProtocolParser helpers. The simple
 * overloads create an instance, or wrap a byte array in a MemoryStream, and then call a reader
 * that fills a given instance. The three readers differ only in where they stop: at end of stream,
 * after a varint length prefix, or after a length the caller passes. Writing mirrors this:
 * Serialize emits the fields, SerializeToBytes buffers that output, and SerializeLengthDelimited
 * puts the buffer's length in front, so its output is what DeserializeLengthDelimited expects.
 */
namespace Zaltarex {
  public partial class GameState {
    public partial class GardenFlower {
      
      /// <summary>
      /// Backing value for field 3 on the wire, with key byte 24.
      /// </summary>
      private uint _Bond;
      public uint Bond
      {
        get { return _Bond; }
        set { _Bond = value; }
      }
      
      /// <summary>
      /// Creates a fresh instance and reads fields until the stream runs out, so the stream must
      /// hold this one message and nothing after it.
      /// </summary>
      public static GameState.GardenFlower Deserialize(global::System.IO.Stream stream) {
        GameState.GardenFlower instance = new GameState.GardenFlower();
        Deserialize(stream, instance);
        return instance;
      }
      
      /// <summary>
      /// Use this when the message is preceded by its varint byte length, as written by
      /// SerializeLengthDelimited; reading stops at that length, so later data in the stream is
      /// left unread.
      /// </summary>
      public static GameState.GardenFlower DeserializeLengthDelimited(global::System.IO.Stream stream) {
        GameState.GardenFlower instance = new GameState.GardenFlower();
        DeserializeLengthDelimited(stream, instance);
        return instance;
      }
      
      /// <summary>
      /// The caller gives the byte count here; no length prefix is read from the stream.
      /// </summary>
      public static GameState.GardenFlower DeserializeLength(global::System.IO.Stream stream, int length) {
        GameState.GardenFlower instance = new GameState.GardenFlower();
        DeserializeLength(stream, length, instance);
        return instance;
      }
      
      /// <summary>
      /// The whole array is taken as one message, since the MemoryStream ends where the buffer
      /// ends.
      /// </summary>
      public static GameState.GardenFlower Deserialize(byte[] buffer) {
        GameState.GardenFlower instance = new GameState.GardenFlower();
        using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) {
          Deserialize(ms, instance);
        }
        return instance;
      }
      
      /// <summary>
      /// Fills an existing instance instead of creating one; fields missing from the buffer keep
      /// the values the instance already had, except State, which the stream reader resets first.
      /// </summary>
      public static GameState.GardenFlower Deserialize(byte[] buffer, GameState.GardenFlower instance) {
        using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) {
          Deserialize(ms, instance);
        }
        return instance;
      }
      
      /// <summary>
      /// Reads key bytes until ReadByte returns -1, so an empty stream gives an instance with State
      /// Locked and the other fields unchanged.
      /// </summary>
      public static GameState.GardenFlower Deserialize(global::System.IO.Stream stream, GameState.GardenFlower instance) {
        // State is reset before reading so that a message without field 2 decodes as Locked, the
        // enum's zero value. Order and Bond are not reset here.
        instance.State = GameState.GardenFlowerState.Locked;
        while (true) {
          int keyByte = stream.ReadByte();
          // End of stream is the normal way out of this reader; the length-bounded readers treat
          // it as an error.
          if (keyByte == -1)
            break;
          switch (keyByte) {
            // Each key byte is (field number << 3) | wire type, so 8, 16 and 24 are fields 1, 2
            // and 3 with wire type 0 (varint). Matching on one byte works because field numbers
            // below 16 fit their key in a single byte.
            case 8:
              instance.Order = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
            case 16:
              // The varint is read as 64 bits and narrowed to int before the enum cast; a number
              // with no named member, such as 7, is stored as-is and not rejected.
              instance.State = (GameState.GardenFlowerState)(int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            case 24:
              instance.Bond = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
          }
          // Any other key byte is decoded as a full key (it may span more bytes), and SkipKey then
          // moves past the field's value according to its wire type. Unknown fields are dropped
          // and not kept.
          global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          // Field number 0 is not valid in the protocol buffers format, so it is taken to mean the
          // stream is out of step.
          if (key.Field == 0)
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        return instance;
      }
      
      /// <summary>
      /// Same field handling as the stream reader, but bounded by a length prefix that is read
      /// first.
      /// </summary>
      public static GameState.GardenFlower DeserializeLengthDelimited(global::System.IO.Stream stream, GameState.GardenFlower instance) {
        instance.State = GameState.GardenFlowerState.Locked;
        // The prefix is a varint giving the byte count of the message body.
        long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        // Position is read after the prefix, so the limit is measured from the first body byte.
        // Example: a prefix of 6 at position 10 takes one byte, so the limit is 11 + 6 = 17.
        limit += stream.Position;
        while (true) {
          // Reaching the limit exactly ends the message. Going past it means the last field's
          // value ran beyond the declared length, which is reported as an error and not silently
          // accepted.
          if (stream.Position >= limit) {
            if (stream.Position == limit)
              break;
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
          }
          int keyByte = stream.ReadByte();
          // Inside a bounded message, running out of stream before the limit means the data is
          // truncated.
          if (keyByte == -1)
            throw new global::System.IO.EndOfStreamException();
          switch (keyByte) {
            case 8:
              instance.Order = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
            case 16:
              instance.State = (GameState.GardenFlowerState)(int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            case 24:
              instance.Bond = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
          }
          global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          if (key.Field == 0)
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        return instance;
      }
      
      /// <summary>
      /// The limit comes straight from the length argument; the stream must support Position, as in
      /// the length-delimited reader.
      /// </summary>
      public static GameState.GardenFlower DeserializeLength(global::System.IO.Stream stream, int length, GameState.GardenFlower instance) {
        instance.State = GameState.GardenFlowerState.Locked;
        // Example: position 40 with length 6 gives a limit of 46.
        long limit = stream.Position + length;
        while (true) {
          if (stream.Position >= limit) {
            if (stream.Position == limit)
              break;
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
          }
          int keyByte = stream.ReadByte();
          if (keyByte == -1)
            throw new global::System.IO.EndOfStreamException();
          switch (keyByte) {
            case 8:
              instance.Order = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
            case 16:
              instance.State = (GameState.GardenFlowerState)(int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            case 24:
              instance.Bond = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
          }
          global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          if (key.Field == 0)
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        return instance;
      }
      
      /// <summary>
      /// Writes fields 1, 2 and 3 in that order every time, including zero values, so the output
      /// always has all three keys.
      /// </summary>
      public static void Serialize(global::System.IO.Stream stream, GameState.GardenFlower instance) {
        global::System.IO.MemoryStream msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
        // Key byte 8 is field 1 with varint wire type; 16 and 24 below follow the same rule for
        // fields 2 and 3.
        stream.WriteByte(8);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Order);
        stream.WriteByte(16);
        // The enum goes through int to ulong, the same widths the readers use to decode it.
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)(int)instance.State);
        stream.WriteByte(24);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Bond);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
      }
      
      /// <summary>
      /// Serializes into a temporary MemoryStream and returns a copy of its bytes.
      /// </summary>
      public static byte[] SerializeToBytes(GameState.GardenFlower instance) {
        using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream()) {
          Serialize(ms, instance);
          return ms.ToArray();
        }
      }
      
      /// <summary>
      /// The body is serialized first because its byte count must be known before the prefix is
      /// written.
      /// </summary>
      public static void SerializeLengthDelimited(global::System.IO.Stream stream, GameState.GardenFlower instance) {
        byte[] data = SerializeToBytes(instance);
        // Example: Order 1, State Unlocked and Bond 5 serialize to 08 01 10 01 18 05, which is six
        // bytes, so the prefix is the single byte 06.
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
        stream.Write(data, 0, data.Length);
      }
      }
    
    [global::System.Serializable]
    public partial class GardenPatch {
      /// <summary>
      /// Fields start at zero because uint defaults to 0.
      /// </summary>
      public GardenPatch() {}
      
      /// <summary>
      /// Field 1 on the wire, key byte 8.
      /// </summary>
      private uint _Flower;
      public uint Flower
      {
        get { return _Flower; }
        set { _Flower = value; }
      }
      /// <summary>
      /// Field 2 on the wire, key byte 16.
      /// </summary>
      private uint _Goop;
      public uint Goop
      {
        get { return _Goop; }
        set { _Goop = value; }
      }
      /// <summary>
      /// Field 3 on the wire, key byte 24.
      /// </summary>
      private uint _Timeout;
      public uint Timeout
      {
        get { return _Timeout; }
        set { _Timeout = value; }
      }
      
      public static GameState.GardenPatch Deserialize(global::System.IO.Stream stream) {
        GameState.GardenPatch instance = new GameState.GardenPatch();
        Deserialize(stream, instance);
        return instance;
      }
      
      public static GameState.GardenPatch DeserializeLengthDelimited(global::System.IO.Stream stream) {
        GameState.GardenPatch instance = new GameState.GardenPatch();
        DeserializeLengthDelimited(stream, instance);
        return instance;
      }
      
      public static GameState.GardenPatch DeserializeLength(global::System.IO.Stream stream, int length) {
        GameState.GardenPatch instance = new GameState.GardenPatch();
        DeserializeLength(stream, length, instance);
        return instance;
      }
      
      public static GameState.GardenPatch Deserialize(byte[] buffer) {
        GameState.GardenPatch instance = new GameState.GardenPatch();
        using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) {
          Deserialize(ms, instance);
        }
        return instance;
      }
      
      public static GameState.GardenPatch Deserialize(byte[] buffer, GameState.GardenPatch instance) {
        using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) {
          Deserialize(ms, instance);
        }
        return instance;
      }
      
      /// <summary>
      /// Unlike GardenFlower, nothing is reset before reading, so a reused instance keeps earlier
      /// values for any field missing from the stream.
      /// </summary>
      public static GameState.GardenPatch Deserialize(global::System.IO.Stream stream, GameState.GardenPatch instance) {
        while (true) {
          int keyByte = stream.ReadByte();
          if (keyByte == -1)
            break;
          switch (keyByte) {
            case 8:
              instance.Flower = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
            case 16:
              instance.Goop = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
            case 24:
              instance.Timeout = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
          }
          global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          if (key.Field == 0)
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        return instance;
      }
      
      public static GameState.GardenPatch DeserializeLengthDelimited(global::System.IO.Stream stream, GameState.GardenPatch instance) {
        // Same framing as GardenFlower: varint length first, limit measured from the first body
        // byte.
        long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        limit += stream.Position;
        while (true) {
          if (stream.Position >= limit) {
            if (stream.Position == limit)
              break;
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
          }
          int keyByte = stream.ReadByte();
          if (keyByte == -1)
            throw new global::System.IO.EndOfStreamException();
          switch (keyByte) {
            case 8:
              instance.Flower = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
            case 16:
              instance.Goop = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
            case 24:
              instance.Timeout = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
          }
          global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          if (key.Field == 0)
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        return instance;
      }
      
      public static GameState.GardenPatch DeserializeLength(global::System.IO.Stream stream, int length, GameState.GardenPatch instance) {
        // Limit is the current position plus the length the caller gives.
        long limit = stream.Position + length;
        while (true) {
          if (stream.Position >= limit) {
            if (stream.Position == limit)
              break;
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
          }
          int keyByte = stream.ReadByte();
          if (keyByte == -1)
            throw new global::System.IO.EndOfStreamException();
          switch (keyByte) {
            case 8:
              instance.Flower = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
            case 16:
              instance.Goop = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
            case 24:
              instance.Timeout = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
              continue;
          }
          global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          if (key.Field == 0)
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        return instance;
      }
      
      /// <summary>
      /// Always writes all three fields as varints in field order, including zeros.
      /// </summary>
      public static void Serialize(global::System.IO.Stream stream, GameState.GardenPatch instance) {
        global::System.IO.MemoryStream msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
        stream.WriteByte(8);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Flower);
        stream.WriteByte(16);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Goop);
        stream.WriteByte(24);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.Timeout);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
      }
      
      public static byte[] SerializeToBytes(GameState.GardenPatch instance) {
        using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream()) {
          Serialize(ms, instance);
          return ms.ToArray();
        }
      }
      
      /// <summary>
      /// Writes the varint byte length followed by the body, the framing that
      /// DeserializeLengthDelimited reads.
      /// </summary>
      public static void SerializeLengthDelimited(global::System.IO.Stream stream, GameState.GardenPatch instance) {
        byte[] data = SerializeToBytes(instance);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
        stream.Write(data, 0, data.Length);
      }
      }
    
    
    /// <summary>
    /// Numbered from 0, so default(BulkPurchase) is X1.
    /// </summary>
    public enum BulkPurchase {
      
            X1 = 0,
            X10 = 1,
            X100 = 2,
            MAX = 3
          }
    
    /// <summary>
    /// Numbered from 1, so default(CurrencyType), which is 0, matches no named member.
    /// </summary>
    public enum CurrencyType {
      
            Gems = 1,
            SkillPoints = 2,
            PrestigePoints = 3,
            GoopPoints = 4
          }
    
    /// <summary>
    /// Starts at 1; a zero value has no name here.
    /// </summary>
    public enum EquipmentType {
      
            Aura = 1,
            Cape = 2,
            Helmet = 3,
            Slash = 4,
            Weapon = 5
          }
    
    /// <summary>
    /// Locked is 0, which is why the GardenFlower readers can use it as the value when field 2 is
    /// absent.
    /// </summary>
    public enum GardenFlowerState {
      
            Locked = 0,
            Unlocked = 1,
            Claimed = 2
          }
    
    public enum Gender {
      
            Unknown = 0,
            Female = 1,
            Male = 2
          }
    
    public enum LoginStatus {
      
            Unknown = 0,
            Login = 1,
            DontLogin = 2
          }
    
    public enum NotificationsRequestPlacement {
      
            TournamentUnlocked = 1,
            TournamentOver = 2,
            ClansContributedToChallenge = 3,
            CollectedDayXDailyGift = 4,
            SpellOver = 5,
            ActivatedDoubleCoinsTimer = 6
          }
    
    public enum Piracy {
      
            Unknown = 0,
            Pirate = 1,
            NotPirate = 2
          }
    
    public enum PowerUpActivationSource {
      
            Gems = 1,
            RV = 2
          }
    
    public enum PowerUpType {
      
            DamageMultiplier = 1,
            AutoTapper = 2
          }
    
    /// <summary>
    /// Values are explicit and not in declaration order; the number, not the position in this list,
    /// is what gets stored or compared. Numbers 1 to 22 are each used once.
    /// </summary>
    public enum RewardType {
      
            Coins = 1,
            Gems = 2,
            PetShard = 3,
            BlobWeapon = 4,
            UniqueBlobWeapon = 5,
            SkillPoints = 6,
            Equipment = 7,
            RareEquipment = 8,
            LegendaryEquipment = 9,
            /// <summary>
            /// 19 sits between 9 and 22 in this list; any code that converts these to int relies on
            /// the explicit numbers shown.
            /// </summary>
            EventEquipment = 19,
            SpecificEquipment = 22,
            PrestigePoints = 10,
            PowerUp = 11,
            PowerUpDamageMultiplier = 14,
            PowerUpAutoTapper = 15,
            Artifact = 12,
            CommonEquipment = 13,
            ChestSmall = 16,
            ChestMedium = 17,
            ChestLarge = 18,
            CompoundRewards = 20,
            GoopPoints = 21
          }
    
    /// <summary>
    /// There is a gap between Buyer (4) and RealBuyer (10); values 5 to 9 have no name.
    /// </summary>
    public enum ShopEngagementType {
      
            Stranger = 1,
            Visitor = 2,
            Sharer = 3,
            Buyer = 4,
            RealBuyer = 10
          }
    
    public enum SpecialOfferType {
      
            TriggeredByDaysPlaying = 1,
            TriggeredByStage = 2,
            TriggeredByFailedBoss = 3
          }
    
    /// <summary>
    /// None is 0, so default(SpecialOfferVisual) is None.
    /// </summary>
    public enum SpecialOfferVisual {
            None = 0,
            Genie = 1,
            Sale = 2,
            KillerPack = 3
          }
    
    /// <summary>
    /// None is 0 and is the default; the other members run from 1 to 6.
    /// </summary>
    public enum Spell {
      
            None = 0,
            OneBigTap = 1,
            CriticalBoost = 2,
            GoldBoost = 3,
            TapBoost = 4,
            HeroesBoost = 5,
            AutoTapper = 6
          }
    
    /// <summary>
    /// Starts at 1, so a zero value matches no provider.
    /// </summary>
    public enum _AccountLinkProvider {
      
            Facebook = 1,
            Google = 2,
            GooglePlay = 3,
            Phone = 4
          }
    
  }
  
}
