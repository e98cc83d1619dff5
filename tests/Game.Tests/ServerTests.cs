/*
 * Exercises the server layer through the mock API that the started game uses. Mock replies arrive
 * between 0.9 s and 1.1 s after a call and carry the error set in that call's mock field. Some
 * tests set mock fields between Boot and StartGame so they are in place before the game starts.
 * Call wraps a request so a test waits 1.1 s and gets the reply back. Later tests cover
 * ServerConnectionController's error texts and maintenance, the clan edit form, three message
 * generators and a forced garden sync.
 */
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
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Game.Tests
{
    public class ServerTests : GameTestBase
    {
        /// <summary>
        /// Read from the controller asset on each access, so it returns whichever API the started
        /// game holds.
        /// </summary>
        static iServerAPI Server => Asset<ServerConnectionController>().ServerAPI;

        /// <summary>
        /// Passes a callback that stores the reply, waits 1.1 s so the delayed reply has come, then
        /// casts; if no reply came, the result is null.
        /// </summary>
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
            Boot();
            MockServerAPI mock = MockServerAPI.Instance;
            // The error field is set between Boot and StartGame, so it is in place when the game
            // starts using the mock.
            Set(mock, "errorType_JoinClan", ServerErrorEnum.ClanNotFound);
            StartGame();
            Assert.Same(mock, Server);

            SignInCallbackParameters signIn = null;
            ParamsBase join = null;
            Server.SignIn("player", reply => signIn = reply);
            Server.JoinClan("clan", reply => join = reply);
            // At 0.9 s neither reply has arrived and nobody is signed in; another 0.2 s brings
            // both.
            Wait(0.9f);
            Assert.Null(signIn);
            Assert.Null(join);
            Assert.False(Server.IsUserSignedIn());
            Wait(0.2f);

            Assert.Equal(ServerErrorEnum.Success, signIn.serverError);
            Assert.False(string.IsNullOrEmpty(signIn.userToken));
            Assert.True(Server.IsUserSignedIn());
            // JoinClan answers with the error its field was set to.
            Assert.Equal(ServerErrorEnum.ClanNotFound, join.serverError);
        }

        [Fact]
        public void NotSignedInAnswersAtOnceServerDownBringsTheBackTimeAndPurchasesFailUnlessSet()
        {
            Boot();
            MockServerAPI mock = MockServerAPI.Instance;
            Set(mock, "errorType_GetClanDetailsById", ServerErrorEnum.NotSignedIn);
            Set(mock, "errorType_ClaimGift", ServerErrorEnum.ServerDown);
            Set(mock, "serverBackTime", 1234L);
            StartGame();

            ParamsBase details = null;
            Server.GetClanDetailsById("clan", 0, reply => details = reply);
            // A NotSignedIn error comes back inside the call itself, with no wait.
            Assert.Equal(ServerErrorEnum.NotSignedIn, details.serverError);
            ParamsBase gift = Call<ParamsBase>(cb => Server.ClaimGift("gift", cb));
            Assert.Equal(ServerErrorEnum.ServerDown, gift.serverError);
            // A ServerDown reply carries the back time set on the mock.
            Assert.Equal(1234L, gift.serverBackTime);

            // With its error field not set by the test, ValidateIAP refuses and returns no
            // transaction id; once set to Success, it echoes the transaction id t1.
            var refused = Call<ValidateIAPCallbackParameters>(cb => Server.ValidateIAP("t1", "receipt", "USD", "0.99", false, false, cb));
            Assert.Equal(ServerErrorEnum.ValidationFailed, refused.serverError);
            Assert.Null(refused.transactionId);
            Set(mock, "errorType_ValidateIAP", ServerErrorEnum.Success);
            var validated = Call<ValidateIAPCallbackParameters>(cb => Server.ValidateIAP("t1", "receipt", "USD", "0.99", false, false, cb));
            Assert.Equal("t1", validated.transactionId);
        }

        [Fact]
        public void ARefusedGardenUnlockShowsTheTextOfItsErrorAfterTheServersDelay()
        {
            BootAndStart();
            List<FailedToUnlockGardenPatchMessage> failed = Record<FailedToUnlockGardenPatchMessage>();

            // Asks to unlock patch 2 at price 0; the refusal arrives only after the server's
            // delay, and the information popup then shows that error's text.
            Tap(Set(Set(ScriptableObject.CreateInstance<RequestUnlockGardenPatchMessageGenerator>(), "patchNumber", 2), "price", 0));
            Wait(0.9f);
            Assert.Empty(failed);
            Wait(0.2f);

            Assert.Equal(2, Assert.Single(failed).PatchNumber);
            Assert.Equal("Unlock the previous patch first.", UIManager.instance.GetPopupParameters(Menu.InformationPopup.ToString())["text"]);
        }

        [Fact]
        public void AnErrorIsReportedWithItsTextAndDetailsOrTheFallbackAndServerDownStartsTheMaintenance()
        {
            BootAndStart();
            ServerConnectionController connection = Asset<ServerConnectionController>();
            List<ServerDownMessage> down = Record<ServerDownMessage>();

            // Known errors map to fixed texts, and GeneralError falls back to a generic text with
            // the details appended. ValidationFailed for UnlockGardenPatch gives UGP, the error
            // name and the details, e.g. "Exception: boom" becomes "Ex:" and "boom" on separate
            // lines.
            Assert.Equal("This patch is still locked.", connection.ReportError("AssignGoop", new ParamsBase(ServerErrorEnum.PatchIsLocked, "p3")));
            Assert.Equal("Something went wrong: boom", connection.ReportError("ClaimGift", new ParamsBase(ServerErrorEnum.GeneralError, "boom")));
            Assert.Equal("UGP: ValidationFailed\nEx:\nboom", connection.ReportError("UnlockGardenPatch", new ParamsBase(ServerErrorEnum.ValidationFailed, "Exception: boom")));
            // A back time 60 s ahead makes a ServerDown report send one ServerDownMessage and put
            // the controller into maintenance.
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

            // A back time 10 s ahead starts maintenance, and the remaining time reads 9 or 10
            // depending on elapsed time and rounding; 12 s later it has passed and reads 0, not a
            // negative value.
            maintenance.ServerBackTimestamp = (int)RealUtcTime.RealTime + 10;
            Assert.True(connection.IsServerMaintenance);
            Assert.InRange(maintenance.GetTimeInSeconds(), 9, 10);

            Wait(12f);
            Assert.False(connection.IsServerMaintenance);
            Assert.Equal(0, maintenance.GetTimeInSeconds());
        }

        /// <summary>The clan form as the scene holds it (name and description inputs below it), for a player past stage 14.</summary>
        EditClanModelUIController ClanForm(ClanModel clan)
        {
            BootAndStart();
            // MaxStage 14 bounds which stage requirements the form will offer, as the wrap-around
            // test shows.
            GameState.Instance.MaxStage = 14;
            GameObject form = new GameObject("EditClan");
            EditClanModelUIController controller = form.AddComponent<EditClanModelUIController>();
            Set(controller, "clanModel", clan);
            // The two inputs are parented in order, name then description, which the next test
            // expects UpdateName and UpdateDescription to pick up.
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
            ClanModel clan = ScriptableObject.CreateInstance<ClanModel>();
            EditClanModelUIController form = ClanForm(clan);
            List<ClanModelUpdatedMessage> updates = Record<ClanModelUpdatedMessage>();

            // From a new clan, one increase each gives a stage requirement of 10 and 7 kick days;
            // the four edits send two update messages in all, and the last carries this clan.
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
            ClanModel clan = ScriptableObject.CreateInstance<ClanModel>();
            EditClanModelUIController form = ClanForm(clan);

            // A second increase brings the requirement back to 0, and decreasing from 0 goes to
            // 10; kick days wrap too, down from the start gives 14 and up from 14 gives 3.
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
            // Values set on the generators' private fields are expected to reappear on the
            // messages they send.
            Set(downGenerator, "serverBackTime", 5000L);
            ClanChallengeMonsterHitMessageGenerator hitGenerator = ScriptableObject.CreateInstance<ClanChallengeMonsterHitMessageGenerator>();
            Set(hitGenerator, "hpBeforeHit", 40);
            Set(hitGenerator, "monsterPosition", new Vector2(1f, 2f));

            Tap(downGenerator);
            Tap(ScriptableObject.CreateInstance<VersionTooLowMessageGenerator>());
            Tap(hitGenerator);

            Assert.Equal(5000L, Assert.Single(down).serverBackTime);
            // The version message is the shared instance, not a new object.
            Assert.Same(VersionTooLowMessage.instance, Assert.Single(tooLow));
            ClanChallengeMonsterHitMessage hit = Assert.Single(hits);
            Assert.Equal(40, hit.HpBeforeHit);
            Assert.Equal(new Vector2(1f, 2f), hit.MonsterPosition);
        }

        [Fact]
        public void ForcingAGardenSyncReadsTheGardenBackAndTellsWhichFlowersCame()
        {
            BootAndStart();
            // A local unlocked flower with Order 4; after the sync, its order is expected in
            // FlowersToUpdate.
            GameState.Instance._GardenFlowers.Add(new GameState.GardenFlower { Order = 4, State = GameState.GardenFlowerState.Unlocked });
            List<FlowersUpdatedFromServerMessage> updates = Record<FlowersUpdatedFromServerMessage>();

            Asset<ServerConnectionController>().ForceSyncGarden();
            // This patch is added after the sync request but before the reply, and the test
            // expects it to be gone afterwards, so the reply's garden replaces the local patches.
            GameState.Instance.GardenPatches.Add(new GameState.GardenPatch { Flower = 4 });
            Wait(1.1f);

            Assert.Equal(new List<int> { 4 }, Assert.Single(updates).FlowersToUpdate);
            Assert.Empty(GameState.Instance.GardenPatches);
        }
    }
}
