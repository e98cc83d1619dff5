/*
 * Reads a protocol buffer encoded record from a stream and merges it into a GameState object that
 * the caller supplies, then returns that same object. Before any bytes are read, each repeated
 * field gets a list if it has none, and three enum fields are reset to fixed values. Every other
 * scalar keeps what it held unless the stream carries it. A loop then reads keys until the stream
 * ends. One-byte keys for fields 1 to 15 are matched directly, while longer keys are decoded and
 * dispatched by field number after a wire type check. Nested messages go to the
 * DeserializeLengthDelimited methods of their own types, and unrecognised data is skipped rather
 * than rejected.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Zaltarex
{
    public partial class GameState
    {
        /// <summary>
        /// The method merges rather than replaces. instance must be non-null: its fields are
        /// dereferenced at once, so a null instance throws NullReferenceException at the first list
        /// check. Fields absent from the stream keep the values instance already had. Repeated
        /// fields are appended to the lists already present. A scalar field that appears twice ends
        /// with the later value. Reading starts at the stream's current position and runs to the
        /// end of the stream, so the stream must hold exactly one GameState message and nothing
        /// after it.
        /// </summary>
        public static GameState Deserialize(global::System.IO.Stream stream, GameState instance)
        {
            // One BinaryReader wraps the same stream for the whole call and is used only for
            // fixed-width values: ReadDouble for fixed64 fields and ReadSingle for fixed32 fields.
            // BinaryReader always reads little-endian, which matches how the wire format stores
            // these values. All other reads go straight to the stream, so both share one read
            // position. The reader is never disposed, because disposing a BinaryReader by default
            // also closes the stream it wraps, and that stream belongs to the caller.
            var reader = new global::System.IO.BinaryReader(stream);
            // Each repeated field gets a new empty list only when it is null. A list that already
            // holds items is kept, so deserializing into a reused instance adds the stream's items
            // after the old ones. For example, if _ZaltarexGamesOwned already holds two games and
            // the stream carries three field-4 entries, the list ends with five games, the old two
            // first.
            if(instance._ZaltarexGamesOwned == null)
                instance._ZaltarexGamesOwned = new List<GameState.OwnedGame>();
            if(instance._IapIds == null)
                instance._IapIds = new List<string>();
            // Unlike the lists, this enum is overwritten every time, before any field is read. A
            // stream without field 173 therefore leaves ShouldLoginToGoogle at LoginStatus.Unknown
            // instead of the value the instance held. Its sibling ShouldLoginToGooglePlay, field
            // 29, gets no such reset and keeps its old value when the stream lacks it.
            instance.ShouldLoginToGoogle = global::Zaltarex.GameState.LoginStatus.Unknown;
            // NotificationsPermissionRequests holds enum values rather than messages or strings.
            // It still needs a list in place before the loop, because field 157 appends one value
            // per key.
            if(instance.NotificationsPermissionRequests == null)
                instance.NotificationsPermissionRequests = new List<NotificationsRequestPlacement>();
            if(instance._LinkedProviders == null)
                instance._LinkedProviders = new List<GameState._AccountLinkProvider>();
            if(instance.ShownTutorials == null)
                instance.ShownTutorials = new List<string>();
            if(instance.ShownComics == null)
                instance.ShownComics = new List<string>();
            // _Timeouts collects nested Timeout messages from field 64. Each is appended, never
            // matched against an existing entry, so duplicates in the stream give duplicate list
            // items.
            if(instance._Timeouts == null)
                instance._Timeouts = new List<GameState.Timeout>();
            if(instance.BoughtPacks == null)
                instance.BoughtPacks = new List<string>();
            if(instance.ShownPopupsByProgress == null)
                instance.ShownPopupsByProgress = new List<uint>();
            if(instance.PromisedRewards == null)
                instance.PromisedRewards = new List<GameState.PromisedReward>();
            // PromisedSmallChests, PromisedMediumChests and PromisedLargeChests are three
            // independent lists, fed by fields 128, 129 and 130. Nothing here keeps their lengths
            // equal.
            if(instance.PromisedSmallChests == null)
                instance.PromisedSmallChests = new List<uint>();
            if(instance.PromisedMediumChests == null)
                instance.PromisedMediumChests = new List<uint>();
            if(instance.PromisedLargeChests == null)
                instance.PromisedLargeChests = new List<uint>();
            if(instance.ShopOffers == null)
                instance.ShopOffers = new List<GameState.ShopOffer>();
            if(instance.HeroLevels == null)
                instance.HeroLevels = new List<uint>();
            if(instance.NextHeroSkillToBuy == null)
                instance.NextHeroSkillToBuy = new List<uint>();
            if(instance.Spells == null)
                instance.Spells = new List<GameState.SpellLevel>();
            if(instance.UncollectedEquipment == null)
                instance.UncollectedEquipment = new List<uint>();
            if(instance.UncollectedSkillPoints == null)
                instance.UncollectedSkillPoints = new List<uint>();
            // CurrentOrbReward and CurrentOrbRewardSource are reset in the same way, to Coins and
            // Gems, and fields 116 and 177 overwrite them when present. These two and
            // ShouldLoginToGoogle are the only scalars reset before the loop. Every other scalar
            // carries over from the instance when the stream omits it: Coins at 500 with no field
            // 36 in the stream stays 500.
            instance.CurrentOrbReward = global::Zaltarex.GameState.RewardType.Coins;
            instance.CurrentOrbRewardSource = global::Zaltarex.GameState.PowerUpActivationSource.Gems;
            if(instance.MaxHeroLevels == null)
                instance.MaxHeroLevels = new List<uint>();
            if(instance.ArtifactLevels == null)
                instance.ArtifactLevels = new List<uint>();
            if(instance.SoldArtifacts == null)
                instance.SoldArtifacts = new List<uint>();
            if(instance.PetShardLevels == null)
                instance.PetShardLevels = new List<uint>();
            if(instance._AchievementsClaimedTier == null)
                instance._AchievementsClaimedTier = new List<GameState.AchievementClaimedTier>();
            if(instance.OwnedEquipment == null)
                instance.OwnedEquipment = new List<GameState.Equipment>();
            if(instance.HeroWeaponLevels == null)
                instance.HeroWeaponLevels = new List<uint>();
            if(instance.ClaimedDays == null)
                instance.ClaimedDays = new List<uint>();
            if(instance.SkillsUpgradeLevels == null)
                instance.SkillsUpgradeLevels = new List<uint>();
            if(instance.EventEquipmentUnlocked == null)
                instance.EventEquipmentUnlocked = new List<string>();
            if(instance.ClaimedRewardEvents == null)
                instance.ClaimedRewardEvents = new List<string>();
            if(instance.GardenSkills == null)
                instance.GardenSkills = new List<uint>();
            if(instance._GardenFlowers == null)
                instance._GardenFlowers = new List<GameState.GardenFlower>();
            // GardenPatches is the last list prepared. Every repeated field that the loop below
            // appends to has its list set up in this block.
            if(instance.GardenPatches == null)
                instance.GardenPatches = new List<GameState.GardenPatch>();
            // Each pass reads one complete field. The normal exit is the end of the stream at a
            // key boundary. Field number 0 throws. Every case ends in continue, and a break inside
            // the inner switch only falls through to the skip below, so no field stops the loop
            // early.
            while (true)
            {
                // The first key byte is read on its own so that keys for fields 1 to 15, which fit
                // in one byte, can be matched without decoding a varint. A byte with its top bit
                // clear is the whole key, and key = field number × 8 + wire type. For example, 10
                // = 1 × 8 + 2 means field 1, wire type 2, length-delimited.
                int keyByte = stream.ReadByte();
                // ReadByte returns -1 only when no byte is left, which here means the stream ended
                // between fields. No overall length or end marker is read, so any bytes after this
                // message would be parsed as more fields of it.
                if (keyByte == -1)
                    break;
                // Every fast-path case below is a byte under 128. The first byte of any multi-byte
                // key has its top bit set and so is 128 or more. The two groups never collide, and
                // multi-byte keys always reach default. A one-byte key whose wire type does not
                // fit its field, such as 8 for field 1 as a varint, also goes to default, where
                // field 1 has no case and is skipped.
                switch (keyByte)
                {
                    // 10 is field 1 as a length-delimited value, read as a length-prefixed string.
                    // The single byte already fixes the wire type, so the fast cases need no
                    // separate WireType check like the ones in the inner switch.
                    case 10:
                        instance.Version = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    // 16 = 2 × 8 + 0: field 2 as a varint, read as a bool. The same field sent
                    // with wire type 2 would be byte 18, which has no fast case and is skipped.
                    case 16:
                        instance.NewVersion = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    // 26 = 3 × 8 + 2: field 3, a string. Version and OldVersion are separate
                    // fields, and each is simply overwritten by its own key.
                    case 26:
                        instance.OldVersion = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    // 34 = 4 × 8 + 2: field 4, one nested OwnedGame message per key.
                    // OwnedGame.DeserializeLengthDelimited reads the length prefix and then the
                    // nested fields, and the result is appended. Three field-4 entries therefore
                    // add three games in stream order.
                    case 34:
                        instance._ZaltarexGamesOwned.Add(global::Zaltarex.GameState.OwnedGame.DeserializeLengthDelimited(stream));
                        continue;
                    // Bytes 42, 50, 58 and 66 are fields 5, 6, 7 and 8, all length-delimited
                    // strings. Each overwrites its property, so if a field repeats, the last
                    // occurrence wins.
                    case 42:
                        instance.TestId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        instance.UserId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 58:
                        instance.Udid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 66:
                        instance.Adid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    // 72 = 9 × 8 + 0: field 9 as a varint. The value is read as 64 bits and cast
                    // straight to Gender with no range check, so a number that names no member is
                    // stored as is rather than rejected. The same holds for every enum read in
                    // this method.
                    case 72:
                        instance.UserGender = (global::Zaltarex.GameState.Gender) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Bytes 80 and 88 are fields 10 and 11, each read as an unsigned 32-bit varint
                    // and stored separately in MinAge and MaxAge.
                    case 80:
                        instance.MinAge = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        continue;
                    case 88:
                        instance.MaxAge = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        continue;
                    // Bytes 96 and 104 are fields 12 and 13, both varints read as bools. The names
                    // Verified and Ganav are used here only as the targets of those two fields.
                    case 96:
                        instance.Verified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    case 104:
                        instance.Ganav = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    // 114 = 14 × 8 + 2: field 14, one string per key. This method reads repeated
                    // strings as one entry per key, so three IDs arrive as three field-14 entries
                    // and are appended in that order.
                    case 114:
                        instance._IapIds.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                        continue;
                    // 120 = 15 × 8 + 0: field 15, the highest field number that still fits in a
                    // one-byte key. Field 16 needs key 128, which takes two bytes.
                    case 120:
                        instance.Visits = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        continue;
                    // Default is reached when the first byte starts a multi-byte key, or when it
                    // is a one-byte key with no fast case.
                    default:
                        // ReadKey receives the byte already consumed and finishes decoding the
                        // varint key from the stream. For example, field 153 as a varint has key
                        // 153 × 8 + 0 = 1224, stored as bytes 200 and 9. Byte 200 arrives here as
                        // keyByte, ReadKey reads the 9, and the result is field 153 with wire type
                        // Varint.
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        // Cases are grouped by topic, not by number, and their order has no effect
                        // because each field number appears once. Every case checks the wire type
                        // first. A mismatch breaks out of this inner switch only, not out of the
                        // while loop.
                        switch (key.Field)
                        {
                            // Field number 0 is not a valid field. One-byte keys 0 to 7 decode to
                            // it. Reading on would misread every later byte, so the method throws
                            // instead of skipping.
                            case 0:
                                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            case 153:
                                // If field 153 arrives with any other wire type, it is not read as
                                // a varint. The break leads to SkipKey, which consumes the value
                                // by the wire type it actually has, and StateVersion keeps its
                                // earlier value.
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.StateVersion = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 162 with wire type 2 has key 162 × 8 + 2 = 1298, which arrives
                            // as bytes 146 and 10. The string that follows is stored as sent, with
                            // no parsing.
                            case 162:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.CampaignAttribution = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            // Field 142 has key 1138 as a length-delimited value, sent as bytes
                            // 242 and 8. CountryCode is stored exactly as read, with no check on
                            // its length or content.
                            case 142:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.CountryCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            // Field 16 is the lowest number handled in this switch, because fields
                            // 1 to 15 come through the fast path. Its varint key, 128, is the
                            // smallest two-byte key, sent as bytes 128 and 1.
                            case 16:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsSoundEnabled = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 17:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsMusicEnabled = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 18:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.SelectedLanguage = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 19:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.FtueIndex = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 20:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsNotificationsDisabled = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 21:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsVibrationDisabled = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            // Fixed64 fields carry eight raw bytes, with no length prefix and no
                            // varint. Field 22 has key 22 × 8 + 1 = 177, which arrives as bytes
                            // 177 and 1.
                            case 22:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                // reader.ReadDouble consumes the next eight bytes of the shared
                                // stream as a little-endian double. The next ReadByte at the top
                                // of the loop then sees the byte after them. The number is stored
                                // without any unit conversion.
                                instance.InstallTime = reader.ReadDouble();
                                continue;
                            case 23:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.RatedGame = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 24:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SentFeedback = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 25:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenedFacebook = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 26:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LoggedInToFacebook = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 27:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LoggedInToGameCenter = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 28:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LoggedInToGooglePlay = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 172:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LoggedInToGoogle = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            // Field 29 and field 173 both hold a LoginStatus. Only 173's target
                            // was reset before the loop, so when the stream lacks field 29,
                            // ShouldLoginToGooglePlay keeps whatever the instance had.
                            case 29:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ShouldLoginToGooglePlay = (global::Zaltarex.GameState.LoginStatus) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
                            // Field 173 has key 1384, sent as bytes 232 and 10. The first byte,
                            // 232, is also the first byte of field 29's key 232, sent as bytes 232
                            // and 1. ReadKey tells the two apart only by the second byte.
                            case 173:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ShouldLoginToGoogle = (global::Zaltarex.GameState.LoginStatus) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 30:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ShopEngagement = (global::Zaltarex.GameState.ShopEngagementType) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 31:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GiveRewardToFacebookLogin = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 32:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SyncToCloud = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            // Field 157 is a repeated enum. Each key with wire type Varint adds
                            // one NotificationsRequestPlacement. The same field sent
                            // length-delimited, with several values packed together, fails this
                            // check and is skipped whole, so none of its values are added.
                            case 157:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.NotificationsPermissionRequests.Add((NotificationsRequestPlacement)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                                continue;
                            // Fields 33 and 34 are both fixed64 doubles. Each is read by the same
                            // reader, so their byte order follows the reader, not the varint
                            // rules.
                            case 33:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.LastShareGameTime = reader.ReadDouble();
                                continue;
                            case 34:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.LastShareScoreTime = reader.ReadDouble();
                                continue;
                            case 35:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MaxFriendsPlaying = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 154:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LastMaxStageRateUsShown = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Coins (field 36) and CoinsMille (field 37) are read as two separate
                            // varints and stored separately, and nothing here combines them. The
                            // other Mille pairs read the same way are 43/44, 45/46, 103/104,
                            // 79/80, 87/88 and 124/125. Field 36 has key 288, sent as bytes 160
                            // and 2.
                            case 36:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.Coins = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 37:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.CoinsMille = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 38:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.Gems = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 39:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.PrestigePoints = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Fields 144 and 198 are ordinary varints, although their numbers are
                            // far apart. Field 198 has key 1584, sent as bytes 176 and 12. Field
                            // numbers only have to be unique within this switch, not consecutive.
                            case 144:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SkillPoints = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 198:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GoopPoints = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 40:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.Xp = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 41:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.XpLevel = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 42 is fixed32: key 341, sent as bytes 213 and 2, followed by
                            // four bytes. Only Fixed32 passes this check, so a varint or fixed64
                            // value in this field is skipped instead of being read as a float.
                            case 42:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed32)
                                    break;
                                // ReadSingle takes exactly four bytes as a little-endian float.
                                // Fields 140 and 143 are read the same way.
                                instance.XpProgress = reader.ReadSingle();
                                continue;
                            case 43:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalCoinsEarned = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 44:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalCoinsEarnedMille = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 45:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalCoinsSpent = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 46:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalCoinsSpentMille = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 103:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalCoinsLost = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 104:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalCoinsLostMille = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 47:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalGemsEarned = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 48:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalGemsSpent = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 49:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalPrestigePointsEarned = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 50:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalPrestigePointsSpent = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 145:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalSkillPointsEarned = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 146:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalSkillPointsSpent = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 187:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalGoopPointsEarned = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 188:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalGoopPointsSpent = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // IsPirate is read as a Piracy enum, not as a bool. Field 51 has key
                            // 408, sent as bytes 152 and 3, and the varint is cast with no range
                            // check.
                            case 51:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsPirate = (global::Zaltarex.GameState.Piracy) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
                            // Fields 52, 53 and 55 are fixed64 doubles, while field 54 between
                            // them is a string. Each checks its own wire type, so they can arrive
                            // in any order.
                            case 52:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.StarterPackTimeout = reader.ReadDouble();
                                continue;
                            case 53:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.DiscountsStartTime = reader.ReadDouble();
                                continue;
                            case 54:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.CurrentDiscountedPack = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 55:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.CurrentDiscountTimeout = reader.ReadDouble();
                                continue;
                            case 56:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OfferedKillerPack = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            // Field 150 is one of several identity strings. Each is stored as
                            // sent, and none is compared with UserId or the other fields.
                            case 150:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.ServerUserId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            // Field 160 is read as an unsigned 32-bit varint into ZaltarexId.
                            // Field 161, LastModified, uses key 1288, sent as bytes 136 and 10.
                            case 160:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ZaltarexId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 161:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LastModified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 151:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.ClanId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 156:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LastPayedClanChallengeLevel = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 159:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.LastCollectedClanGiftTime = reader.ReadDouble();
                                continue;
                            // Fields 164 to 169 and 193 to 195 each hold a separate LastModified
                            // counter read as a varint. They are stored independently, and none of
                            // them is derived from another here.
                            case 164:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.EquipmentLastModified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 165:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GoopLastModified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 166:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ArtifactsLastModified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 167:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SkillsLastModified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 168:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.AchievementsLastModified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 169:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.CurrencyLastModified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 193:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GardenSkillsLastModified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 194:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GardenFlowersLastModified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 195:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GardenPatchesLastModified = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 174 is a repeated enum: key 1392, sent as bytes 240 and 10.
                            // Each varint is cast to _AccountLinkProvider and appended. The same
                            // provider sent twice appears twice in the list.
                            case 174:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance._LinkedProviders.Add((_AccountLinkProvider)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                                continue;
                            case 175:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.RemoteGiftId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            // Field 57 is a length-delimited string with key 458, sent as bytes
                            // 202 and 3. It is stored as raw text, and nothing here parses its
                            // contents.
                            case 57:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.SavedJsonConfig = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 58:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MessageId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Fields 59 and 60 are repeated strings, one per key. Field 59 has key
                            // 474, sent as bytes 218 and 3. Entries are appended without any
                            // duplicate check, so the same value read twice appears twice.
                            case 59:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.ShownTutorials.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                                continue;
                            case 60:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.ShownComics.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                                continue;
                            case 61:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.LastVisitDate = reader.ReadDouble();
                                continue;
                            case 62:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.FirstVisitToday = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 63:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ConsecutiveDailyVisits = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 64 has key 514, sent as bytes 130 and 4, followed by a
                            // length-prefixed Timeout message. Timeout.DeserializeLengthDelimited
                            // reads only that message's bytes, and the result is appended to
                            // _Timeouts.
                            case 64:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance._Timeouts.Add(global::Zaltarex.GameState.Timeout.DeserializeLengthDelimited(stream));
                                continue;
                            // Field 65 is a single nested message, not a list. Its key is 522,
                            // sent as bytes 138 and 4.
                            case 65:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                // When SpecialOffer already exists, the new bytes are merged into
                                // that object instead of replacing it. This applies to a second
                                // field-65 entry and to an instance reused from earlier, since
                                // SpecialOffer is not reset before the loop. Only when it is null
                                // is a fresh SpecialOfferData created from the stream.
                                if(instance.SpecialOffer == null)
                                    instance.SpecialOffer = global::Zaltarex.GameState.SpecialOfferData.DeserializeLengthDelimited(stream);
                                else
                                    global::Zaltarex.GameState.SpecialOfferData.DeserializeLengthDelimited(stream, instance.SpecialOffer);
                                continue;
                            case 66:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.BoughtPacks.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                                continue;
                            case 67:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.CurrencyPackIndex = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 68:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.DailyVisitsNumber = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 163 is a repeated unsigned varint, one value per key, appended
                            // in stream order.
                            case 163:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ShownPopupsByProgress.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 69:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.InterstitialPopupCounter = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 71:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.PromisedRewards.Add(global::Zaltarex.GameState.PromisedReward.DeserializeLengthDelimited(stream));
                                continue;
                            // Fields 128, 129 and 130 each append one unsigned varint per key to
                            // their own chest list. Their keys are 1024, 1032 and 1040, all sent
                            // as two-byte keys with second byte 8.
                            case 128:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.PromisedSmallChests.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 129:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.PromisedMediumChests.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 130:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.PromisedLargeChests.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 72:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.UseScientificNotation = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 73:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsRoundingEnabled = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            // BulkPurchaseMode is an enum read from field 74. Like the other enum
                            // casts, it accepts any number without a range check.
                            case 74:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BulkPurchaseMode = (global::Zaltarex.GameState.BulkPurchase) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 75:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GotUtcTime = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 76:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.LastUtcTime = reader.ReadDouble();
                                continue;
                            case 77:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.MatchingDeviceTime = reader.ReadDouble();
                                continue;
                            case 78:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.StateSaveTime = reader.ReadDouble();
                                continue;
                            case 152:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.GamePauseTime = reader.ReadDouble();
                                continue;
                            // _OfflineReward and _OfflineRewardMille come from fields 79 and 80.
                            // Field 79 has key 632, sent as bytes 248 and 4.
                            case 79:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance._OfflineReward = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 80:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance._OfflineRewardMille = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 107 holds nested ShopOffer messages with key 858, sent as
                            // bytes 218 and 6. Each is read through its length prefix and
                            // appended.
                            case 107:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.ShopOffers.Add(global::Zaltarex.GameState.ShopOffer.DeserializeLengthDelimited(stream));
                                continue;
                            case 108:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.ShopOffersTimeout = reader.ReadDouble();
                                continue;
                            case 158:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.SpecificShopOffersTimeout = reader.ReadDouble();
                                continue;
                            case 149:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LastBossOfferStage = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 81 adds one hero level per key, so the list index of each
                            // value is its order in the stream. The varint key is 648, sent as
                            // bytes 136 and 5. A length-delimited key 650, sent as bytes 138 and
                            // 5, fails this check and its whole payload is skipped.
                            case 81:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.HeroLevels.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 82:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.NextHeroSkillToBuy.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            // Field 83 holds nested SpellLevel messages, with key 666 sent as
                            // bytes 154 and 5. Each message is appended as a new list item.
                            case 83:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.Spells.Add(global::Zaltarex.GameState.SpellLevel.DeserializeLengthDelimited(stream));
                                continue;
                            // Field 84 is a fixed64 double with key 673, sent as bytes 161 and 5,
                            // followed by eight bytes read by the shared reader.
                            case 84:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.Mana = reader.ReadDouble();
                                continue;
                            case 85:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.Stage = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 86:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MonstersKilledInStage = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // _UncollectedCoins (field 87) and _UncollectedCoinsMille (field 88)
                            // are stored as two separate varints.
                            case 87:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance._UncollectedCoins = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 88:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance._UncollectedCoinsMille = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 109:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.UncollectedEquipment.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 148:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.UncollectedSkillPoints.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            // Field 116 has key 928, sent as bytes 160 and 7. It overwrites the
                            // Coins value set before the loop, and field 177 does the same for the
                            // Gems value. If the stream lacks either field, the value set before
                            // the loop stays.
                            case 116:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.CurrentOrbReward = (global::Zaltarex.GameState.RewardType) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 177:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.CurrentOrbRewardSource = (global::Zaltarex.GameState.PowerUpActivationSource) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 89:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.LastPrestigeTime = reader.ReadDouble();
                                continue;
                            case 176:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LastPrestigeStage = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 112:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.EquipmentFarmingDrops = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 197:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GemsPaidToServer = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 90:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalTaps = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 91:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.CriticalHits = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 92:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalBossesKilled = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 93:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalMonstersKilled = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 94:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalGiftMonstersKilled = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 110:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalGiftsCollected = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 111:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalGiftsSpawned = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 119:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalPowerupsUsed = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 120:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalSpellsUsed = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 121:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalEquipmentEarned = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 122:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MaxOwnedArtifacts = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 123:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MaxTotalHeroLevels = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // _MaxHeroDps and _MaxHeroDpsMille come from fields 124 and 125, read
                            // as two independent unsigned varints.
                            case 124:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance._MaxHeroDps = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 125:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance._MaxHeroDpsMille = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 126:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MaxUnlockedHeroes = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 127 appends to MaxHeroLevels in the same way as HeroLevels
                            // does at field 81. Nothing here ties the two lists together or checks
                            // their lengths against each other.
                            case 127:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MaxHeroLevels.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 105:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ArtifactLevels.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 106:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SoldArtifacts.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 96:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.PetShardLevels.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 97:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ActivePetShard = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 98:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.NewPetShardTime = reader.ReadDouble();
                                continue;
                            case 99:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.PetShardsToCollect = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 117 holds nested AchievementClaimedTier messages, with key 938
                            // sent as bytes 170 and 7. Each is appended, so duplicates are kept.
                            case 117:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance._AchievementsClaimedTier.Add(global::Zaltarex.GameState.AchievementClaimedTier.DeserializeLengthDelimited(stream));
                                continue;
                            case 118:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalAchievementsClaimed = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 113:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.CoinsMultiplierTimerEndTime = reader.ReadDouble();
                                continue;
                            case 114:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.CoinsMultiplierTimerMaxEndTime = reader.ReadDouble();
                                continue;
                            case 100:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MaxStage = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 101:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TimesPrestiged = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 102 holds nested Equipment messages, with key 818 sent as
                            // bytes 178 and 6. EquipmentCapacity (field 178) is read separately,
                            // and nothing here compares it with the number of items added.
                            case 102:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.OwnedEquipment.Add(global::Zaltarex.GameState.Equipment.DeserializeLengthDelimited(stream));
                                continue;
                            case 178:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.EquipmentCapacity = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 95:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.HeroWeaponLevels.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 115:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OwnedManaRefills = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 131:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.FirstGiftTime = reader.ReadDouble();
                                continue;
                            // Field 132 has key 1056, sent as bytes 160 and 8. It appends one
                            // claimed day per key, in stream order and without sorting.
                            case 132:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ClaimedDays.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 133:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LastCheckedInDay = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 134:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.TournamentId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 135:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.TournamentStartTime = reader.ReadDouble();
                                continue;
                            case 136:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.Username = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 137:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TournamentMaxStage = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 138:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TournamentBracket = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 139:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.TournamentBonusType = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            // Field 140 is fixed32, with key 1125 sent as bytes 229 and 8. Its
                            // four bytes are read as a float.
                            case 140:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed32)
                                    break;
                                instance.TournamentBonusValue = reader.ReadSingle();
                                continue;
                            case 141:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.NeedToClaimTournamentReward = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            // Field 143 is fixed32, with key 1149 sent as bytes 253 and 8. The
                            // float is stored directly into CoinsFactor.
                            case 143:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed32)
                                    break;
                                instance.CoinsFactor = reader.ReadSingle();
                                continue;
                            case 147:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SkillsUpgradeLevels.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            case 155:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SkillsResetCount = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 179:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.CurrentOfferTier = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 180:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OffersOfferedInTier = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 181:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.CurrentOffer = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 182:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.DidBuyCurrentOffer = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            case 185:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed64)
                                    break;
                                instance.LastSeenOfferTimeout = reader.ReadDouble();
                                continue;
                            case 186:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TotalOffersOffered = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // Field 200 is the highest field number handled here. Its varint key
                            // 1600 is sent as bytes 192 and 12.
                            case 200:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.RewardedVideosSeenCount = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            case 183:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.MediaSource = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 184:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.Campaign = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 170:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.EventEquipmentUnlocked.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                                continue;
                            // Field 171 appends strings, one per key, with key 1370 sent as bytes
                            // 218 and 10.
                            case 171:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.ClaimedRewardEvents.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                                continue;
                            case 189:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GardenSkills.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
                                continue;
                            // Field 192 holds nested GardenFlower messages, with key 1538 sent as
                            // bytes 130 and 12. Field 196, just after, holds GardenPatch messages
                            // with key 1570, sent as bytes 162 and 12.
                            case 192:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance._GardenFlowers.Add(global::Zaltarex.GameState.GardenFlower.DeserializeLengthDelimited(stream));
                                continue;
                            case 196:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.GardenPatches.Add(global::Zaltarex.GameState.GardenPatch.DeserializeLengthDelimited(stream));
                                continue;
                            // Fields 190 and 191 are stored as raw strings, and nothing here
                            // parses or checks them. Field 190 has key 1522, sent as bytes 242 and
                            // 11.
                            case 190:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.GardenConfigData = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 191:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.GardenConfigETag = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            case 199:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.DidDefeatGardenBoss = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            // _Placeholder is read from field 70, with key 560 sent as bytes 176
                            // and 4, and stored like any other unsigned varint.
                            case 70:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance._Placeholder = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                                continue;
                            // This case catches any field number with no case above. That includes
                            // fields 1 to 15 whose one-byte key carried a wire type other than the
                            // one the fast path expects.
                            default:
                                break;
                        }
                        // Unknown field numbers, such as fields from a newer save format, and
                        // known fields sent with another wire type land here and are skipped.
                        // SkipKey consumes the value according to its wire type so that the next
                        // read starts at a key.
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        // The skipped value is consumed but not stored anywhere on the instance.
                        continue;
                }
            }
            // The method returns the same object that was passed in, now updated. Callers can use
            // either reference.
            return instance;
        }
    }
}
