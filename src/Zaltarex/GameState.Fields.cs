/*
 * Holds the saved game's fields and reads and writes its small nested records in the protocol
 * buffers wire format. Each record's DeserializeLengthDelimited hands ReadNested a switch over the
 * key bytes it knows, and ReadNested reads the length prefix, bounds the loop to it and skips
 * every field the switch turns down. Serialize writes each record's body with the same key bytes,
 * so a reader and its writer must agree on them field by field. Every list property of GameState
 * starts as an empty list from its constructor.
 */
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Zaltarex
{
	// The serialized fields of the saved game, with the field numbers the readers and Serialize use.
	public partial class GameState
	{
		/// <summary>
		/// Compared with Application.version on each load; when they differ, Load moves it to
		/// OldVersion, sets NewVersion and stores the running version, which
		/// HasUpdatedFromBeforeVersion then compares number by number.
		/// </summary>
		public string Version { get; set; }
		public bool NewVersion { get; set; }
		public string OldVersion { get; set; }
		public List<OwnedGame> _ZaltarexGamesOwned { get; set; }
		public string TestId { get; set; }
		public string UserId { get; set; }
		/// <summary>
		/// A new GUID string, made once when no save file exists.
		/// </summary>
		public string Udid { get; set; }
		public string Adid { get; set; }
		public Gender UserGender { get; set; }
		public uint MinAge { get; set; }
		public uint MaxAge { get; set; }
		public bool Verified { get; set; }
		public bool Ganav { get; set; }
		public List<string> _IapIds { get; set; }
		public uint Visits { get; set; }
		public bool IsSoundEnabled { get; set; }
		public bool IsMusicEnabled { get; set; }
		public string SelectedLanguage { get; set; }
		public uint FtueIndex { get; set; }
		public bool IsNotificationsDisabled { get; set; }
		public bool IsVibrationDisabled { get; set; }
		/// <summary>
		/// Set from RealUtcTime.RealTime when a new state is made.
		/// </summary>
		public double InstallTime { get; set; }
		public bool RatedGame { get; set; }
		public bool SentFeedback { get; set; }
		public bool OpenedFacebook { get; set; }
		public bool LoggedInToFacebook { get; set; }
		public bool LoggedInToGameCenter { get; set; }
		public bool LoggedInToGooglePlay { get; set; }
		public LoginStatus ShouldLoginToGooglePlay { get; set; }
		public ShopEngagementType ShopEngagement { get; set; }
		public bool GiveRewardToFacebookLogin { get; set; }
		/// <summary>
		/// Set to true by GameStateManager.RequestSaveToServer and saved with the rest of the
		/// state.
		/// </summary>
		public bool SyncToCloud { get; set; }
		public double LastShareGameTime { get; set; }
		public double LastShareScoreTime { get; set; }
		public uint MaxFriendsPlaying { get; set; }
		/// <summary>
		/// Coins and CoinsMille are one big amount as a pair, read with BigInt.FromPair and written
		/// back with ToPair by CurrencyManager; the total earned, spent and lost coin pairs follow
		/// the same pattern.
		/// </summary>
		public uint Coins { get; set; }
		public uint CoinsMille { get; set; }
		/// <summary>
		/// SpendAmount takes from these only after GetBalance shows enough, and each change is
		/// added to the matching earned or spent total.
		/// </summary>
		public uint Gems { get; set; }
		public uint PrestigePoints { get; set; }
		public uint Xp { get; set; }
		public uint XpLevel { get; set; }
		public float XpProgress { get; set; }
		public uint TotalCoinsEarned { get; set; }
		public uint TotalCoinsEarnedMille { get; set; }
		public uint TotalCoinsSpent { get; set; }
		public uint TotalCoinsSpentMille { get; set; }
		public uint TotalGemsEarned { get; set; }
		public uint TotalGemsSpent { get; set; }
		public uint TotalPrestigePointsEarned { get; set; }
		public uint TotalPrestigePointsSpent { get; set; }
		public Piracy IsPirate { get; set; }
		public double StarterPackTimeout { get; set; }
		public double DiscountsStartTime { get; set; }
		public string CurrentDiscountedPack { get; set; }
		public double CurrentDiscountTimeout { get; set; }
		public bool OfferedKillerPack { get; set; }
		public string SavedJsonConfig { get; set; }
		public uint MessageId { get; set; }
		public List<string> ShownTutorials { get; set; }
		public List<string> ShownComics { get; set; }
		public double LastVisitDate { get; set; }
		public bool FirstVisitToday { get; set; }
		public uint ConsecutiveDailyVisits { get; set; }
		public List<Timeout> _Timeouts { get; set; }
		public SpecialOfferData SpecialOffer { get; set; }
		public List<string> BoughtPacks { get; set; }
		public uint CurrencyPackIndex { get; set; }
		public uint DailyVisitsNumber { get; set; }
		public uint InterstitialPopupCounter { get; set; }
		public uint _Placeholder { get; set; }
		public List<PromisedReward> PromisedRewards { get; set; }
		public bool UseScientificNotation { get; set; }
		public bool IsRoundingEnabled { get; set; }
		public BulkPurchase BulkPurchaseMode { get; set; }
		public bool GotUtcTime { get; set; }
		public double LastUtcTime { get; set; }
		public double MatchingDeviceTime { get; set; }
		public double StateSaveTime { get; set; }
		public uint _OfflineReward { get; set; }
		public uint _OfflineRewardMille { get; set; }
		public List<uint> HeroLevels { get; set; }
		public List<uint> NextHeroSkillToBuy { get; set; }
		public List<SpellLevel> Spells { get; set; }
		public double Mana { get; set; }
		/// <summary>
		/// EffectiveMaxStage reports the larger of Stage and MaxStage.
		/// </summary>
		public uint Stage { get; set; }
		public uint MonstersKilledInStage { get; set; }
		public uint _UncollectedCoins { get; set; }
		public uint _UncollectedCoinsMille { get; set; }
		public double LastPrestigeTime { get; set; }
		public uint TotalTaps { get; set; }
		public uint CriticalHits { get; set; }
		public uint TotalBossesKilled { get; set; }
		public uint TotalMonstersKilled { get; set; }
		public uint TotalGiftMonstersKilled { get; set; }
		public List<uint> HeroWeaponLevels { get; set; }
		public List<uint> PetShardLevels { get; set; }
		public uint ActivePetShard { get; set; }
		public double NewPetShardTime { get; set; }
		public uint PetShardsToCollect { get; set; }
		public uint MaxStage { get; set; }
		public uint TimesPrestiged { get; set; }
		public List<Equipment> OwnedEquipment { get; set; }
		public uint TotalCoinsLost { get; set; }
		public uint TotalCoinsLostMille { get; set; }
		public List<uint> ArtifactLevels { get; set; }
		public List<uint> SoldArtifacts { get; set; }
		public List<ShopOffer> ShopOffers { get; set; }
		public double ShopOffersTimeout { get; set; }
		public List<uint> UncollectedEquipment { get; set; }
		public uint TotalGiftsCollected { get; set; }
		public uint TotalGiftsSpawned { get; set; }
		public uint EquipmentFarmingDrops { get; set; }
		public double CoinsMultiplierTimerEndTime { get; set; }
		public double CoinsMultiplierTimerMaxEndTime { get; set; }
		public uint OwnedManaRefills { get; set; }
		public RewardType CurrentOrbReward { get; set; }
		public List<AchievementClaimedTier> _AchievementsClaimedTier { get; set; }
		public uint TotalAchievementsClaimed { get; set; }
		public uint TotalPowerupsUsed { get; set; }
		public uint TotalSpellsUsed { get; set; }
		public uint TotalEquipmentEarned { get; set; }
		public uint MaxOwnedArtifacts { get; set; }
		public uint MaxTotalHeroLevels { get; set; }
		public uint _MaxHeroDps { get; set; }
		public uint _MaxHeroDpsMille { get; set; }
		public uint MaxUnlockedHeroes { get; set; }
		public List<uint> MaxHeroLevels { get; set; }
		public List<uint> PromisedSmallChests { get; set; }
		public List<uint> PromisedMediumChests { get; set; }
		public List<uint> PromisedLargeChests { get; set; }
		public double FirstGiftTime { get; set; }
		public List<uint> ClaimedDays { get; set; }
		public uint LastCheckedInDay { get; set; }
		public string TournamentId { get; set; }
		public double TournamentStartTime { get; set; }
		public string Username { get; set; }
		public uint TournamentMaxStage { get; set; }
		public uint TournamentBracket { get; set; }
		public string TournamentBonusType { get; set; }
		public float TournamentBonusValue { get; set; }
		public bool NeedToClaimTournamentReward { get; set; }
		public string CountryCode { get; set; }
		public float CoinsFactor { get; set; }
		public uint SkillPoints { get; set; }
		public uint TotalSkillPointsEarned { get; set; }
		public uint TotalSkillPointsSpent { get; set; }
		public List<uint> SkillsUpgradeLevels { get; set; }
		public List<uint> UncollectedSkillPoints { get; set; }
		public uint LastBossOfferStage { get; set; }
		public string ServerUserId { get; set; }
		public string ClanId { get; set; }
		public double GamePauseTime { get; set; }
		public uint StateVersion { get; set; }
		public uint LastMaxStageRateUsShown { get; set; }
		public uint SkillsResetCount { get; set; }
		public uint LastPayedClanChallengeLevel { get; set; }
		public List<NotificationsRequestPlacement> NotificationsPermissionRequests { get; set; }
		public double SpecificShopOffersTimeout { get; set; }
		public double LastCollectedClanGiftTime { get; set; }
		public uint ZaltarexId { get; set; }
		/// <summary>
		/// ValidateLastModifiedBeforeAction refuses an action whose stamp is later than
		/// RealUtcTime.RealTime.
		/// </summary>
		public uint LastModified { get; set; }
		public string CampaignAttribution { get; set; }
		public List<uint> ShownPopupsByProgress { get; set; }
		public uint EquipmentLastModified { get; set; }
		public uint GoopLastModified { get; set; }
		public uint ArtifactsLastModified { get; set; }
		public uint SkillsLastModified { get; set; }
		public uint AchievementsLastModified { get; set; }
		public uint CurrencyLastModified { get; set; }
		public List<string> EventEquipmentUnlocked { get; set; }
		public List<string> ClaimedRewardEvents { get; set; }
		public bool LoggedInToGoogle { get; set; }
		public LoginStatus ShouldLoginToGoogle { get; set; }
		public List<_AccountLinkProvider> _LinkedProviders { get; set; }
		public string RemoteGiftId { get; set; }
		public uint LastPrestigeStage { get; set; }
		public PowerUpActivationSource CurrentOrbRewardSource { get; set; }
		public uint EquipmentCapacity { get; set; }
		public uint CurrentOfferTier { get; set; }
		public uint OffersOfferedInTier { get; set; }
		public string CurrentOffer { get; set; }
		public bool DidBuyCurrentOffer { get; set; }
		public string MediaSource { get; set; }
		public string Campaign { get; set; }
		public double LastSeenOfferTimeout { get; set; }
		public uint TotalOffersOffered { get; set; }
		public uint TotalGoopPointsEarned { get; set; }
		public uint TotalGoopPointsSpent { get; set; }
		public List<uint> GardenSkills { get; set; }
		public string GardenConfigData { get; set; }
		public string GardenConfigETag { get; set; }
		/// <summary>
		/// Reached through GardenFlowers by each flower's Order: setting an order there removes
		/// every flower with that order before adding the new one, so that path keeps one flower
		/// per order.
		/// </summary>
		public List<GardenFlower> _GardenFlowers { get; set; }
		public uint GardenSkillsLastModified { get; set; }
		public uint GardenFlowersLastModified { get; set; }
		public uint GardenPatchesLastModified { get; set; }
		public List<GardenPatch> GardenPatches { get; set; }
		public uint GemsPaidToServer { get; set; }
		public uint GoopPoints { get; set; }
		public bool DidDefeatGardenBoss { get; set; }
		public uint RewardedVideosSeenCount { get; set; }

		/// <summary>
		/// Reads one length-prefixed nested message. readField reads the value of a known key byte and
		/// returns true; any other field is skipped by its wire type.
		/// </summary>
		static void ReadNested(Stream stream, System.Func<int, bool> readField)
		{
			// The length prefix is a varint byte count; the nested fields end at limit, the
			// position just after them.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			// A zero length reads nothing and returns at once, leaving the instance unchanged.
			while (stream.Position < limit)
			{
				// Only the first key byte is read here: keys of fields 1 to 15 fit in one byte, so
				// the readers' switches match them whole, and a longer key falls to ReadKey.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				// A handled field has already consumed its value, so the loop goes on to the next
				// key.
				if (readField(keyByte))
					continue;
				// ReadKey rebuilds the full key from the byte already read and any that follow,
				// and SkipKey steps over its value by wire type, so fields this reader does not
				// know are passed over.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			// A value read past limit leaves Position beyond it; the loop stops, but this check
			// throws, so a record cannot quietly take bytes that belong to the next one.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
		}

		public partial class OwnedGame
		{
			public string Id { get; set; }

			/// <summary>
			/// The one-argument form reads into a new instance; the two-argument form fills one the
			/// caller passes, keeping any property the stream does not set.
			/// </summary>
			public static OwnedGame DeserializeLengthDelimited(Stream stream)
			{
				return DeserializeLengthDelimited(stream, new OwnedGame());
			}

			public static OwnedGame DeserializeLengthDelimited(Stream stream, OwnedGame instance)
			{
				ReadNested(stream, keyByte =>
				{
					switch (keyByte)
					{
					// 10 is field 1 with wire type 2, (1 << 3) | 2, a length-delimited UTF-8
					// string.
					case 10:
						instance.Id = ProtocolParser.ReadString(stream);
						return true;
					default:
						return false;
					}
				});
				return instance;
			}

			public static void Serialize(Stream stream, OwnedGame instance)
			{
				// A null Id writes no field, so it reads back as null.
				if (instance.Id != null)
				{
					stream.WriteByte(10);
					// WriteBytes writes the length before the bytes, the form ReadString reads
					// back.
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Id));
				}
			}
		}

		public partial class Timeout
		{
			public string Id { get; set; }
			public double EndTime { get; set; }

			public static Timeout DeserializeLengthDelimited(Stream stream)
			{
				return DeserializeLengthDelimited(stream, new Timeout());
			}

			public static Timeout DeserializeLengthDelimited(Stream stream, Timeout instance)
			{
				ReadNested(stream, keyByte =>
				{
					switch (keyByte)
					{
					case 10:
						instance.Id = ProtocolParser.ReadString(stream);
						return true;
					// 17 is field 2 with wire type 1, (2 << 3) | 1, a fixed 8-byte value;
					// BinaryReader reads it little-endian, as the wire format stores it.
					case 17:
						instance.EndTime = new BinaryReader(stream).ReadDouble();
						return true;
					default:
						return false;
					}
				});
				return instance;
			}

			public static void Serialize(Stream stream, Timeout instance)
			{
				if (instance.Id != null)
				{
					stream.WriteByte(10);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Id));
				}
				// EndTime is written even when zero, unlike a null Id, so every serialized Timeout
				// carries field 2.
				stream.WriteByte(17);
				new BinaryWriter(stream).Write(instance.EndTime);
			}
		}

		public partial class SpellLevel
		{
			public GameState.Spell Spell { get; set; }
			public uint Level { get; set; }

			public static SpellLevel DeserializeLengthDelimited(Stream stream)
			{
				return DeserializeLengthDelimited(stream, new SpellLevel());
			}

			public static SpellLevel DeserializeLengthDelimited(Stream stream, SpellLevel instance)
			{
				ReadNested(stream, keyByte =>
				{
					switch (keyByte)
					{
					// 8 is field 1 as a varint (wire type 0) and 16 is field 2 as a varint; the
					// enum travels as its number.
					case 8:
						instance.Spell = (GameState.Spell)ProtocolParser.ReadUInt64(stream);
						return true;
					case 16:
						instance.Level = ProtocolParser.ReadUInt32(stream);
						return true;
					default:
						return false;
					}
				});
				return instance;
			}

			public static void Serialize(Stream stream, SpellLevel instance)
			{
				// Both fields are always written, so Spell 0 and Level 0 still take two bytes
				// each, a key byte and a one-byte varint zero.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Spell);
				stream.WriteByte(16);
				ProtocolParser.WriteUInt32(stream, instance.Level);
			}
		}

		public partial class SpecialOfferData
		{
			public GameState.SpecialOfferVisual Visual { get; set; }
			public float DiscountFactor { get; set; }

			public static SpecialOfferData DeserializeLengthDelimited(Stream stream)
			{
				return DeserializeLengthDelimited(stream, new SpecialOfferData());
			}

			public static SpecialOfferData DeserializeLengthDelimited(Stream stream, SpecialOfferData instance)
			{
				ReadNested(stream, keyByte =>
				{
					switch (keyByte)
					{
					case 8:
						instance.Visual = (GameState.SpecialOfferVisual)ProtocolParser.ReadUInt64(stream);
						return true;
					// 21 is field 2 with wire type 5, (2 << 3) | 5, a fixed 4-byte float read by
					// ReadSingle.
					case 21:
						instance.DiscountFactor = new BinaryReader(stream).ReadSingle();
						return true;
					default:
						return false;
					}
				});
				return instance;
			}

			public static void Serialize(Stream stream, SpecialOfferData instance)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Visual);
				// BinaryWriter writes the float as 4 little-endian bytes, matching ReadSingle in
				// the reader.
				stream.WriteByte(21);
				new BinaryWriter(stream).Write(instance.DiscountFactor);
			}
		}

		public partial class Equipment
		{
			public uint Order { get; set; }
			public GameState.EquipmentType Type { get; set; }
			public uint Level { get; set; }
			public uint Id { get; set; }
			public bool Equipped { get; set; }
			public bool Locked { get; set; }
			public string Key { get; set; }

			/// <summary>
			/// Reads into a new Equipment through the overload that takes an instance, as the other
			/// records do.
			/// </summary>
			public static Equipment DeserializeLengthDelimited(Stream stream)
			{
				return DeserializeLengthDelimited(stream, new Equipment());
			}
		}
	}
}
