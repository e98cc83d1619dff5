/*
 * Reads one length-bounded protocol-buffers record from a stream into an existing GameState,
 * overwriting scalar properties and appending to list properties. It first makes its list
 * properties non-null and gives three enum properties starting values, then reads key after key
 * until the stream reaches a limit derived from the length. Certain single-byte keys, all for
 * fields 1 to 15, are matched directly; other keys go through ProtocolParser.ReadKey and a switch
 * on field number that stores a value only when its wire type matches. Fixed-width numbers come
 * through a BinaryReader on the same stream, and anything not stored goes to
 * ProtocolParser.SkipKey.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Zaltarex
{
	public partial class GameState
	{
		/// <summary>
		/// Fills the caller's instance from the next length bytes of the stream and returns that
		/// same object. instance must be non-null, because its list fields are read before anything
		/// else. stream must report Position, since both the limit and the end check use it. Values
		/// already on the instance survive unless a field in the record overwrites them, so calling
		/// this on a used object merges the record into it rather than replacing it.
		/// </summary>
		public static GameState DeserializeLength(global::System.IO.Stream stream, int length, GameState instance)
		{
			// The reader is used only for Fixed64 and Fixed32 values. ReadDouble and ReadSingle
			// take 8 and 4 bytes in little-endian order, which is how protocol buffers lay out
			// those wire types, and they read from this same stream, so Position advances with
			// them. The reader is never disposed; disposing a BinaryReader built with this
			// constructor would also close the stream the caller still holds.
			var reader = new global::System.IO.BinaryReader(stream);
			// Each list is created only when null, so a list that already holds items keeps them
			// and the repeated fields below append after them. Leaving any of these lists null
			// would make its first Add throw NullReferenceException.
			if(instance._ZaltarexGamesOwned == null)
				instance._ZaltarexGamesOwned = new List<OwnedGame>();
			if(instance._IapIds == null)
				instance._IapIds = new List<string>();
			// Unlike the lists, this enum is set on every call, so any prior value is dropped; it
			// stays Unknown unless field 173 appears in the record.
			instance.ShouldLoginToGoogle = LoginStatus.Unknown;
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
			// The orb reward pair is reset the same way: without field 116 the reward reads as
			// Coins, and without field 177 the source reads as Gems, whatever the instance held
			// before.
			instance.CurrentOrbReward = RewardType.Coins;
			instance.CurrentOrbRewardSource = PowerUpActivationSource.Gems;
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

			// limit is an absolute stream position, not a count: with the stream at 40 and length
			// 25, the loop reads until position 65. A length of 0 skips the loop entirely and
			// returns the instance with only the starting values set above.
			var limit = stream.Position + length;
			// The condition is checked only between fields, so a value that runs over the limit is
			// still read in full and is caught by the check after the loop.
			while (stream.Position < limit)
			{
				// Only the first byte of the key is taken here; for keys longer than one byte the
				// remaining bytes are read by ReadKey after the first switch.
				int keyByte = stream.ReadByte();
				// ReadByte gives 0 to 255 for a byte and -1 once the stream has ended, so a stream
				// that ends before limit is reached is reported as EndOfStreamException instead of
				// yielding a shorter record.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				// A protocol-buffers key is field number times 8 plus wire type, written as a
				// varint. For fields 1 to 15 that is a single byte below 128, so these cases match
				// whole keys: 10 is field 1 with wire type 2 (length-delimited) and 16 is field 2
				// with wire type 0 (varint). No wire-type check is needed because the byte already
				// fixes it.
				switch(keyByte)
				{
					case 10:
						// A later occurrence of the same scalar field overwrites the earlier
						// value; only list fields accumulate.
						instance.Version = ProtocolParser.ReadString(stream);
						// continue targets the while loop, not the switch, so a matched byte
						// bypasses ReadKey and SkipKey and the loop moves on to the next key.
						continue;
					case 16:
						instance.NewVersion = ProtocolParser.ReadBool(stream);
						continue;
					case 26:
						instance.OldVersion = ProtocolParser.ReadString(stream);
						continue;
					// 34 is field 4, length-delimited. Each occurrence appends one OwnedGame read
					// through its own length prefix, so the nested read ends at that element's
					// last byte and the outer loop resumes at the next key.
					case 34:
						instance._ZaltarexGamesOwned.Add(OwnedGame.DeserializeLengthDelimited(stream));
						continue;
					case 42:
						instance.TestId = ProtocolParser.ReadString(stream);
						continue;
					case 50:
						instance.UserId = ProtocolParser.ReadString(stream);
						continue;
					case 58:
						instance.Udid = ProtocolParser.ReadString(stream);
						continue;
					case 66:
						instance.Adid = ProtocolParser.ReadString(stream);
						continue;
					// 72 is field 9 as varint. The number is cast straight to Gender with no range
					// check, so a value that names no member is still stored as that number; the
					// other enum casts in this method behave the same way.
					case 72:
						instance.UserGender = (Gender)ProtocolParser.ReadUInt64(stream);
						continue;
					case 80:
						instance.MinAge = ProtocolParser.ReadUInt32(stream);
						continue;
					case 88:
						instance.MaxAge = ProtocolParser.ReadUInt32(stream);
						continue;
					case 96:
						instance.Verified = ProtocolParser.ReadBool(stream);
						continue;
					case 104:
						instance.Ganav = ProtocolParser.ReadBool(stream);
						continue;
					// 114 is field 14, length-delimited; each occurrence appends one string,
					// keeping the order in which they appear in the stream.
					case 114:
						instance._IapIds.Add(ProtocolParser.ReadString(stream));
						continue;
					// 120 is field 15 as varint, the last key in this switch. Field 15 with any
					// other wire type, for example 122 for length-delimited, has no case here and
					// goes on to ReadKey.
					case 120:
						instance.Visits = ProtocolParser.ReadUInt32(stream);
						continue;
				}
				// ReadKey continues from the byte already taken. Every case above is below 128, so
				// a first byte with the high bit set, which starts a multi-byte key, can never
				// have matched there. Example: field 36 as varint has key 288, written as bytes
				// 0xA0 0x02; the first byte is 160, misses the first switch, and ReadKey combines
				// both bytes into field 36 with wire type Varint.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				// From here on the cases are field numbers, not key bytes, so a case 16 here means
				// field 16, not the key byte 16 matched above. Fields 1 to 15 have no case in this
				// switch. If one arrives with an unexpected wire type it falls to default and is
				// skipped after the switch.
				switch (key.Field)
				{
					// Field numbers above 200, the highest case below, always end up here.
					default:
						break;
					// Field number 0 cannot occur in a well-formed key, so this throws instead of
					// skipping the value as it does for other numbers without a case.
					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					case 153:
					// Each known field is stored only when its wire type matches the one expected,
					// and skipped after the switch otherwise.
					// For field 153 the whole key must be the two-byte varint 1224.
					if(key.WireType == Wire.Varint)
					{
						instance.StateVersion = ProtocolParser.ReadUInt32(stream);
						// This continue also targets the while loop, so the SkipKey call after the
						// switch is bypassed once the value has been consumed; the break that
						// follows instead leaves only the switch, and SkipKey then discards the
						// value of the unexpected wire type.
						continue;
					}
					break;
					// Cases are not in numeric order; the switch matches by value, so the position
					// of a case in this list does not change which field it handles.
					case 162:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.CampaignAttribution = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 142:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.CountryCode = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					// Field 16 as varint has key 128, written 0x80 0x01, the smallest key that
					// needs two bytes, which is why fields from 16 upward are handled by this
					// switch and not the one above.
					case 16:
					if(key.WireType == Wire.Varint)
					{
						instance.IsSoundEnabled = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 17:
					if(key.WireType == Wire.Varint)
					{
						instance.IsMusicEnabled = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 18:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.SelectedLanguage = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 19:
					if(key.WireType == Wire.Varint)
					{
						instance.FtueIndex = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 20:
					if(key.WireType == Wire.Varint)
					{
						instance.IsNotificationsDisabled = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 21:
					if(key.WireType == Wire.Varint)
					{
						instance.IsVibrationDisabled = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					// Fixed64 means exactly eight bytes follow the key with no length prefix;
					// ReadDouble takes those eight and leaves the stream at the next key. Field 22
					// with this wire type has key 177, written 0xB1 0x01.
					case 22:
					if(key.WireType == Wire.Fixed64)
					{
						instance.InstallTime = reader.ReadDouble();
						continue;
					}
					break;
					case 23:
					if(key.WireType == Wire.Varint)
					{
						instance.RatedGame = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 24:
					if(key.WireType == Wire.Varint)
					{
						instance.SentFeedback = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 25:
					if(key.WireType == Wire.Varint)
					{
						instance.OpenedFacebook = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 26:
					if(key.WireType == Wire.Varint)
					{
						instance.LoggedInToFacebook = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 27:
					if(key.WireType == Wire.Varint)
					{
						instance.LoggedInToGameCenter = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 28:
					if(key.WireType == Wire.Varint)
					{
						instance.LoggedInToGooglePlay = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 172:
					if(key.WireType == Wire.Varint)
					{
						instance.LoggedInToGoogle = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 29:
					if(key.WireType == Wire.Varint)
					{
						instance.ShouldLoginToGooglePlay = (LoginStatus)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					break;
					// Overwrites the Unknown value set before the loop; when this field is absent
					// from the record, Unknown remains.
					case 173:
					if(key.WireType == Wire.Varint)
					{
						instance.ShouldLoginToGoogle = (LoginStatus)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					break;
					case 30:
					if(key.WireType == Wire.Varint)
					{
						instance.ShopEngagement = (ShopEngagementType)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					break;
					case 31:
					if(key.WireType == Wire.Varint)
					{
						instance.GiveRewardToFacebookLogin = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 32:
					if(key.WireType == Wire.Varint)
					{
						instance.SyncToCloud = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					// A repeated enum field: each element comes with its own key, so N occurrences
					// add N entries in stream order, each cast unchecked as for field 9.
					case 157:
					if(key.WireType == Wire.Varint)
					{
						instance.NotificationsPermissionRequests.Add((NotificationsRequestPlacement)ProtocolParser.ReadUInt64(stream));
						continue;
					}
					break;
					case 33:
					if(key.WireType == Wire.Fixed64)
					{
						instance.LastShareGameTime = reader.ReadDouble();
						continue;
					}
					break;
					case 34:
					if(key.WireType == Wire.Fixed64)
					{
						instance.LastShareScoreTime = reader.ReadDouble();
						continue;
					}
					break;
					case 35:
					if(key.WireType == Wire.Varint)
					{
						instance.MaxFriendsPlaying = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 154:
					if(key.WireType == Wire.Varint)
					{
						instance.LastMaxStageRateUsShown = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					// Coins and CoinsMille arrive as two independent uint32 fields, 36 and 37;
					// each is stored on its own, and a record missing one of them leaves that
					// property as it was.
					case 36:
					if(key.WireType == Wire.Varint)
					{
						instance.Coins = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 37:
					if(key.WireType == Wire.Varint)
					{
						instance.CoinsMille = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 38:
					if(key.WireType == Wire.Varint)
					{
						instance.Gems = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 39:
					if(key.WireType == Wire.Varint)
					{
						instance.PrestigePoints = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 144:
					if(key.WireType == Wire.Varint)
					{
						instance.SkillPoints = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					// Field 198 as varint has key 1584, written 0xB0 0x0C. Every field with a case
					// in this switch lies between 16 and 200, whose keys run from 128 up to at
					// most 1605, so each of them takes exactly two bytes.
					case 198:
					if(key.WireType == Wire.Varint)
					{
						instance.GoopPoints = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 40:
					if(key.WireType == Wire.Varint)
					{
						instance.Xp = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 41:
					if(key.WireType == Wire.Varint)
					{
						instance.XpLevel = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					// Fixed32 is four bytes with no prefix, read by ReadSingle as a little-endian
					// float. Field 42 with this wire type has key 341, written 0xD5 0x02; if it
					// arrived as Fixed64 instead, SkipKey would pass over eight bytes and
					// XpProgress would keep its earlier value.
					case 42:
					if(key.WireType == Wire.Fixed32)
					{
						instance.XpProgress = reader.ReadSingle();
						continue;
					}
					break;
					case 43:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalCoinsEarned = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 44:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalCoinsEarnedMille = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 45:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalCoinsSpent = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 46:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalCoinsSpentMille = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 103:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalCoinsLost = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 104:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalCoinsLostMille = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 47:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalGemsEarned = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 48:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalGemsSpent = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 49:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalPrestigePointsEarned = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 50:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalPrestigePointsSpent = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 145:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalSkillPointsEarned = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 146:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalSkillPointsSpent = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 187:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalGoopPointsEarned = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 188:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalGoopPointsSpent = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 51:
					if(key.WireType == Wire.Varint)
					{
						instance.IsPirate = (Piracy)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					break;
					case 52:
					if(key.WireType == Wire.Fixed64)
					{
						instance.StarterPackTimeout = reader.ReadDouble();
						continue;
					}
					break;
					case 53:
					if(key.WireType == Wire.Fixed64)
					{
						instance.DiscountsStartTime = reader.ReadDouble();
						continue;
					}
					break;
					case 54:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.CurrentDiscountedPack = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 55:
					if(key.WireType == Wire.Fixed64)
					{
						instance.CurrentDiscountTimeout = reader.ReadDouble();
						continue;
					}
					break;
					case 56:
					if(key.WireType == Wire.Varint)
					{
						instance.OfferedKillerPack = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 150:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.ServerUserId = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 160:
					if(key.WireType == Wire.Varint)
					{
						instance.ZaltarexId = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 161:
					if(key.WireType == Wire.Varint)
					{
						instance.LastModified = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 151:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.ClanId = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 156:
					if(key.WireType == Wire.Varint)
					{
						instance.LastPayedClanChallengeLevel = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 159:
					if(key.WireType == Wire.Fixed64)
					{
						instance.LastCollectedClanGiftTime = reader.ReadDouble();
						continue;
					}
					break;
					case 164:
					if(key.WireType == Wire.Varint)
					{
						instance.EquipmentLastModified = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 165:
					if(key.WireType == Wire.Varint)
					{
						instance.GoopLastModified = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 166:
					if(key.WireType == Wire.Varint)
					{
						instance.ArtifactsLastModified = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 167:
					if(key.WireType == Wire.Varint)
					{
						instance.SkillsLastModified = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 168:
					if(key.WireType == Wire.Varint)
					{
						instance.AchievementsLastModified = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 169:
					if(key.WireType == Wire.Varint)
					{
						instance.CurrencyLastModified = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 193:
					if(key.WireType == Wire.Varint)
					{
						instance.GardenSkillsLastModified = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 194:
					if(key.WireType == Wire.Varint)
					{
						instance.GardenFlowersLastModified = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 195:
					if(key.WireType == Wire.Varint)
					{
						instance.GardenPatchesLastModified = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 174:
					if(key.WireType == Wire.Varint)
					{
						// One provider is added per occurrence; duplicates are kept, because Add
						// performs no lookup.
						instance._LinkedProviders.Add((_AccountLinkProvider)ProtocolParser.ReadUInt64(stream));
						continue;
					}
					break;
					case 175:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.RemoteGiftId = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 57:
					if(key.WireType == Wire.LengthDelimited)
					{
						// The text is stored as read; nothing in this method parses it as JSON.
						instance.SavedJsonConfig = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 58:
					if(key.WireType == Wire.Varint)
					{
						instance.MessageId = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 59:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.ShownTutorials.Add(ProtocolParser.ReadString(stream));
						continue;
					}
					break;
					case 60:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.ShownComics.Add(ProtocolParser.ReadString(stream));
						continue;
					}
					break;
					case 61:
					if(key.WireType == Wire.Fixed64)
					{
						instance.LastVisitDate = reader.ReadDouble();
						continue;
					}
					break;
					case 62:
					if(key.WireType == Wire.Varint)
					{
						instance.FirstVisitToday = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 63:
					if(key.WireType == Wire.Varint)
					{
						instance.ConsecutiveDailyVisits = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 64:
					if(key.WireType == Wire.LengthDelimited)
					{
						// Each occurrence creates and appends a separate Timeout; unlike field 65
						// below, occurrences are never folded into an existing object.
						instance._Timeouts.Add(Timeout.DeserializeLengthDelimited(stream));
						continue;
					}
					break;
					case 65:
					if(key.WireType == Wire.LengthDelimited)
					{
						// A singular nested message: the first occurrence creates SpecialOffer,
						// while a later occurrence, or an object already present on a reused
						// instance, is passed to the overload that takes the existing object
						// instead of being replaced by a new one.
						if(instance.SpecialOffer == null)
							instance.SpecialOffer = SpecialOfferData.DeserializeLengthDelimited(stream);
						else
							SpecialOfferData.DeserializeLengthDelimited(stream, instance.SpecialOffer);
						continue;
					}
					break;
					case 66:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.BoughtPacks.Add(ProtocolParser.ReadString(stream));
						continue;
					}
					break;
					case 67:
					if(key.WireType == Wire.Varint)
					{
						instance.CurrencyPackIndex = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 68:
					if(key.WireType == Wire.Varint)
					{
						instance.DailyVisitsNumber = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 163:
					if(key.WireType == Wire.Varint)
					{
						instance.ShownPopupsByProgress.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 69:
					if(key.WireType == Wire.Varint)
					{
						instance.InterstitialPopupCounter = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 71:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.PromisedRewards.Add(PromisedReward.DeserializeLengthDelimited(stream));
						continue;
					}
					break;
					case 128:
					if(key.WireType == Wire.Varint)
					{
						instance.PromisedSmallChests.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 129:
					if(key.WireType == Wire.Varint)
					{
						instance.PromisedMediumChests.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 130:
					if(key.WireType == Wire.Varint)
					{
						instance.PromisedLargeChests.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 72:
					if(key.WireType == Wire.Varint)
					{
						instance.UseScientificNotation = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 73:
					if(key.WireType == Wire.Varint)
					{
						instance.IsRoundingEnabled = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 74:
					if(key.WireType == Wire.Varint)
					{
						instance.BulkPurchaseMode = (BulkPurchase)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					break;
					case 75:
					if(key.WireType == Wire.Varint)
					{
						instance.GotUtcTime = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 76:
					if(key.WireType == Wire.Fixed64)
					{
						instance.LastUtcTime = reader.ReadDouble();
						continue;
					}
					break;
					case 77:
					if(key.WireType == Wire.Fixed64)
					{
						instance.MatchingDeviceTime = reader.ReadDouble();
						continue;
					}
					break;
					case 78:
					if(key.WireType == Wire.Fixed64)
					{
						instance.StateSaveTime = reader.ReadDouble();
						continue;
					}
					break;
					case 152:
					if(key.WireType == Wire.Fixed64)
					{
						instance.GamePauseTime = reader.ReadDouble();
						continue;
					}
					break;
					case 79:
					if(key.WireType == Wire.Varint)
					{
						instance._OfflineReward = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 80:
					if(key.WireType == Wire.Varint)
					{
						instance._OfflineRewardMille = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 107:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.ShopOffers.Add(ShopOffer.DeserializeLengthDelimited(stream));
						continue;
					}
					break;
					case 108:
					if(key.WireType == Wire.Fixed64)
					{
						instance.ShopOffersTimeout = reader.ReadDouble();
						continue;
					}
					break;
					case 158:
					if(key.WireType == Wire.Fixed64)
					{
						instance.SpecificShopOffersTimeout = reader.ReadDouble();
						continue;
					}
					break;
					case 149:
					if(key.WireType == Wire.Varint)
					{
						instance.LastBossOfferStage = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 81:
					if(key.WireType == Wire.Varint)
					{
						// Appends after any levels already in the list, so calling this twice on
						// the same instance with the same record doubles the entries rather than
						// replacing them.
						instance.HeroLevels.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 82:
					if(key.WireType == Wire.Varint)
					{
						instance.NextHeroSkillToBuy.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 83:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.Spells.Add(SpellLevel.DeserializeLengthDelimited(stream));
						continue;
					}
					break;
					case 84:
					if(key.WireType == Wire.Fixed64)
					{
						instance.Mana = reader.ReadDouble();
						continue;
					}
					break;
					case 85:
					if(key.WireType == Wire.Varint)
					{
						instance.Stage = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 86:
					if(key.WireType == Wire.Varint)
					{
						instance.MonstersKilledInStage = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 87:
					if(key.WireType == Wire.Varint)
					{
						instance._UncollectedCoins = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 88:
					if(key.WireType == Wire.Varint)
					{
						instance._UncollectedCoinsMille = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 109:
					if(key.WireType == Wire.Varint)
					{
						instance.UncollectedEquipment.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 148:
					if(key.WireType == Wire.Varint)
					{
						instance.UncollectedSkillPoints.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 116:
					if(key.WireType == Wire.Varint)
					{
						// Overwrites the Coins starting value set before the loop.
						instance.CurrentOrbReward = (RewardType)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					break;
					case 177:
					if(key.WireType == Wire.Varint)
					{
						// Overwrites the Gems starting value set before the loop.
						instance.CurrentOrbRewardSource = (PowerUpActivationSource)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					break;
					case 89:
					if(key.WireType == Wire.Fixed64)
					{
						instance.LastPrestigeTime = reader.ReadDouble();
						continue;
					}
					break;
					case 176:
					if(key.WireType == Wire.Varint)
					{
						instance.LastPrestigeStage = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 112:
					if(key.WireType == Wire.Varint)
					{
						instance.EquipmentFarmingDrops = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 197:
					if(key.WireType == Wire.Varint)
					{
						instance.GemsPaidToServer = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 90:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalTaps = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 91:
					if(key.WireType == Wire.Varint)
					{
						instance.CriticalHits = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 92:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalBossesKilled = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 93:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalMonstersKilled = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 94:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalGiftMonstersKilled = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 110:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalGiftsCollected = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 111:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalGiftsSpawned = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 119:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalPowerupsUsed = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 120:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalSpellsUsed = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 121:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalEquipmentEarned = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 122:
					if(key.WireType == Wire.Varint)
					{
						instance.MaxOwnedArtifacts = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 123:
					if(key.WireType == Wire.Varint)
					{
						instance.MaxTotalHeroLevels = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 124:
					if(key.WireType == Wire.Varint)
					{
						instance._MaxHeroDps = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 125:
					if(key.WireType == Wire.Varint)
					{
						instance._MaxHeroDpsMille = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 126:
					if(key.WireType == Wire.Varint)
					{
						instance.MaxUnlockedHeroes = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 127:
					if(key.WireType == Wire.Varint)
					{
						instance.MaxHeroLevels.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 105:
					if(key.WireType == Wire.Varint)
					{
						instance.ArtifactLevels.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 106:
					if(key.WireType == Wire.Varint)
					{
						instance.SoldArtifacts.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 96:
					if(key.WireType == Wire.Varint)
					{
						instance.PetShardLevels.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 97:
					if(key.WireType == Wire.Varint)
					{
						instance.ActivePetShard = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 98:
					if(key.WireType == Wire.Fixed64)
					{
						instance.NewPetShardTime = reader.ReadDouble();
						continue;
					}
					break;
					case 99:
					if(key.WireType == Wire.Varint)
					{
						instance.PetShardsToCollect = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 117:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance._AchievementsClaimedTier.Add(AchievementClaimedTier.DeserializeLengthDelimited(stream));
						continue;
					}
					break;
					case 118:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalAchievementsClaimed = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 113:
					if(key.WireType == Wire.Fixed64)
					{
						instance.CoinsMultiplierTimerEndTime = reader.ReadDouble();
						continue;
					}
					break;
					case 114:
					if(key.WireType == Wire.Fixed64)
					{
						instance.CoinsMultiplierTimerMaxEndTime = reader.ReadDouble();
						continue;
					}
					break;
					case 100:
					if(key.WireType == Wire.Varint)
					{
						instance.MaxStage = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 101:
					if(key.WireType == Wire.Varint)
					{
						instance.TimesPrestiged = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 102:
					if(key.WireType == Wire.LengthDelimited)
					{
						// Each Equipment is appended as read; EquipmentCapacity from field 178 is
						// a separate value and is not compared with the list's count here.
						instance.OwnedEquipment.Add(Equipment.DeserializeLengthDelimited(stream));
						continue;
					}
					break;
					case 178:
					if(key.WireType == Wire.Varint)
					{
						instance.EquipmentCapacity = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 95:
					if(key.WireType == Wire.Varint)
					{
						instance.HeroWeaponLevels.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 115:
					if(key.WireType == Wire.Varint)
					{
						instance.OwnedManaRefills = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 131:
					if(key.WireType == Wire.Fixed64)
					{
						instance.FirstGiftTime = reader.ReadDouble();
						continue;
					}
					break;
					case 132:
					if(key.WireType == Wire.Varint)
					{
						instance.ClaimedDays.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 133:
					if(key.WireType == Wire.Varint)
					{
						instance.LastCheckedInDay = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 134:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.TournamentId = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 135:
					if(key.WireType == Wire.Fixed64)
					{
						instance.TournamentStartTime = reader.ReadDouble();
						continue;
					}
					break;
					case 136:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.Username = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 137:
					if(key.WireType == Wire.Varint)
					{
						instance.TournamentMaxStage = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 138:
					if(key.WireType == Wire.Varint)
					{
						instance.TournamentBracket = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 139:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.TournamentBonusType = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 140:
					if(key.WireType == Wire.Fixed32)
					{
						instance.TournamentBonusValue = reader.ReadSingle();
						continue;
					}
					break;
					case 141:
					if(key.WireType == Wire.Varint)
					{
						instance.NeedToClaimTournamentReward = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 143:
					if(key.WireType == Wire.Fixed32)
					{
						instance.CoinsFactor = reader.ReadSingle();
						continue;
					}
					break;
					case 147:
					if(key.WireType == Wire.Varint)
					{
						instance.SkillsUpgradeLevels.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 155:
					if(key.WireType == Wire.Varint)
					{
						instance.SkillsResetCount = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 179:
					if(key.WireType == Wire.Varint)
					{
						instance.CurrentOfferTier = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 180:
					if(key.WireType == Wire.Varint)
					{
						instance.OffersOfferedInTier = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 181:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.CurrentOffer = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 182:
					if(key.WireType == Wire.Varint)
					{
						instance.DidBuyCurrentOffer = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 185:
					if(key.WireType == Wire.Fixed64)
					{
						instance.LastSeenOfferTimeout = reader.ReadDouble();
						continue;
					}
					break;
					case 186:
					if(key.WireType == Wire.Varint)
					{
						instance.TotalOffersOffered = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 200:
					if(key.WireType == Wire.Varint)
					{
						// Field 200 is the highest number with a case; its varint key 1600 is
						// written 0xC0 0x0C.
						instance.RewardedVideosSeenCount = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
					case 183:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.MediaSource = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 184:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.Campaign = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 170:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.EventEquipmentUnlocked.Add(ProtocolParser.ReadString(stream));
						continue;
					}
					break;
					case 171:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.ClaimedRewardEvents.Add(ProtocolParser.ReadString(stream));
						continue;
					}
					break;
					case 189:
					if(key.WireType == Wire.Varint)
					{
						instance.GardenSkills.Add(ProtocolParser.ReadUInt32(stream));
						continue;
					}
					break;
					case 192:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance._GardenFlowers.Add(GardenFlower.DeserializeLengthDelimited(stream));
						continue;
					}
					break;
					case 196:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.GardenPatches.Add(GardenPatch.DeserializeLengthDelimited(stream));
						continue;
					}
					break;
					case 190:
					if(key.WireType == Wire.LengthDelimited)
					{
						// Read as a plain string like field 57; no parsing of its content happens
						// here.
						instance.GardenConfigData = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 191:
					if(key.WireType == Wire.LengthDelimited)
					{
						instance.GardenConfigETag = ProtocolParser.ReadString(stream);
						continue;
					}
					break;
					case 199:
					if(key.WireType == Wire.Varint)
					{
						instance.DidDefeatGardenBoss = ProtocolParser.ReadBool(stream);
						continue;
					}
					break;
					case 70:
					if(key.WireType == Wire.Varint)
					{
						// Stored like any other uint32 field; being the last case has no effect,
						// since the switch matches by value.
						instance._Placeholder = ProtocolParser.ReadUInt32(stream);
						continue;
					}
					break;
				}
				// Unknown field numbers, and known ones with another wire type, are skipped by
				// their wire type. This lets records written with newer fields still load.
				ProtocolParser.SkipKey(stream, key);
			}

			// The loop stops once the position reaches or passes limit, so only an overshoot lands
			// here. Example: with limit 65, a string whose value ends at position 72 was read in
			// full by the loop, and this throw reports that the given length did not cover the
			// record's last field.
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			// Returns the same object that was passed in, so callers may use either the argument
			// or the return value.
			return instance;
		}
	}
}
