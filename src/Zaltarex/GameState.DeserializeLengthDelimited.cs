/*
 * Reads one length-prefixed protocol-buffer message from a stream into an existing GameState,
 * filling its scalar properties, its lists and one nested SpecialOffer message. The method first
 * makes sure every list on the instance exists and resets three enum properties to fixed defaults.
 * It then reads a varint length and loops over key/value pairs until the stream reaches the end of
 * that length. Keys whose whole encoding fits in one byte are matched directly on that byte; all
 * others are decoded into a field number and wire type, matched on the number, and checked for
 * wire type before reading. Nested messages go to their own types' DeserializeLengthDelimited on
 * the same stream, and anything unmatched is passed to SkipKey.
 */
#pragma warning disable 1591, 0612, 0618, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;
namespace Zaltarex {
  public partial class GameState
  {
    /// <summary>
    /// Merges into instance rather than building a new object. Scalars read from the stream
    /// overwrite existing values, and scalars that are absent keep what the instance already held,
    /// apart from the three enums reset below. Repeated fields are appended to existing lists,
    /// which are never cleared. instance must not be null, and stream must support reading
    /// Position, since the end-of-message test reads it before every field. If an exception escapes
    /// partway, the instance keeps whatever was read up to that point.
    /// </summary>
    public static GameState DeserializeLengthDelimited(Stream stream, GameState instance)
    {
      // The reader wraps the same stream, so its 8-byte ReadDouble and 4-byte ReadSingle calls
      // advance stream.Position just as the ProtocolParser calls do, which keeps the limit check
      // accurate. BinaryReader reads these values little-endian, the byte order protobuf uses for
      // fixed64 and fixed32 fields.
      BinaryReader br = new BinaryReader(stream);
      // Each list is created only when it is null. An existing list is kept with its contents, so
      // reading a stream with 2 entries into a list that already holds 3 leaves 5 entries.
      if(instance._ZaltarexGamesOwned == null)
        instance._ZaltarexGamesOwned = new List<OwnedGame>();
      if(instance._IapIds == null)
        instance._IapIds = new List<string>();
      // Unlike the other scalars, this enum is reset before reading. If field 173 is absent, the
      // result is Unknown rather than the value the instance held before. ShouldLoginToGooglePlay
      // (field 29) gets no such reset.
      instance.ShouldLoginToGoogle = GameState.LoginStatus.Unknown;
      if(instance.NotificationsPermissionRequests == null)
        instance.NotificationsPermissionRequests = new List<NotificationsRequestPlacement>();
      if(instance._LinkedProviders == null)
        instance._LinkedProviders = new List<_AccountLinkProvider>();
      if(instance.ShownTutorials == null)
        instance.ShownTutorials = new List<string>();
      if(instance.ShownComics == null)
        instance.ShownComics = new List<string>();
      if(instance._Timeouts == null)
        instance._Timeouts = new List<Timeout>();
      if(instance.BoughtPacks == null)
        instance.BoughtPacks = new List<string>();
      if(instance.ShownPopupsByProgress == null)
        instance.ShownPopupsByProgress = new List<uint>();
      if(instance.PromisedRewards == null)
        instance.PromisedRewards = new List<PromisedReward>();
      if(instance.PromisedSmallChests == null)
        instance.PromisedSmallChests = new List<uint>();
      if(instance.PromisedMediumChests == null)
        instance.PromisedMediumChests = new List<uint>();
      if(instance.PromisedLargeChests == null)
        instance.PromisedLargeChests = new List<uint>();
      if(instance.ShopOffers == null)
        instance.ShopOffers = new List<ShopOffer>();
      if(instance.HeroLevels == null)
        instance.HeroLevels = new List<uint>();
      if(instance.NextHeroSkillToBuy == null)
        instance.NextHeroSkillToBuy = new List<uint>();
      if(instance.Spells == null)
        instance.Spells = new List<SpellLevel>();
      if(instance.UncollectedEquipment == null)
        instance.UncollectedEquipment = new List<uint>();
      if(instance.UncollectedSkillPoints == null)
        instance.UncollectedSkillPoints = new List<uint>();
      // These two are also reset on every call, and fields 116 and 177 overwrite them only when
      // present. All three resets come before the read loop, so a value read from the stream
      // always wins over the default.
      instance.CurrentOrbReward = GameState.RewardType.Coins;
      instance.CurrentOrbRewardSource = GameState.PowerUpActivationSource.Gems;
      if(instance.MaxHeroLevels == null)
        instance.MaxHeroLevels = new List<uint>();
      if(instance.ArtifactLevels == null)
        instance.ArtifactLevels = new List<uint>();
      if(instance.SoldArtifacts == null)
        instance.SoldArtifacts = new List<uint>();
      if(instance.PetShardLevels == null)
        instance.PetShardLevels = new List<uint>();
      if(instance._AchievementsClaimedTier == null)
        instance._AchievementsClaimedTier = new List<AchievementClaimedTier>();
      if(instance.OwnedEquipment == null)
        instance.OwnedEquipment = new List<Equipment>();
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
        instance._GardenFlowers = new List<GardenFlower>();
      if(instance.GardenPatches == null)
        instance.GardenPatches = new List<GardenPatch>();
      // The message length comes first as a varint, read as a 32-bit unsigned value and widened to
      // long. It counts only the bytes after the prefix itself.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      // Turning the relative length into an absolute end position lets the loop compare directly
      // against stream.Position. Example: a prefix byte 0x05 read at offset 0 leaves Position at
      // 1, so limit becomes 6. A length of 0 makes limit equal Position, so the loop exits at once
      // with only the lists created and the three defaults set.
      limit += stream.Position;
      while (true)
      {
        // The check runs before every key, including the first. Landing exactly on the limit ends
        // the message normally. Landing past it means the last value read ran beyond the declared
        // length, and that raises a ProtocolBufferException.
        if (stream.Position >= limit)
        {
          // After a normal exit, the stream is left exactly at the limit, so whatever follows this
          // message can be read next.
          if (stream.Position == limit)
            break;
          else
            throw new pb::ProtocolBufferException("Read past max limit");
        }
        // The first key byte is read raw so the common one-byte keys can be matched without
        // decoding. A protobuf key is the varint of (field number << 3) | wire type, so for field
        // numbers 1 to 15 the whole key fits in one byte below 128.
        int keyByte = stream.ReadByte();
        // ReadByte returns -1 at end of stream. Hitting that while still short of the limit means
        // the data is cut off, and it is reported as EndOfStreamException rather than
        // ProtocolBufferException.
        if (keyByte == -1)
          throw new EndOfStreamException();
        // Every case here is a single-byte key whose value fixes both the field number and the
        // wire type, so no separate wire-type check is needed. A key whose varint needs more than
        // one byte starts with a byte of 128 or more (continuation bit set), so it can never land
        // on one of these cases and always goes to default.
        switch (keyByte)
        {
          // 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited string. The same field
          // with another wire type gives a different byte, goes to default, and is skipped there
          // because field 1 has no inner case.
          case 10:
            // Each scalar keeps the last occurrence: if field 1 appears twice, the second string
            // replaces the first.
            instance.Version = pb::ProtocolParser.ReadString(stream);
            continue;
          // 16 is field 2 with wire type 0 (2 << 3 | 0), a varint bool. It is not the inner case
          // 16 below, which matches field number 16 after full key decoding.
          case 16:
            instance.NewVersion = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 26:
            instance.OldVersion = pb::ProtocolParser.ReadString(stream);
            continue;
          // 34 is field 4, length-delimited. Each occurrence is one OwnedGame message that reads
          // its own length prefix from the stream, and it is appended to the list in stream order.
          case 34:
            instance._ZaltarexGamesOwned.Add(OwnedGame.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            instance.TestId = pb::ProtocolParser.ReadString(stream);
            continue;
          case 50:
            instance.UserId = pb::ProtocolParser.ReadString(stream);
            continue;
          case 58:
            instance.Udid = pb::ProtocolParser.ReadString(stream);
            continue;
          case 66:
            instance.Adid = pb::ProtocolParser.ReadString(stream);
            continue;
          // 72 is field 9, varint. The enum is cast straight from the 64-bit value with no range
          // test, so a number that names no Gender member is still stored as that number.
          case 72:
            instance.UserGender = (GameState.Gender)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            // 80 is field 10, varint; MinAge and MaxAge (field 11, byte 88) are independent
            // values, and nothing here compares them.
            instance.MinAge = pb::ProtocolParser.ReadUInt32(stream);
            continue;
          case 88:
            instance.MaxAge = pb::ProtocolParser.ReadUInt32(stream);
            continue;
          case 96:
            instance.Verified = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 104:
            instance.Ganav = pb::ProtocolParser.ReadBool(stream);
            continue;
          // 114 is field 14, length-delimited. Each occurrence adds one string to _IapIds, and
          // duplicates are kept.
          case 114:
            instance._IapIds.Add(pb::ProtocolParser.ReadString(stream));
            continue;
          // 120 is field 15 with varint wire type, the largest field number whose key still fits
          // in one byte: 15 << 3 = 120.
          case 120:
            instance.Visits = pb::ProtocolParser.ReadUInt32(stream);
            continue;
          // Fields 16 and above arrive here, as do fields 1 to 15 sent with a wire type other than
          // the one cased above.
          default:
            // ReadKey takes the byte already consumed and reads any continuation bytes. Example:
            // field 153 as varint has key 153 << 3 = 1224, encoded as 0xC8 0x09. The first byte,
            // 200, reaches default, and ReadKey yields Field 153, WireType Varint.
            pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Cases match on field number only. Each one checks the wire type first and breaks on
            // a mismatch, which falls through to SkipKey after the switch instead of reading the
            // value in the wrong format. Cases are not in numeric order, so search by number
            // before adding one.
            switch (key.Field)
            {
              // Field number 0 is not valid in protobuf and usually means the stream is
              // misaligned, so reading stops with an exception instead of skipping.
              case 0:
                throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              case 153:
                // This break leaves only the inner switch. Control then reaches SkipKey, which
                // consumes the value according to the wire type actually found.
                if(key.WireType != pb::Wire.Varint)
                  break;
                // StateVersion is read like any other scalar; nothing in this method changes how
                // later fields are read based on its value.
                instance.StateVersion = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 162:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.CampaignAttribution = pb::ProtocolParser.ReadString(stream);
                continue;
              case 142:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.CountryCode = pb::ProtocolParser.ReadString(stream);
                continue;
              // Field 16 has key 128, written as the two bytes 0x80 0x01, so it is always handled
              // here and never by key byte 16 above.
              case 16:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.IsSoundEnabled = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 17:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.IsMusicEnabled = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 18:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.SelectedLanguage = pb::ProtocolParser.ReadString(stream);
                continue;
              case 19:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.FtueIndex = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 20:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.IsNotificationsDisabled = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 21:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.IsVibrationDisabled = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 22:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                // Fixed64 wire type means exactly 8 bytes follow, read as a double by the
                // BinaryReader. Every double field in this method is read this way rather than
                // through ProtocolParser.
                instance.InstallTime = br.ReadDouble();
                continue;
              case 23:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.RatedGame = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 24:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.SentFeedback = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 25:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.OpenedFacebook = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 26:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.LoggedInToFacebook = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 27:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.LoggedInToGameCenter = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 28:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.LoggedInToGooglePlay = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 172:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.LoggedInToGoogle = pb::ProtocolParser.ReadBool(stream);
                continue;
              // Field 29 gets no default before the loop, so when it is absent
              // ShouldLoginToGooglePlay keeps the value the instance already had.
              case 29:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.ShouldLoginToGooglePlay = (GameState.LoginStatus)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 173:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.ShouldLoginToGoogle = (GameState.LoginStatus)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 30:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.ShopEngagement = (GameState.ShopEngagementType)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 31:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.GiveRewardToFacebookLogin = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 32:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.SyncToCloud = pb::ProtocolParser.ReadBool(stream);
                continue;
              // Repeated enum: each varint under field 157 appends one entry. A packed block of
              // several values under a length-delimited key fails the wire-type check and is
              // skipped whole.
              case 157:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.NotificationsPermissionRequests.Add((GameState.NotificationsRequestPlacement)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 33:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.LastShareGameTime = br.ReadDouble();
                continue;
              case 34:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.LastShareScoreTime = br.ReadDouble();
                continue;
              case 35:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.MaxFriendsPlaying = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 154:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.LastMaxStageRateUsShown = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 36:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.Coins = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 37:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.CoinsMille = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 38:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.Gems = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 39:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.PrestigePoints = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 144:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.SkillPoints = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              // Field 198 as varint has key 1584, which needs two bytes, like every field number
              // from 16 up.
              case 198:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.GoopPoints = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 40:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.Xp = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 41:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.XpLevel = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 42:
                if(key.WireType != pb::Wire.Fixed32)
                  break;
                // Fixed32 wire type means 4 bytes follow, read as a single-precision float.
                instance.XpProgress = br.ReadSingle();
                continue;
              case 43:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalCoinsEarned = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 44:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalCoinsEarnedMille = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 45:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalCoinsSpent = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 46:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalCoinsSpentMille = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 103:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalCoinsLost = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 104:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalCoinsLostMille = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 47:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalGemsEarned = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 48:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalGemsSpent = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 49:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalPrestigePointsEarned = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 50:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalPrestigePointsSpent = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 145:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalSkillPointsEarned = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 146:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalSkillPointsSpent = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 187:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalGoopPointsEarned = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 188:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalGoopPointsSpent = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              // As with the other enum fields, the varint is read as 64 bits and cast without
              // checking it against the enum's members.
              case 51:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.IsPirate = (GameState.Piracy)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 52:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.StarterPackTimeout = br.ReadDouble();
                continue;
              case 53:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.DiscountsStartTime = br.ReadDouble();
                continue;
              case 54:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.CurrentDiscountedPack = pb::ProtocolParser.ReadString(stream);
                continue;
              case 55:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.CurrentDiscountTimeout = br.ReadDouble();
                continue;
              case 56:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.OfferedKillerPack = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 150:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.ServerUserId = pb::ProtocolParser.ReadString(stream);
                continue;
              case 160:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.ZaltarexId = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 161:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.LastModified = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 151:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.ClanId = pb::ProtocolParser.ReadString(stream);
                continue;
              case 156:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.LastPayedClanChallengeLevel = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 159:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.LastCollectedClanGiftTime = br.ReadDouble();
                continue;
              case 164:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.EquipmentLastModified = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 165:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.GoopLastModified = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 166:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.ArtifactsLastModified = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 167:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.SkillsLastModified = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 168:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.AchievementsLastModified = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 169:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.CurrencyLastModified = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 193:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.GardenSkillsLastModified = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 194:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.GardenFlowersLastModified = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 195:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.GardenPatchesLastModified = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 174:
                if(key.WireType != pb::Wire.Varint)
                  break;
                // Each varint adds one provider value to _LinkedProviders; the same value may
                // appear more than once.
                instance._LinkedProviders.Add((GameState._AccountLinkProvider)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 175:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.RemoteGiftId = pb::ProtocolParser.ReadString(stream);
                continue;
              case 57:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.SavedJsonConfig = pb::ProtocolParser.ReadString(stream);
                continue;
              case 58:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.MessageId = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 59:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.ShownTutorials.Add(pb::ProtocolParser.ReadString(stream));
                continue;
              case 60:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.ShownComics.Add(pb::ProtocolParser.ReadString(stream));
                continue;
              case 61:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.LastVisitDate = br.ReadDouble();
                continue;
              case 62:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.FirstVisitToday = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 63:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.ConsecutiveDailyVisits = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 64:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                // Each Timeout occurrence is a complete nested message with its own length prefix,
                // appended in the order it appears.
                instance._Timeouts.Add(Timeout.DeserializeLengthDelimited(stream));
                continue;
              case 65:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                // The nested message is merged rather than replaced. If no SpecialOffer exists
                // yet, the first occurrence creates one. Later occurrences, or a SpecialOffer
                // already on the instance, are read into that object through the two-argument
                // overload.
                if (instance.SpecialOffer == null)
                  instance.SpecialOffer = SpecialOfferData.DeserializeLengthDelimited(stream);
                else
                  SpecialOfferData.DeserializeLengthDelimited(stream, instance.SpecialOffer);
                continue;
              case 66:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.BoughtPacks.Add(pb::ProtocolParser.ReadString(stream));
                continue;
              case 67:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.CurrencyPackIndex = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 68:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.DailyVisitsNumber = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              // Field 163 repeats one uint32 per key and appends it; values keep stream order, and
              // duplicates are not checked.
              case 163:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.ShownPopupsByProgress.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 69:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.InterstitialPopupCounter = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 71:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.PromisedRewards.Add(PromisedReward.DeserializeLengthDelimited(stream));
                continue;
              // The three chest lists use fields 128 to 130, whose keys take two bytes; each entry
              // arrives under its own varint key.
              case 128:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.PromisedSmallChests.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 129:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.PromisedMediumChests.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 130:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.PromisedLargeChests.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 72:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.UseScientificNotation = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 73:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.IsRoundingEnabled = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 74:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.BulkPurchaseMode = (GameState.BulkPurchase)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 75:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.GotUtcTime = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 76:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.LastUtcTime = br.ReadDouble();
                continue;
              case 77:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.MatchingDeviceTime = br.ReadDouble();
                continue;
              case 78:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.StateSaveTime = br.ReadDouble();
                continue;
              case 152:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.GamePauseTime = br.ReadDouble();
                continue;
              case 79:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance._OfflineReward = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 80:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance._OfflineRewardMille = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 107:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.ShopOffers.Add(ShopOffer.DeserializeLengthDelimited(stream));
                continue;
              case 108:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.ShopOffersTimeout = br.ReadDouble();
                continue;
              case 158:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.SpecificShopOffersTimeout = br.ReadDouble();
                continue;
              case 149:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.LastBossOfferStage = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 81:
                if(key.WireType != pb::Wire.Varint)
                  break;
                // An entry's index in HeroLevels is its place among field-81 entries in the
                // stream, offset by whatever the list held before the call. The other uint lists
                // below follow the same rule.
                instance.HeroLevels.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 82:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.NextHeroSkillToBuy.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 83:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.Spells.Add(SpellLevel.DeserializeLengthDelimited(stream));
                continue;
              case 84:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.Mana = br.ReadDouble();
                continue;
              case 85:
                if(key.WireType != pb::Wire.Varint)
                  break;
                // Scalars such as Stage are overwritten only when present. A stream without field
                // 85 leaves Stage at its earlier value.
                instance.Stage = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 86:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.MonstersKilledInStage = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 87:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance._UncollectedCoins = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 88:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance._UncollectedCoinsMille = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 109:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.UncollectedEquipment.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 148:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.UncollectedSkillPoints.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 116:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.CurrentOrbReward = (GameState.RewardType)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 177:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.CurrentOrbRewardSource = (GameState.PowerUpActivationSource)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 89:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.LastPrestigeTime = br.ReadDouble();
                continue;
              case 176:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.LastPrestigeStage = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 112:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.EquipmentFarmingDrops = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 197:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.GemsPaidToServer = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 90:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalTaps = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 91:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.CriticalHits = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 92:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalBossesKilled = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 93:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalMonstersKilled = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 94:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalGiftMonstersKilled = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 110:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalGiftsCollected = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 111:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalGiftsSpawned = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 119:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalPowerupsUsed = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 120:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalSpellsUsed = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 121:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalEquipmentEarned = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 122:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.MaxOwnedArtifacts = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 123:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.MaxTotalHeroLevels = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 124:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance._MaxHeroDps = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 125:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance._MaxHeroDpsMille = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 126:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.MaxUnlockedHeroes = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 127:
                if(key.WireType != pb::Wire.Varint)
                  break;
                // Field 127 has the same per-key append rule, so the list length equals the number
                // of field-127 keys read plus any earlier entries.
                instance.MaxHeroLevels.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 105:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.ArtifactLevels.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 106:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.SoldArtifacts.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 96:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.PetShardLevels.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 97:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.ActivePetShard = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 98:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.NewPetShardTime = br.ReadDouble();
                continue;
              case 99:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.PetShardsToCollect = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 117:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                // AchievementClaimedTier entries are nested messages, each read through its own
                // DeserializeLengthDelimited and appended.
                instance._AchievementsClaimedTier.Add(AchievementClaimedTier.DeserializeLengthDelimited(stream));
                continue;
              case 118:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalAchievementsClaimed = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 113:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.CoinsMultiplierTimerEndTime = br.ReadDouble();
                continue;
              case 114:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.CoinsMultiplierTimerMaxEndTime = br.ReadDouble();
                continue;
              case 100:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.MaxStage = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 101:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TimesPrestiged = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 102:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                // Each Equipment occurrence becomes a new list entry; nothing here merges entries
                // with matching content.
                instance.OwnedEquipment.Add(Equipment.DeserializeLengthDelimited(stream));
                continue;
              case 178:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.EquipmentCapacity = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 95:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.HeroWeaponLevels.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 115:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.OwnedManaRefills = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 131:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.FirstGiftTime = br.ReadDouble();
                continue;
              case 132:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.ClaimedDays.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 133:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.LastCheckedInDay = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 134:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.TournamentId = pb::ProtocolParser.ReadString(stream);
                continue;
              case 135:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.TournamentStartTime = br.ReadDouble();
                continue;
              case 136:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.Username = pb::ProtocolParser.ReadString(stream);
                continue;
              case 137:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TournamentMaxStage = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 138:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TournamentBracket = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 139:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.TournamentBonusType = pb::ProtocolParser.ReadString(stream);
                continue;
              case 140:
                if(key.WireType != pb::Wire.Fixed32)
                  break;
                // Another Fixed32 value: 4 bytes read by the BinaryReader as a float.
                instance.TournamentBonusValue = br.ReadSingle();
                continue;
              case 141:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.NeedToClaimTournamentReward = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 143:
                if(key.WireType != pb::Wire.Fixed32)
                  break;
                instance.CoinsFactor = br.ReadSingle();
                continue;
              case 147:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.SkillsUpgradeLevels.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 155:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.SkillsResetCount = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 179:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.CurrentOfferTier = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 180:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.OffersOfferedInTier = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 181:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.CurrentOffer = pb::ProtocolParser.ReadString(stream);
                continue;
              case 182:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.DidBuyCurrentOffer = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 185:
                if(key.WireType != pb::Wire.Fixed64)
                  break;
                instance.LastSeenOfferTimeout = br.ReadDouble();
                continue;
              case 186:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.TotalOffersOffered = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 200:
                if(key.WireType != pb::Wire.Varint)
                  break;
                // Field 200 as varint has key 1600, encoded as 0xC0 0x0C: 1600 = 12 * 128 + 64, so
                // the first byte is 64 | 128 = 192 and the second is 12.
                instance.RewardedVideosSeenCount = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              case 183:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.MediaSource = pb::ProtocolParser.ReadString(stream);
                continue;
              case 184:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.Campaign = pb::ProtocolParser.ReadString(stream);
                continue;
              case 170:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.EventEquipmentUnlocked.Add(pb::ProtocolParser.ReadString(stream));
                continue;
              case 171:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.ClaimedRewardEvents.Add(pb::ProtocolParser.ReadString(stream));
                continue;
              case 189:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.GardenSkills.Add(pb::ProtocolParser.ReadUInt32(stream));
                continue;
              case 192:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                // Garden flowers and patches are nested messages appended in stream order.
                instance._GardenFlowers.Add(GardenFlower.DeserializeLengthDelimited(stream));
                continue;
              case 196:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.GardenPatches.Add(GardenPatch.DeserializeLengthDelimited(stream));
                continue;
              case 190:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                // A later occurrence of a string field replaces the earlier one, while the list
                // fields nearby keep every occurrence.
                instance.GardenConfigData = pb::ProtocolParser.ReadString(stream);
                continue;
              case 191:
                if(key.WireType != pb::Wire.LengthDelimited)
                  break;
                instance.GardenConfigETag = pb::ProtocolParser.ReadString(stream);
                continue;
              case 199:
                if(key.WireType != pb::Wire.Varint)
                  break;
                instance.DidDefeatGardenBoss = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 70:
                if(key.WireType != pb::Wire.Varint)
                  break;
                // Field 70 is read as a plain uint32 and stored like any other scalar.
                instance._Placeholder = pb::ProtocolParser.ReadUInt32(stream);
                continue;
              // Numbers with no case are skipped after the switch. This includes fields 1 to 15,
              // whose expected encodings were matched by key byte above.
              default:
                break;
            }
            // Unknown field numbers, and known ones sent with another wire type, are skipped
            // according to their wire type. Data with fields this code does not know still loads,
            // but those values are dropped and not kept on the instance.
            pb::ProtocolParser.SkipKey(stream, key);
            // The key bytes have already been consumed and SkipKey moves past the value, so each
            // pass advances Position and the loop reaches the limit check again.
            continue;
        }
      }
      // The object passed in is returned, with the stream positioned exactly at the end of this
      // message.
      return instance;
    }
  }
}

#endregion
#pragma warning restore 1591, 0612, 0618, 3021
