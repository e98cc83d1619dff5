/*
 * Writes a GameState to a stream in the protocol buffers wire format, one field at a time. Each
 * field starts with its precomputed varint key bytes, which encode (field number << 3) | wire
 * type. Varints, bools and length-prefixed bytes go through ProtocolParser, and fixed 8-byte and
 * 4-byte values go through a BinaryWriter on the same stream. Fields are written in the order of
 * the code, not in field-number order. Each nested message is first serialized into one pooled
 * MemoryStream borrowed from ProtocolParser.Stack, then copied out after its length, and that
 * buffer goes back to the pool at the end. Null strings, lists and messages other than Version are
 * skipped, while scalar fields are written even when zero.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DateTime = System.DateTime;

namespace Zaltarex
{
	#line hidden
	public partial class GameState
	{
		/// <summary>
		/// The top-level message gets no length prefix, unlike the nested ones below. instance must
		/// be non-null, because its first member is read without a check. Version must also be
		/// non-null. Every key fits in one or two bytes, since the highest field number written is
		/// 200 and 200 &lt;&lt; 3 = 1600 is below 16384.
		/// </summary>
		public static void Serialize(Stream stream, GameState instance)
		{
			// The writer sends each value straight to the caller's stream, so its bytes land right
			// after the key that was just written. BinaryWriter writes little-endian, which is the
			// byte order protobuf uses for fixed64 and fixed32. The writer is not disposed here,
			// and disposing a BinaryWriter also closes the stream it wraps.
			BinaryWriter bw = new BinaryWriter(stream);
			// A single scratch stream serves every nested message in this method. Each use resets
			// it with SetLength(0) first, and it is pushed back to ProtocolParser.Stack only after
			// the last field.
			MemoryStream __msg_stream = ProtocolParser.Stack.Pop();
			// Key 200,9: the first byte has its high bit set, so its low 7 bits (72) are added to
			// 9 * 128, giving 1224. Then 1224 >> 3 = 153 with wire type 0, so StateVersion is
			// field 153 as a varint. It is still emitted before field 1.
			stream.WriteByte(200);
			stream.WriteByte(9);
			ProtocolParser.WriteUInt32(stream, instance.StateVersion);
			// By this point the StateVersion key and value are already in the stream, so when
			// Version is null the caller's stream is left holding those bytes when the exception
			// propagates.
			if (instance.Version == null)
			{
				throw new ArgumentNullException("Version", "Required by proto specification.");
			}
			// Key 10 is field 1 with wire type 2. WriteBytes writes the byte count as a varint and
			// then the bytes. The count is the UTF-8 byte length, not the character count, so a
			// 3-character string with one two-byte character gets the length 4.
			stream.WriteByte(10);
			ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Version));
			// Key 16 is field 2 as a varint. WriteBool writes a bool as the single varint 0 or 1.
			stream.WriteByte(16);
			ProtocolParser.WriteBool(stream, instance.NewVersion);
			if (instance.OldVersion != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.OldVersion));
			}
			// Repeated nested messages are not packed. Each element gets its own key 34 (field 4,
			// wire type 2), then its byte length, then its bytes. An empty list writes nothing,
			// the same as null.
			if (instance._ZaltarexGamesOwned != null)
			{
				foreach (GameState.OwnedGame property in instance._ZaltarexGamesOwned)
				{
					stream.WriteByte(34);
					// The scratch stream still holds the previous element's bytes. Without this
					// reset they would be counted and copied again in front of this element.
					__msg_stream.SetLength(0L);
					GameState.OwnedGame.Serialize(__msg_stream, property);
					uint __msg_size = (uint)__msg_stream.Length;
					ProtocolParser.WriteUInt32(stream, __msg_size);
					// GetBuffer returns the internal array without copying it, and that array can
					// be longer than the data. That is why only __msg_size bytes are copied, not
					// the whole buffer.
					stream.Write(__msg_stream.GetBuffer(), 0, (int)__msg_size);
				}
			}
			if (instance.TestId != null)
			{
				stream.WriteByte(42);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.TestId));
			}
			if (instance.UserId != null)
			{
				stream.WriteByte(50);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.UserId));
			}
			if (instance.Udid != null)
			{
				stream.WriteByte(58);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Udid));
			}
			if (instance.Adid != null)
			{
				stream.WriteByte(66);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Adid));
			}
			// Key 72 is field 9. The enum is widened to ulong and written as a varint. A negative
			// value of a signed underlying type becomes a number above 2^63 and takes ten bytes.
			stream.WriteByte(72);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.UserGender);
			stream.WriteByte(80);
			ProtocolParser.WriteUInt32(stream, instance.MinAge);
			stream.WriteByte(88);
			ProtocolParser.WriteUInt32(stream, instance.MaxAge);
			if (instance.CampaignAttribution != null)
			{
				// Key 146,10 works out as (146 - 128) + 10 * 128 = 1298, which is field 162 with
				// wire type 2. This is a late field number written among the low ones.
				stream.WriteByte(146);
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.CampaignAttribution));
			}
			if (instance.CountryCode != null)
			{
				// Key 242,8 works out as 114 + 1024 = 1138, which is field 142 with wire type 2.
				stream.WriteByte(242);
				stream.WriteByte(8);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.CountryCode));
			}
			stream.WriteByte(96);
			ProtocolParser.WriteBool(stream, instance.Verified);
			stream.WriteByte(104);
			ProtocolParser.WriteBool(stream, instance.Ganav);
			if (instance._IapIds != null)
			{
				foreach (string property2 in instance._IapIds)
				{
					// Key 114 is field 14 with wire type 2, repeated once per string. A null
					// element in _IapIds makes Encoding.UTF8.GetBytes throw an
					// ArgumentNullException partway through the message.
					stream.WriteByte(114);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(property2));
				}
			}
			stream.WriteByte(120);
			ProtocolParser.WriteUInt32(stream, instance.Visits);
			// From field 16 upward, field << 3 is at least 128, so every key needs two bytes. Here
			// 128,1 gives 0 + 128 = 128, which is field 16 as a varint.
			stream.WriteByte(128);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.IsSoundEnabled);
			stream.WriteByte(136);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.IsMusicEnabled);
			if (instance.SelectedLanguage != null)
			{
				stream.WriteByte(146);
				stream.WriteByte(1);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.SelectedLanguage));
			}
			stream.WriteByte(152);
			stream.WriteByte(1);
			ProtocolParser.WriteUInt32(stream, instance.FtueIndex);
			stream.WriteByte(160);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.IsNotificationsDisabled);
			stream.WriteByte(168);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.IsVibrationDisabled);
			// Key 177,1 gives 49 + 128 = 177 = 22 * 8 + 1, so field 22 has wire type 1, a fixed 8
			// bytes. InstallTime must make bw.Write emit exactly 8 bytes, or every later key would
			// be read at the wrong offset.
			stream.WriteByte(177);
			stream.WriteByte(1);
			bw.Write(instance.InstallTime);
			stream.WriteByte(184);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.RatedGame);
			stream.WriteByte(192);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.SentFeedback);
			stream.WriteByte(200);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.OpenedFacebook);
			stream.WriteByte(208);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.LoggedInToFacebook);
			stream.WriteByte(216);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.LoggedInToGameCenter);
			stream.WriteByte(224);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.LoggedInToGooglePlay);
			// Shares its first byte with the tag just above but is a different field: 224,1 is field
			// 28, while 224,10 gives 96 + 1280 = 1376, which is field 172.
			stream.WriteByte(224);
			stream.WriteByte(10);
			ProtocolParser.WriteBool(stream, instance.LoggedInToGoogle);
			stream.WriteByte(232);
			stream.WriteByte(1);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ShouldLoginToGooglePlay);
			stream.WriteByte(232);
			stream.WriteByte(10);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ShouldLoginToGoogle);
			stream.WriteByte(240);
			stream.WriteByte(1);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ShopEngagement);
			stream.WriteByte(248);
			stream.WriteByte(1);
			ProtocolParser.WriteBool(stream, instance.GiveRewardToFacebookLogin);
			stream.WriteByte(128);
			stream.WriteByte(2);
			ProtocolParser.WriteBool(stream, instance.SyncToCloud);
			if (instance.NotificationsPermissionRequests != null)
			{
				foreach (GameState.NotificationsRequestPlacement property3 in instance.NotificationsPermissionRequests)
				{
					// NotificationsPermissionRequests is a repeated enum written unpacked. Each
					// element repeats key 232,9, which is 104 + 1152 = 1256 = field 157 as a
					// varint.
					stream.WriteByte(232);
					stream.WriteByte(9);
					ProtocolParser.WriteUInt64(stream, (ulong)property3);
				}
			}
			// Key 137,2 gives 9 + 256 = 265 = 33 * 8 + 1, so field 33 is fixed64.
			// LastShareScoreTime just below is 145,2, which is field 34, also 8 bytes.
			stream.WriteByte(137);
			stream.WriteByte(2);
			bw.Write(instance.LastShareGameTime);
			stream.WriteByte(145);
			stream.WriteByte(2);
			bw.Write(instance.LastShareScoreTime);
			stream.WriteByte(152);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.MaxFriendsPlaying);
			// Key 208,9 gives 80 + 1152 = 1232, which is field 154. It sits between fields 35 and
			// 36 here, so a new field can go anywhere in this sequence as long as its key bytes
			// match its number.
			stream.WriteByte(208);
			stream.WriteByte(9);
			ProtocolParser.WriteUInt32(stream, instance.LastMaxStageRateUsShown);
			stream.WriteByte(160);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.Coins);
			stream.WriteByte(168);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.CoinsMille);
			stream.WriteByte(176);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.Gems);
			stream.WriteByte(184);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.PrestigePoints);
			// Key 128,9 gives 0 + 1152 = 1152, which is field 144. Key 176,12 just below gives 48
			// + 1536 = 1584, which is field 198.
			stream.WriteByte(128);
			stream.WriteByte(9);
			ProtocolParser.WriteUInt32(stream, instance.SkillPoints);
			stream.WriteByte(176);
			stream.WriteByte(12);
			ProtocolParser.WriteUInt32(stream, instance.GoopPoints);
			stream.WriteByte(192);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.Xp);
			stream.WriteByte(200);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.XpLevel);
			// Key 213,2 gives 85 + 256 = 341 = 42 * 8 + 5. Wire type 5 is fixed32, so XpProgress
			// must make bw.Write emit exactly 4 bytes.
			stream.WriteByte(213);
			stream.WriteByte(2);
			bw.Write(instance.XpProgress);
			stream.WriteByte(216);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.TotalCoinsEarned);
			stream.WriteByte(224);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.TotalCoinsEarnedMille);
			stream.WriteByte(232);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.TotalCoinsSpent);
			stream.WriteByte(240);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.TotalCoinsSpentMille);
			// Key 184,6 gives 56 + 768 = 824, which is field 103. The key after it is 192,6, which
			// is field 104. Both are written inside the run of fields 43 to 48.
			stream.WriteByte(184);
			stream.WriteByte(6);
			ProtocolParser.WriteUInt32(stream, instance.TotalCoinsLost);
			stream.WriteByte(192);
			stream.WriteByte(6);
			ProtocolParser.WriteUInt32(stream, instance.TotalCoinsLostMille);
			stream.WriteByte(248);
			stream.WriteByte(2);
			ProtocolParser.WriteUInt32(stream, instance.TotalGemsEarned);
			stream.WriteByte(128);
			stream.WriteByte(3);
			ProtocolParser.WriteUInt32(stream, instance.TotalGemsSpent);
			stream.WriteByte(136);
			stream.WriteByte(3);
			ProtocolParser.WriteUInt32(stream, instance.TotalPrestigePointsEarned);
			stream.WriteByte(144);
			stream.WriteByte(3);
			ProtocolParser.WriteUInt32(stream, instance.TotalPrestigePointsSpent);
			stream.WriteByte(136);
			stream.WriteByte(9);
			ProtocolParser.WriteUInt32(stream, instance.TotalSkillPointsEarned);
			stream.WriteByte(144);
			stream.WriteByte(9);
			ProtocolParser.WriteUInt32(stream, instance.TotalSkillPointsSpent);
			stream.WriteByte(216);
			stream.WriteByte(11);
			ProtocolParser.WriteUInt32(stream, instance.TotalGoopPointsEarned);
			stream.WriteByte(224);
			stream.WriteByte(11);
			ProtocolParser.WriteUInt32(stream, instance.TotalGoopPointsSpent);
			stream.WriteByte(152);
			stream.WriteByte(3);
			// Key 152,3 gives 24 + 384 = 408, which is field 51. IsPirate is cast to ulong and
			// written as a varint, like the other enum-typed values in this method.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.IsPirate);
			stream.WriteByte(161);
			stream.WriteByte(3);
			bw.Write(instance.StarterPackTimeout);
			stream.WriteByte(169);
			stream.WriteByte(3);
			bw.Write(instance.DiscountsStartTime);
			// Key 178,3 gives 50 + 384 = 434 = 54 * 8 + 2, so field 54 is a length-delimited
			// string, written only when set.
			if (instance.CurrentDiscountedPack != null)
			{
				stream.WriteByte(178);
				stream.WriteByte(3);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.CurrentDiscountedPack));
			}
			stream.WriteByte(185);
			stream.WriteByte(3);
			bw.Write(instance.CurrentDiscountTimeout);
			stream.WriteByte(192);
			stream.WriteByte(3);
			ProtocolParser.WriteBool(stream, instance.OfferedKillerPack);
			if (instance.ServerUserId != null)
			{
				// Key 178,9 gives 50 + 1152 = 1202 = 150 * 8 + 2, so ServerUserId is field 150.
				stream.WriteByte(178);
				stream.WriteByte(9);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ServerUserId));
			}
			stream.WriteByte(128);
			stream.WriteByte(10);
			ProtocolParser.WriteUInt32(stream, instance.ZaltarexId);
			stream.WriteByte(136);
			stream.WriteByte(10);
			ProtocolParser.WriteUInt32(stream, instance.LastModified);
			if (instance.ClanId != null)
			{
				stream.WriteByte(186);
				stream.WriteByte(9);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ClanId));
			}
			stream.WriteByte(224);
			stream.WriteByte(9);
			ProtocolParser.WriteUInt32(stream, instance.LastPayedClanChallengeLevel);
			// Key 249,9 gives 121 + 1152 = 1273 = 159 * 8 + 1, so this value is fixed64.
			stream.WriteByte(249);
			stream.WriteByte(9);
			bw.Write(instance.LastCollectedClanGiftTime);
			stream.WriteByte(160);
			stream.WriteByte(10);
			ProtocolParser.WriteUInt32(stream, instance.EquipmentLastModified);
			stream.WriteByte(168);
			stream.WriteByte(10);
			ProtocolParser.WriteUInt32(stream, instance.GoopLastModified);
			stream.WriteByte(176);
			stream.WriteByte(10);
			ProtocolParser.WriteUInt32(stream, instance.ArtifactsLastModified);
			stream.WriteByte(184);
			stream.WriteByte(10);
			ProtocolParser.WriteUInt32(stream, instance.SkillsLastModified);
			stream.WriteByte(192);
			stream.WriteByte(10);
			ProtocolParser.WriteUInt32(stream, instance.AchievementsLastModified);
			stream.WriteByte(200);
			stream.WriteByte(10);
			ProtocolParser.WriteUInt32(stream, instance.CurrencyLastModified);
			// Key 136,12 gives 8 + 1536 = 1544, which is field 193. The two keys after it are
			// fields 194 and 195.
			stream.WriteByte(136);
			stream.WriteByte(12);
			ProtocolParser.WriteUInt32(stream, instance.GardenSkillsLastModified);
			stream.WriteByte(144);
			stream.WriteByte(12);
			ProtocolParser.WriteUInt32(stream, instance.GardenFlowersLastModified);
			stream.WriteByte(152);
			stream.WriteByte(12);
			ProtocolParser.WriteUInt32(stream, instance.GardenPatchesLastModified);
			if (instance._LinkedProviders != null)
			{
				foreach (GameState._AccountLinkProvider property4 in instance._LinkedProviders)
				{
					// Key 240,10 gives 112 + 1280 = 1392, which is field 174, repeated once per
					// linked provider.
					stream.WriteByte(240);
					stream.WriteByte(10);
					ProtocolParser.WriteUInt64(stream, (ulong)property4);
				}
			}
			if (instance.RemoteGiftId != null)
			{
				stream.WriteByte(250);
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.RemoteGiftId));
			}
			if (instance.SavedJsonConfig != null)
			{
				// Key 202,3 gives 74 + 384 = 458 = 57 * 8 + 2. The whole string goes out as one
				// length-prefixed UTF-8 block, so its size sets the size of the length varint: a
				// 200-byte string needs two length bytes.
				stream.WriteByte(202);
				stream.WriteByte(3);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.SavedJsonConfig));
			}
			stream.WriteByte(208);
			stream.WriteByte(3);
			ProtocolParser.WriteUInt32(stream, instance.MessageId);
			if (instance.ShownTutorials != null)
			{
				foreach (string shownTutorials in instance.ShownTutorials)
				{
					stream.WriteByte(218);
					stream.WriteByte(3);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(shownTutorials));
				}
			}
			if (instance.ShownComics != null)
			{
				foreach (string shownComics in instance.ShownComics)
				{
					stream.WriteByte(226);
					stream.WriteByte(3);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(shownComics));
				}
			}
			stream.WriteByte(233);
			stream.WriteByte(3);
			bw.Write(instance.LastVisitDate);
			stream.WriteByte(240);
			stream.WriteByte(3);
			ProtocolParser.WriteBool(stream, instance.FirstVisitToday);
			stream.WriteByte(248);
			stream.WriteByte(3);
			ProtocolParser.WriteUInt32(stream, instance.ConsecutiveDailyVisits);
			if (instance._Timeouts != null)
			{
				foreach (GameState.Timeout property5 in instance._Timeouts)
				{
					// Key 130,4 gives 2 + 512 = 514 = 64 * 8 + 2. The shared scratch stream is
					// reused here after the owned-games loop, so the reset on the next line is
					// what keeps those bytes out.
					stream.WriteByte(130);
					stream.WriteByte(4);
					__msg_stream.SetLength(0L);
					GameState.Timeout.Serialize(__msg_stream, property5);
					uint __msg_size2 = (uint)__msg_stream.Length;
					ProtocolParser.WriteUInt32(stream, __msg_size2);
					stream.Write(__msg_stream.GetBuffer(), 0, (int)__msg_size2);
				}
			}
			// SpecialOffer is a single optional message. When it is null, neither its key 138,4
			// (field 65) nor a length is written.
			if (instance.SpecialOffer != null)
			{
				stream.WriteByte(138);
				stream.WriteByte(4);
				__msg_stream.SetLength(0L);
				GameState.SpecialOfferData.Serialize(__msg_stream, instance.SpecialOffer);
				uint __msg_size3 = (uint)__msg_stream.Length;
				ProtocolParser.WriteUInt32(stream, __msg_size3);
				stream.Write(__msg_stream.GetBuffer(), 0, (int)__msg_size3);
			}
			if (instance.BoughtPacks != null)
			{
				foreach (string boughtPacks in instance.BoughtPacks)
				{
					stream.WriteByte(146);
					stream.WriteByte(4);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(boughtPacks));
				}
			}
			stream.WriteByte(152);
			stream.WriteByte(4);
			ProtocolParser.WriteUInt32(stream, instance.CurrencyPackIndex);
			stream.WriteByte(160);
			stream.WriteByte(4);
			ProtocolParser.WriteUInt32(stream, instance.DailyVisitsNumber);
			if (instance.ShownPopupsByProgress != null)
			{
				foreach (uint property6 in instance.ShownPopupsByProgress)
				{
					// Key 152,10 gives 24 + 1280 = 1304, which is field 163. Every uint is written
					// with its own key, so a zero element still costs three bytes: 152, 10, 0.
					stream.WriteByte(152);
					stream.WriteByte(10);
					ProtocolParser.WriteUInt32(stream, property6);
				}
			}
			stream.WriteByte(168);
			stream.WriteByte(4);
			ProtocolParser.WriteUInt32(stream, instance.InterstitialPopupCounter);
			if (instance.PromisedRewards != null)
			{
				foreach (GameState.PromisedReward property7 in instance.PromisedRewards)
				{
					stream.WriteByte(186);
					stream.WriteByte(4);
					__msg_stream.SetLength(0L);
					GameState.PromisedReward.Serialize(__msg_stream, property7);
					uint __msg_size4 = (uint)__msg_stream.Length;
					ProtocolParser.WriteUInt32(stream, __msg_size4);
					stream.Write(__msg_stream.GetBuffer(), 0, (int)__msg_size4);
				}
			}
			if (instance.PromisedSmallChests != null)
			{
				foreach (uint property8 in instance.PromisedSmallChests)
				{
					// Key 128,8 gives 0 + 1024 = 1024, which is field 128. The medium and large
					// chest lists after it are fields 129 and 130.
					stream.WriteByte(128);
					stream.WriteByte(8);
					ProtocolParser.WriteUInt32(stream, property8);
				}
			}
			if (instance.PromisedMediumChests != null)
			{
				foreach (uint property9 in instance.PromisedMediumChests)
				{
					stream.WriteByte(136);
					stream.WriteByte(8);
					ProtocolParser.WriteUInt32(stream, property9);
				}
			}
			if (instance.PromisedLargeChests != null)
			{
				foreach (uint property10 in instance.PromisedLargeChests)
				{
					stream.WriteByte(144);
					stream.WriteByte(8);
					ProtocolParser.WriteUInt32(stream, property10);
				}
			}
			stream.WriteByte(192);
			stream.WriteByte(4);
			ProtocolParser.WriteBool(stream, instance.UseScientificNotation);
			stream.WriteByte(200);
			stream.WriteByte(4);
			ProtocolParser.WriteBool(stream, instance.IsRoundingEnabled);
			stream.WriteByte(208);
			stream.WriteByte(4);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.BulkPurchaseMode);
			stream.WriteByte(216);
			stream.WriteByte(4);
			ProtocolParser.WriteBool(stream, instance.GotUtcTime);
			// Key 225,4 gives 97 + 512 = 609 = 76 * 8 + 1. The next two keys are fields 77 and 78,
			// and all three values are 8 bytes through bw.
			stream.WriteByte(225);
			stream.WriteByte(4);
			bw.Write(instance.LastUtcTime);
			stream.WriteByte(233);
			stream.WriteByte(4);
			bw.Write(instance.MatchingDeviceTime);
			stream.WriteByte(241);
			stream.WriteByte(4);
			bw.Write(instance.StateSaveTime);
			// Key 193,9 gives 65 + 1152 = 1217 = 152 * 8 + 1, so GamePauseTime is fixed64.
			stream.WriteByte(193);
			stream.WriteByte(9);
			bw.Write(instance.GamePauseTime);
			stream.WriteByte(248);
			stream.WriteByte(4);
			// Keys 248,4 and 128,5 are fields 79 and 80. They are written from the
			// underscore-prefixed members directly, not from any wrapper.
			ProtocolParser.WriteUInt32(stream, instance._OfflineReward);
			stream.WriteByte(128);
			stream.WriteByte(5);
			ProtocolParser.WriteUInt32(stream, instance._OfflineRewardMille);
			if (instance.ShopOffers != null)
			{
				foreach (GameState.ShopOffer property11 in instance.ShopOffers)
				{
					// Key 218,6 gives 90 + 768 = 858 = 107 * 8 + 2, one copy per shop offer.
					stream.WriteByte(218);
					stream.WriteByte(6);
					__msg_stream.SetLength(0L);
					GameState.ShopOffer.Serialize(__msg_stream, property11);
					uint __msg_size5 = (uint)__msg_stream.Length;
					ProtocolParser.WriteUInt32(stream, __msg_size5);
					stream.Write(__msg_stream.GetBuffer(), 0, (int)__msg_size5);
				}
			}
			stream.WriteByte(225);
			stream.WriteByte(6);
			bw.Write(instance.ShopOffersTimeout);
			stream.WriteByte(241);
			stream.WriteByte(9);
			bw.Write(instance.SpecificShopOffersTimeout);
			stream.WriteByte(168);
			stream.WriteByte(9);
			ProtocolParser.WriteUInt32(stream, instance.LastBossOfferStage);
			if (instance.HeroLevels != null)
			{
				foreach (uint property12 in instance.HeroLevels)
				{
					stream.WriteByte(136);
					stream.WriteByte(5);
					ProtocolParser.WriteUInt32(stream, property12);
				}
			}
			if (instance.NextHeroSkillToBuy != null)
			{
				foreach (uint property13 in instance.NextHeroSkillToBuy)
				{
					stream.WriteByte(144);
					stream.WriteByte(5);
					ProtocolParser.WriteUInt32(stream, property13);
				}
			}
			if (instance.Spells != null)
			{
				foreach (GameState.SpellLevel property14 in instance.Spells)
				{
					// Key 154,5 gives 26 + 640 = 666 = 83 * 8 + 2. Each SpellLevel goes through
					// the same reset, serialize, length, copy steps as the other nested lists.
					stream.WriteByte(154);
					stream.WriteByte(5);
					__msg_stream.SetLength(0L);
					GameState.SpellLevel.Serialize(__msg_stream, property14);
					uint __msg_size6 = (uint)__msg_stream.Length;
					ProtocolParser.WriteUInt32(stream, __msg_size6);
					stream.Write(__msg_stream.GetBuffer(), 0, (int)__msg_size6);
				}
			}
			// Key 161,5 gives 33 + 640 = 673 = 84 * 8 + 1, so Mana is written as 8 fixed bytes.
			stream.WriteByte(161);
			stream.WriteByte(5);
			bw.Write(instance.Mana);
			stream.WriteByte(168);
			stream.WriteByte(5);
			ProtocolParser.WriteUInt32(stream, instance.Stage);
			stream.WriteByte(176);
			stream.WriteByte(5);
			ProtocolParser.WriteUInt32(stream, instance.MonstersKilledInStage);
			stream.WriteByte(184);
			stream.WriteByte(5);
			ProtocolParser.WriteUInt32(stream, instance._UncollectedCoins);
			stream.WriteByte(192);
			stream.WriteByte(5);
			ProtocolParser.WriteUInt32(stream, instance._UncollectedCoinsMille);
			if (instance.UncollectedEquipment != null)
			{
				foreach (uint property15 in instance.UncollectedEquipment)
				{
					stream.WriteByte(232);
					stream.WriteByte(6);
					ProtocolParser.WriteUInt32(stream, property15);
				}
			}
			if (instance.UncollectedSkillPoints != null)
			{
				foreach (uint property16 in instance.UncollectedSkillPoints)
				{
					// Key 160,9 gives 32 + 1152 = 1184, which is field 148, once per uncollected
					// entry.
					stream.WriteByte(160);
					stream.WriteByte(9);
					ProtocolParser.WriteUInt32(stream, property16);
				}
			}
			// Key 160,7 gives 32 + 896 = 928, which is field 116. CurrentOrbRewardSource below
			// uses 136,11, which is field 177.
			stream.WriteByte(160);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CurrentOrbReward);
			stream.WriteByte(136);
			stream.WriteByte(11);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CurrentOrbRewardSource);
			stream.WriteByte(201);
			stream.WriteByte(5);
			bw.Write(instance.LastPrestigeTime);
			stream.WriteByte(128);
			stream.WriteByte(11);
			ProtocolParser.WriteUInt32(stream, instance.LastPrestigeStage);
			// Key 128,7 gives 0 + 896 = 896, which is field 112. Key 168,12 below gives 40 + 1536
			// = 1576, which is field 197.
			stream.WriteByte(128);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance.EquipmentFarmingDrops);
			stream.WriteByte(168);
			stream.WriteByte(12);
			ProtocolParser.WriteUInt32(stream, instance.GemsPaidToServer);
			stream.WriteByte(208);
			stream.WriteByte(5);
			ProtocolParser.WriteUInt32(stream, instance.TotalTaps);
			stream.WriteByte(216);
			stream.WriteByte(5);
			ProtocolParser.WriteUInt32(stream, instance.CriticalHits);
			stream.WriteByte(224);
			stream.WriteByte(5);
			ProtocolParser.WriteUInt32(stream, instance.TotalBossesKilled);
			stream.WriteByte(232);
			stream.WriteByte(5);
			ProtocolParser.WriteUInt32(stream, instance.TotalMonstersKilled);
			stream.WriteByte(240);
			stream.WriteByte(5);
			ProtocolParser.WriteUInt32(stream, instance.TotalGiftMonstersKilled);
			stream.WriteByte(240);
			stream.WriteByte(6);
			ProtocolParser.WriteUInt32(stream, instance.TotalGiftsCollected);
			stream.WriteByte(248);
			stream.WriteByte(6);
			ProtocolParser.WriteUInt32(stream, instance.TotalGiftsSpawned);
			stream.WriteByte(184);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance.TotalPowerupsUsed);
			stream.WriteByte(192);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance.TotalSpellsUsed);
			stream.WriteByte(200);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance.TotalEquipmentEarned);
			stream.WriteByte(208);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance.MaxOwnedArtifacts);
			stream.WriteByte(216);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance.MaxTotalHeroLevels);
			stream.WriteByte(224);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance._MaxHeroDps);
			stream.WriteByte(232);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance._MaxHeroDpsMille);
			stream.WriteByte(240);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance.MaxUnlockedHeroes);
			if (instance.MaxHeroLevels != null)
			{
				foreach (uint property17 in instance.MaxHeroLevels)
				{
					stream.WriteByte(248);
					stream.WriteByte(7);
					ProtocolParser.WriteUInt32(stream, property17);
				}
			}
			if (instance.ArtifactLevels != null)
			{
				foreach (uint property18 in instance.ArtifactLevels)
				{
					stream.WriteByte(200);
					stream.WriteByte(6);
					ProtocolParser.WriteUInt32(stream, property18);
				}
			}
			if (instance.SoldArtifacts != null)
			{
				foreach (uint property19 in instance.SoldArtifacts)
				{
					stream.WriteByte(208);
					stream.WriteByte(6);
					ProtocolParser.WriteUInt32(stream, property19);
				}
			}
			if (instance.PetShardLevels != null)
			{
				foreach (uint property20 in instance.PetShardLevels)
				{
					// Key 128,6 gives 0 + 768 = 768, which is field 96, one per pet shard level.
					stream.WriteByte(128);
					stream.WriteByte(6);
					ProtocolParser.WriteUInt32(stream, property20);
				}
			}
			stream.WriteByte(136);
			stream.WriteByte(6);
			ProtocolParser.WriteUInt32(stream, instance.ActivePetShard);
			// Key 145,6 gives 17 + 768 = 785 = 98 * 8 + 1, so NewPetShardTime is fixed64.
			stream.WriteByte(145);
			stream.WriteByte(6);
			bw.Write(instance.NewPetShardTime);
			stream.WriteByte(152);
			stream.WriteByte(6);
			ProtocolParser.WriteUInt32(stream, instance.PetShardsToCollect);
			if (instance._AchievementsClaimedTier != null)
			{
				foreach (GameState.AchievementClaimedTier property21 in instance._AchievementsClaimedTier)
				{
					// Key 170,7 gives 42 + 896 = 938 = 117 * 8 + 2, one copy per claimed tier.
					stream.WriteByte(170);
					stream.WriteByte(7);
					__msg_stream.SetLength(0L);
					GameState.AchievementClaimedTier.Serialize(__msg_stream, property21);
					uint __msg_size7 = (uint)__msg_stream.Length;
					ProtocolParser.WriteUInt32(stream, __msg_size7);
					stream.Write(__msg_stream.GetBuffer(), 0, (int)__msg_size7);
				}
			}
			stream.WriteByte(176);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance.TotalAchievementsClaimed);
			stream.WriteByte(137);
			stream.WriteByte(7);
			bw.Write(instance.CoinsMultiplierTimerEndTime);
			stream.WriteByte(145);
			stream.WriteByte(7);
			bw.Write(instance.CoinsMultiplierTimerMaxEndTime);
			stream.WriteByte(160);
			stream.WriteByte(6);
			ProtocolParser.WriteUInt32(stream, instance.MaxStage);
			stream.WriteByte(168);
			stream.WriteByte(6);
			ProtocolParser.WriteUInt32(stream, instance.TimesPrestiged);
			if (instance.OwnedEquipment != null)
			{
				foreach (GameState.Equipment property22 in instance.OwnedEquipment)
				{
					// Key 178,6 gives 50 + 768 = 818 = 102 * 8 + 2, one copy per owned equipment
					// item.
					stream.WriteByte(178);
					stream.WriteByte(6);
					__msg_stream.SetLength(0L);
					GameState.Equipment.Serialize(__msg_stream, property22);
					uint __msg_size8 = (uint)__msg_stream.Length;
					ProtocolParser.WriteUInt32(stream, __msg_size8);
					stream.Write(__msg_stream.GetBuffer(), 0, (int)__msg_size8);
				}
			}
			stream.WriteByte(144);
			stream.WriteByte(11);
			ProtocolParser.WriteUInt32(stream, instance.EquipmentCapacity);
			if (instance.HeroWeaponLevels != null)
			{
				foreach (uint property23 in instance.HeroWeaponLevels)
				{
					stream.WriteByte(248);
					stream.WriteByte(5);
					ProtocolParser.WriteUInt32(stream, property23);
				}
			}
			stream.WriteByte(152);
			stream.WriteByte(7);
			ProtocolParser.WriteUInt32(stream, instance.OwnedManaRefills);
			// Key 153,8 gives 25 + 1024 = 1049 = 131 * 8 + 1, so FirstGiftTime is 8 bytes.
			stream.WriteByte(153);
			stream.WriteByte(8);
			bw.Write(instance.FirstGiftTime);
			if (instance.ClaimedDays != null)
			{
				foreach (uint property24 in instance.ClaimedDays)
				{
					stream.WriteByte(160);
					stream.WriteByte(8);
					ProtocolParser.WriteUInt32(stream, property24);
				}
			}
			stream.WriteByte(168);
			stream.WriteByte(8);
			ProtocolParser.WriteUInt32(stream, instance.LastCheckedInDay);
			if (instance.TournamentId != null)
			{
				stream.WriteByte(178);
				stream.WriteByte(8);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.TournamentId));
			}
			stream.WriteByte(185);
			stream.WriteByte(8);
			bw.Write(instance.TournamentStartTime);
			if (instance.Username != null)
			{
				stream.WriteByte(194);
				stream.WriteByte(8);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Username));
			}
			stream.WriteByte(200);
			stream.WriteByte(8);
			ProtocolParser.WriteUInt32(stream, instance.TournamentMaxStage);
			stream.WriteByte(208);
			stream.WriteByte(8);
			ProtocolParser.WriteUInt32(stream, instance.TournamentBracket);
			if (instance.TournamentBonusType != null)
			{
				stream.WriteByte(218);
				stream.WriteByte(8);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.TournamentBonusType));
			}
			// Key 229,8 gives 101 + 1024 = 1125 = 140 * 8 + 5, so TournamentBonusValue is fixed32
			// and must be 4 bytes wide.
			stream.WriteByte(229);
			stream.WriteByte(8);
			bw.Write(instance.TournamentBonusValue);
			stream.WriteByte(232);
			stream.WriteByte(8);
			ProtocolParser.WriteBool(stream, instance.NeedToClaimTournamentReward);
			// Key 253,8 gives 125 + 1024 = 1149 = 143 * 8 + 5, so CoinsFactor is also written as 4
			// fixed bytes.
			stream.WriteByte(253);
			stream.WriteByte(8);
			bw.Write(instance.CoinsFactor);
			if (instance.SkillsUpgradeLevels != null)
			{
				foreach (uint property25 in instance.SkillsUpgradeLevels)
				{
					stream.WriteByte(152);
					stream.WriteByte(9);
					ProtocolParser.WriteUInt32(stream, property25);
				}
			}
			stream.WriteByte(216);
			stream.WriteByte(9);
			ProtocolParser.WriteUInt32(stream, instance.SkillsResetCount);
			stream.WriteByte(152);
			stream.WriteByte(11);
			ProtocolParser.WriteUInt32(stream, instance.CurrentOfferTier);
			stream.WriteByte(160);
			stream.WriteByte(11);
			ProtocolParser.WriteUInt32(stream, instance.OffersOfferedInTier);
			if (instance.CurrentOffer != null)
			{
				stream.WriteByte(170);
				stream.WriteByte(11);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.CurrentOffer));
			}
			stream.WriteByte(176);
			stream.WriteByte(11);
			ProtocolParser.WriteBool(stream, instance.DidBuyCurrentOffer);
			// Key 201,11 gives 73 + 1408 = 1481 = 185 * 8 + 1, so this timeout is fixed64.
			stream.WriteByte(201);
			stream.WriteByte(11);
			bw.Write(instance.LastSeenOfferTimeout);
			stream.WriteByte(208);
			stream.WriteByte(11);
			ProtocolParser.WriteUInt32(stream, instance.TotalOffersOffered);
			// Key 192,12 gives 64 + 1536 = 1600, which is field 200, the highest field number this
			// method writes.
			stream.WriteByte(192);
			stream.WriteByte(12);
			ProtocolParser.WriteUInt32(stream, instance.RewardedVideosSeenCount);
			if (instance.MediaSource != null)
			{
				stream.WriteByte(186);
				stream.WriteByte(11);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.MediaSource));
			}
			if (instance.Campaign != null)
			{
				stream.WriteByte(194);
				stream.WriteByte(11);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Campaign));
			}
			if (instance.EventEquipmentUnlocked != null)
			{
				foreach (string eventEquipmentUnlocked in instance.EventEquipmentUnlocked)
				{
					// Key 210,10 gives 82 + 1280 = 1362 = 170 * 8 + 2. The claimed-events list
					// below uses 218,10, which is field 171.
					stream.WriteByte(210);
					stream.WriteByte(10);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(eventEquipmentUnlocked));
				}
			}
			if (instance.ClaimedRewardEvents != null)
			{
				foreach (string claimedRewardEvents in instance.ClaimedRewardEvents)
				{
					stream.WriteByte(218);
					stream.WriteByte(10);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(claimedRewardEvents));
				}
			}
			if (instance.GardenSkills != null)
			{
				foreach (uint property26 in instance.GardenSkills)
				{
					stream.WriteByte(232);
					stream.WriteByte(11);
					ProtocolParser.WriteUInt32(stream, property26);
				}
			}
			if (instance._GardenFlowers != null)
			{
				foreach (GameState.GardenFlower property27 in instance._GardenFlowers)
				{
					// Key 130,12 gives 2 + 1536 = 1538 = 192 * 8 + 2. GardenPatches below uses
					// 162,12, which is field 196.
					stream.WriteByte(130);
					stream.WriteByte(12);
					__msg_stream.SetLength(0L);
					GameState.GardenFlower.Serialize(__msg_stream, property27);
					uint __msg_size9 = (uint)__msg_stream.Length;
					ProtocolParser.WriteUInt32(stream, __msg_size9);
					stream.Write(__msg_stream.GetBuffer(), 0, (int)__msg_size9);
				}
			}
			if (instance.GardenPatches != null)
			{
				foreach (GameState.GardenPatch property28 in instance.GardenPatches)
				{
					stream.WriteByte(162);
					stream.WriteByte(12);
					__msg_stream.SetLength(0L);
					GameState.GardenPatch.Serialize(__msg_stream, property28);
					uint __msg_size10 = (uint)__msg_stream.Length;
					ProtocolParser.WriteUInt32(stream, __msg_size10);
					stream.Write(__msg_stream.GetBuffer(), 0, (int)__msg_size10);
				}
			}
			if (instance.GardenConfigData != null)
			{
				// Key 242,11 gives 114 + 1408 = 1522 = 190 * 8 + 2. The next string uses 250,11,
				// which is field 191.
				stream.WriteByte(242);
				stream.WriteByte(11);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.GardenConfigData));
			}
			if (instance.GardenConfigETag != null)
			{
				stream.WriteByte(250);
				stream.WriteByte(11);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.GardenConfigETag));
			}
			stream.WriteByte(184);
			stream.WriteByte(12);
			ProtocolParser.WriteBool(stream, instance.DidDefeatGardenBoss);
			// Key 176,4 gives 48 + 512 = 560, which is field 70. It is written last, after fields
			// numbered as high as 200.
			stream.WriteByte(176);
			stream.WriteByte(4);
			ProtocolParser.WriteUInt32(stream, instance._Placeholder);
			// The scratch stream goes back to the shared pool here, so any nested message added to
			// this method has to be written before this line.
			ProtocolParser.Stack.Push(__msg_stream);
		}
	}
}
