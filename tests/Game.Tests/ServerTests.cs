using System;
using System.Collections.Generic;
using System.Reflection;
using Product;
using Product.Server;
using Product.UI;
using Product.Garden;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zaltarex;
using Zaltarex.Utils;

namespace Game.Tests
{
    public class ServerTests : GameTestBase
    {
        /// <summary>Boots the game with the mock server answering after one second.</summary>
        MockServerAPI BootWithServer()
        {
            Boot();
            Set(MockServerAPI.Instance, "serverResponseDelay", 1f);
            return MockServerAPI.Instance;
        }

        static iServerAPI Server => Asset<ServerConnectionController>().ServerAPI;

        static T Call<T>(Action<GeneralCallback> call) where T : ParamsBase
        {
            ParamsBase reply = null;
            call(r => reply = r);
            Wait(1.1f);
            return (T)reply;
        }

        [Fact]
        public void TheServerAnswersAfterItsDelayWithTheResultAndErrorOfItsFields()
        {
            MockServerAPI mock = BootWithServer();
            Set(mock, "errorType_JoinClan", ServerErrorEnum.ClanNotFound);
            StartGame();
            Assert.Same(mock, Server);

            SignInCallbackParameters signIn = null;
            ParamsBase join = null;
            Server.SignIn("player", reply => signIn = reply);
            Server.JoinClan("clan", reply => join = reply);
            Wait(0.9f);
            Assert.Null(signIn);
            Assert.Null(join);
            Assert.False(Server.IsUserSignedIn());
            Wait(0.2f);

            Assert.Equal(ServerErrorEnum.Success, signIn.serverError);
            Assert.False(string.IsNullOrEmpty(signIn.userToken));
            Assert.True(Server.IsUserSignedIn());
            Assert.Equal(ServerErrorEnum.ClanNotFound, join.serverError);
        }

        [Fact]
        public void NotSignedInAnswersAtOnceServerDownBringsTheBackTimeAndPurchasesFailUnlessSet()
        {
            MockServerAPI mock = BootWithServer();
            Set(mock, "errorType_GetClanDetailsById", ServerErrorEnum.NotSignedIn);
            Set(mock, "errorType_ClaimGift", ServerErrorEnum.ServerDown);
            Set(mock, "serverBackTime", 1234L);
            StartGame();

            ParamsBase details = null;
            Server.GetClanDetailsById("clan", 0, reply => details = reply);
            Assert.Equal(ServerErrorEnum.NotSignedIn, details.serverError);
            ParamsBase gift = Call<ParamsBase>(cb => Server.ClaimGift("gift", cb));
            Assert.Equal(ServerErrorEnum.ServerDown, gift.serverError);
            Assert.Equal(1234L, gift.serverBackTime);

            var refused = Call<ValidateIAPCallbackParameters>(cb => Server.ValidateIAP("t1", "receipt", "USD", "0.99", false, false, cb));
            Assert.Equal(ServerErrorEnum.ValidationFailed, refused.serverError);
            Assert.Null(refused.transactionId);
            Set(mock, "errorType_ValidateIAP", ServerErrorEnum.Success);
            var validated = Call<ValidateIAPCallbackParameters>(cb => Server.ValidateIAP("t1", "receipt", "USD", "0.99", false, false, cb));
            Assert.Equal("t1", validated.transactionId);
        }

        [Fact]
        public void AnErrorIsReportedWithItsTextOrTheFallbackWithTheDetails()
        {
            Boot();
            LocalizedTextModel text = Set(Set(ScriptableObject.CreateInstance<LocalizedTextModel>(), "id", "error.patch"), "defaultText", "Patch locked");
            Set(Asset<ServerErrorMessagesModel>(), "errorMessages", new[]
            {
                new ServerErrorMessagesModel.ErrorMessage { errorCode = "PatchIsLocked", errorMessage = text, addErrorDetails = true },
            });
            StartGame();
            ServerConnectionController connection = Asset<ServerConnectionController>();
            List<ServerDownMessage> down = Record<ServerDownMessage>();

            Assert.Equal("Patch locked: p3", connection.ReportError("AssignGoop", new ParamsBase(ServerErrorEnum.PatchIsLocked, "p3")));
            Assert.Equal("UGP: GeneralError\nEx:\nboom", connection.ReportError("UnlockGardenPatch", new ParamsBase(ServerErrorEnum.GeneralError, "Exception: boom")));
            ParamsBase serverDown = new ParamsBase(ServerErrorEnum.ServerDown, null) { serverBackTime = (long)RealUtcTime.RealTime + 60 };
            connection.ReportError("Login", serverDown);

            Assert.Single(down);
            Assert.True(connection.IsServerMaintenance);
        }

        [Fact]
        public void MaintenanceCountsDownToTheBackTimeAndEndsWhenItHasPassed()
        {
            BootAndStart();
            ServerConnectionController connection = Asset<ServerConnectionController>();
            ServerMaintenanceModel maintenance = Asset<ServerMaintenanceModel>();
            Assert.False(connection.IsServerMaintenance);

            maintenance.ServerBackTimestamp = (int)RealUtcTime.RealTime + 10;
            Assert.True(connection.IsServerMaintenance);
            Assert.InRange(maintenance.GetTimeInSeconds(), 9, 10);

            Wait(12f);
            Assert.False(connection.IsServerMaintenance);
            Assert.Equal(0, maintenance.GetTimeInSeconds());
        }

        EditClanModelUIController ClanForm(ClanModel clan)
        {
            Set(ClansSettingsModel.Instance, "clanMinMaxStageOptions", new[] { 0, 10, 20, 30 });
            Set(ClansSettingsModel.Instance, "clanAutoKickDaysOptions", new[] { 3, 7, 14 });
            StartGame();
            GameState.Instance.MaxStage = 14;
            GameObject form = new GameObject("EditClan");
            EditClanModelUIController controller = form.AddComponent<EditClanModelUIController>();
            Set(controller, "clanModel", clan);
            foreach (string text in new[] { "Blobs", "We tap" })
            {
                InputField input = new GameObject("Input").AddComponent<InputField>();
                input.transform.SetParent(form.transform);
                input.text = text;
            }
            return controller;
        }

        [Fact]
        public void TheClanFormEditsTheClanAndSendsTheUpdate()
        {
            Boot();
            ClanModel clan = ScriptableObject.CreateInstance<ClanModel>();
            EditClanModelUIController form = ClanForm(clan);
            List<ClanModelUpdatedMessage> updates = Record<ClanModelUpdatedMessage>();

            form.UpdateName();
            form.UpdateDescription();
            form.IncreaseMaxStageRequirement();
            form.IncreaseAutoKickDays();

            Assert.Equal("Blobs", clan.Name);
            Assert.Equal("We tap", clan.Description);
            Assert.Equal(10, clan.MaxStageRequirement);
            Assert.Equal(7, clan.AutoKickDays);
            Assert.Equal(2, updates.Count);
            Assert.Same(clan, updates[1].ClanModel);
        }

        [Fact]
        public void TheClanFormSkipsStagesBeyondThePlayersReachAndWrapsAroundItsOptions()
        {
            Boot();
            ClanModel clan = ScriptableObject.CreateInstance<ClanModel>();
            EditClanModelUIController form = ClanForm(clan);

            form.IncreaseMaxStageRequirement();
            form.IncreaseMaxStageRequirement();
            Assert.Equal(0, clan.MaxStageRequirement);
            form.DecreaseMaxStageRequirement();
            Assert.Equal(10, clan.MaxStageRequirement);
            form.DecreaseAutoKickDays();
            Assert.Equal(14, clan.AutoKickDays);
            form.IncreaseAutoKickDays();
            Assert.Equal(3, clan.AutoKickDays);
        }

        [Fact]
        public void TheServerDownVersionTooLowAndClanChallengeHitMessagesGoOutFromTheirGenerators()
        {
            BootAndStart();
            List<ServerDownMessage> down = Record<ServerDownMessage>();
            List<VersionTooLowMessage> tooLow = Record<VersionTooLowMessage>();
            List<ClanChallengeMonsterHitMessage> hits = Record<ClanChallengeMonsterHitMessage>();
            ServerDownMessageGenerator downGenerator = ScriptableObject.CreateInstance<ServerDownMessageGenerator>();
            Set(downGenerator, "serverBackTime", 5000L);
            ClanChallengeMonsterHitMessageGenerator hitGenerator = ScriptableObject.CreateInstance<ClanChallengeMonsterHitMessageGenerator>();
            Set(hitGenerator, "hpBeforeHit", 40);
            Set(hitGenerator, "monsterPosition", new Vector2(1f, 2f));

            Tap(downGenerator);
            Tap(ScriptableObject.CreateInstance<VersionTooLowMessageGenerator>());
            Tap(hitGenerator);

            Assert.Equal(5000L, Assert.Single(down).serverBackTime);
            Assert.Same(VersionTooLowMessage.instance, Assert.Single(tooLow));
            ClanChallengeMonsterHitMessage hit = Assert.Single(hits);
            Assert.Equal(40, hit.HpBeforeHit);
            Assert.Equal(new Vector2(1f, 2f), hit.MonsterPosition);
        }

        [Fact]
        public void ForcingAGardenSyncReadsTheGardenBackAndTellsWhichFlowersCame()
        {
            BootWithServer();
            StartGame();
            GameState.Instance._GardenFlowers.Add(new GameState.GardenFlower { Order = 4, State = GameState.GardenFlowerState.Unlocked });
            List<FlowersUpdatedFromServerMessage> updates = Record<FlowersUpdatedFromServerMessage>();

            Asset<ServerConnectionController>().ForceSyncGarden();
            Wait(1.1f);

            Assert.Equal(new List<int> { 4 }, Assert.Single(updates).FlowersToUpdate);
        }

        /// <summary>Flowers 0, 1, 2 of garden levels 0, 1, 2 in a garden of level 1 (3 from stage 40); flower 1 bonds with goop 1; goops 1 and 3 are owned.</summary>
        MockServerAPI BootGarden(params GameState.GardenPatch[] patches)
        {
            MockServerAPI mock = BootWithServer();
            Set(mock, "flowerBondGoops", new[] { 0, 1, 0 });
            Set(mock, "harvestDurationInHours", 8);
            Set(mock, "harvestPoints", new MathsUtils.IntRange { min = 10, max = 20 });
            StartGame();
            GameState.Instance.GardenConfigData = "{\"levels\":{\"1\":{\"maxStage\":1},\"3\":{\"maxStage\":40}}}";
            for (int order = 0; order < 3; order++)
            {
                GardenFlowerModel flower = Set(ScriptableObject.CreateInstance<GardenFlowerModel>(), "order", order);
                flower.RequiredGardenLevel = order;
                GardenFlowersCollectionModel.RegisterFlower(flower);
            }
            GameState.Instance.GardenPatches.AddRange(patches);
            GameState.Instance.PetShardLevels.AddRange(new uint[] { 1, 0, 2 });
            return mock;
        }

        [Fact]
        public void PatchesUnlockInOrderAndGrowAFlowerOfTheGardenLevel()
        {
            BootGarden(new GameState.GardenPatch { Flower = 0 });

            Assert.Equal(ServerErrorEnum.AlreadyUnlockedPatch, Call<ParamsBase>(cb => Server.UnlockPatch(1, 50, cb)).serverError);
            Assert.Equal(ServerErrorEnum.PreviousPatchLocked, Call<ParamsBase>(cb => Server.UnlockPatch(3, 50, cb)).serverError);
            var unlocked = Call<UnlockGardenPatchCallbackParameters>(cb => Server.UnlockPatch(2, 50, cb));
            Assert.Equal(ServerErrorEnum.Success, unlocked.serverError);
            Assert.Equal(1, unlocked.flowerOrder);
            GameState.Instance.MaxStage = 40;
            Assert.Equal(ServerErrorEnum.InvalidGardenLevel, Call<ParamsBase>(cb => Server.UnlockPatch(2, 50, cb)).serverError);
        }

        [Fact]
        public void AGoopGoesOnlyToAnUnlockedEmptyPatchAndBondsWithItsFlower()
        {
            BootGarden(new GameState.GardenPatch { Flower = 1 }, new GameState.GardenPatch { Flower = 2, Goop = 3 });

            Assert.Equal(ServerErrorEnum.PatchIsLocked, Call<ParamsBase>(cb => Server.AssignGoopToPatch(3, 1, cb)).serverError);
            Assert.Equal(ServerErrorEnum.AlreadyAssignedPatch, Call<ParamsBase>(cb => Server.AssignGoopToPatch(2, 1, cb)).serverError);
            Assert.Equal(ServerErrorEnum.GoopNotFound, Call<ParamsBase>(cb => Server.AssignGoopToPatch(1, 2, cb)).serverError);
            long now = TimeUtils.NowUnixTimestamp();
            var assigned = Call<AssignGoopToPatchCallbackParameters>(cb => Server.AssignGoopToPatch(1, 1, cb));
            Assert.Equal(ServerErrorEnum.Success, assigned.serverError);
            Assert.InRange(assigned.timeout, now + 8 * 3600, now + 8 * 3600 + 2);
            Assert.Equal(1, assigned.bond);
            Assert.Equal(0, Call<AssignGoopToPatchCallbackParameters>(cb => Server.AssignGoopToPatch(1, 3, cb)).bond);
        }

        [Fact]
        public void AHarvestIsClaimedOnceItsTimerEndsOrSpedUpAndTellsAFirstClaim()
        {
            uint now = (uint)TimeUtils.NowUnixTimestamp();
            BootGarden(new GameState.GardenPatch { Flower = 1 },
                new GameState.GardenPatch { Flower = 2, Goop = 3, Timeout = now + 3600 },
                new GameState.GardenPatch { Flower = 1, Goop = 1, Timeout = now - 1 });
            GameState.Instance._GardenFlowers.Add(new GameState.GardenFlower { Order = 1, State = GameState.GardenFlowerState.Claimed });

            Assert.Equal(ServerErrorEnum.NoGoopInPatch, Call<ParamsBase>(cb => Server.ClaimPatchReward(1, cb)).serverError);
            Assert.Equal(ServerErrorEnum.PatchTimerStillActive, Call<ParamsBase>(cb => Server.ClaimPatchReward(2, cb)).serverError);
            var spedUp = Call<ClaimPatchRewardCallbackParameters>(cb => Server.SpeedUpHarvest(2, 10, cb));
            Assert.Equal(ServerErrorEnum.Success, spedUp.serverError);
            Assert.True(spedUp.isFlowerFirstClaim);
            var claimed = Call<ClaimPatchRewardCallbackParameters>(cb => Server.ClaimPatchReward(3, cb));
            Assert.Equal(ServerErrorEnum.Success, claimed.serverError);
            Assert.False(claimed.isFlowerFirstClaim);
            Assert.Equal(1, claimed.newFlower);
            Assert.InRange(claimed.reward, 10, 20);
        }
    }
}
