/*
 * Exercises the rewarded-video flow. Each offline-reward test first calls
 * BootWithOfflineRewardVideo, which sets up the shared request generator and the two recorded
 * reply lists. The test then arms the ad network's placement with an outcome, taps the request and
 * advances time with Wait before checking the replies. Other tests check that view components hide
 * or draw according to video availability or their model's fields. The last test checks that a
 * watched power-up video sends a reward message naming that power-up.
 */
using System.Collections.Generic;
using AdNetwork;
using Product;
using Product.Settings;
using Product.UI;
using UnityEngine;
using Xunit;
using Zaltarex;
using Zaltarex.Advertising;
using Zaltarex.UI;

namespace Game.Tests
{
    public class RewardedVideoTests : GameTestBase
    {
        /// <summary>
        /// Placement the offline-reward tests arm; the watched-video test expects this arming alone
        /// to make the tapped request's video pay out.
        /// </summary>
        const string PLACEMENT = "DoubleOfflineCoins";

        /// <summary>
        /// xUnit builds a new test-class instance per test, so these three start null and are only
        /// set by BootWithOfflineRewardVideo; tests that skip it must not read them.
        /// </summary>
        List<RequestCollectOfflineRewardMessage> collected;
        List<OfflineRewardRewardedVideoFailedMessage> failed;
        RequestOfflineRewardRewardedVideoMessageGeneratorPredicate request;

        void BootWithOfflineRewardVideo()
        {
            // Recording starts after BootAndStart, so the lists are meant to hold only replies to
            // the taps that follow.
            BootAndStart();
            request = ScriptableObject.CreateInstance<RequestOfflineRewardRewardedVideoMessageGeneratorPredicate>();
            collected = Record<RequestCollectOfflineRewardMessage>();
            failed = Record<OfflineRewardRewardedVideoFailedMessage>();
        }

        [Fact]
        public void AWatchedVideoPaysTheRequestAndIsCounted()
        {
            BootWithOfflineRewardVideo();
            RewardedVideoNetwork.Arm(PLACEMENT, AdOutcome.Watched);

            Tap(request);
            // Input is expected to be off as soon as the request is tapped, before any time
            // passes.
            Assert.False(UIManager.instance.IsInputEnabled);
            Wait(0.5f);

            // After 0.5 s the watched video has produced exactly one collect request and raised
            // the seen counter from 0 to 1.
            Assert.Single(collected);
            Assert.Empty(failed);
            Assert.Equal(1u, GameState.Instance.RewardedVideosSeenCount);
            // Input comes back only later; 2.5 s after the tap it must be enabled again.
            Wait(2f);
            Assert.True(UIManager.instance.IsInputEnabled);
        }

        [Fact]
        public void WithoutAVideoTheInfoShowsAndNoReplyGoesOut()
        {
            BootWithOfflineRewardVideo();
            // Nothing is armed for the power-up request below either, so no reward may be recorded
            // from it.
            List<PowerUpRewardMessage> rewards = Record<PowerUpRewardMessage>();

            Tap(request);
            Wait(3f);
            Assert.True(UIManager.instance.IsPopupShown("InformationPopup"));
            // The popup is hidden first, so the second check proves the power-up request showed it
            // again rather than finding the old one.
            UIManager.instance.HidePopup("InformationPopup");
            Tap((Zaltarex.Messages.IMessageGenerator)Resources.Load("PowerUpVideoRequest"));
            Wait(3f);

            Assert.True(UIManager.instance.IsPopupShown("InformationPopup"));
            Assert.Empty(collected);
            Assert.Empty(failed);
            Assert.Empty(rewards);
        }

        [Fact]
        public void ASkippedVideoFailsTheRequestAfterTheGraceTime()
        {
            BootWithOfflineRewardVideo();
            RewardedVideoNetwork.Arm(PLACEMENT, AdOutcome.Skipped);

            Tap(request);
            // At 1 s the skip has not yet failed the request; by 3 s it has, so the grace time
            // ends between the two.
            Wait(1f);
            Assert.Empty(failed);
            Wait(2f);

            Assert.Single(failed);
            Assert.Empty(collected);
        }

        [Fact]
        public void AVideoThatFailsFailsTheRequestAtOnce()
        {
            BootWithOfflineRewardVideo();
            RewardedVideoNetwork.Arm(PLACEMENT, AdOutcome.Failed);

            Tap(request);
            Wait(0.3f);

            Assert.Single(failed);
            // A second tap is expected to add no further failure, so the list stays at one entry.
            Tap(request);
            Wait(0.3f);
            Assert.Single(failed);
        }

        [Fact]
        public void AVideoButtonShowsOnlyWhileAVideoIsAvailable()
        {
            BootAndStart();
            GameObject button = new GameObject("rv button");
            // The object stays inactive while its components are added and their private fields
            // set, so Unity runs their start-up only once the fields are in place.
            button.SetActive(false);
            button.AddComponent<UIController>();
            // Set returns the component it was given, which lets both private fields be set in one
            // chained call.
            Set(Set(button.AddComponent<DrawIfShouldShowRV>(), "placement", "GiftGems"), "drawIfShouldShowRV", true);
            button.SetActive(true);
            EngineLoop.Step(FRAME);

            button.GetComponent<UIController>().Refresh();
            // With nothing armed for GiftGems, the refresh hides the button; arming it and
            // refreshing again shows it.
            Assert.False(button.activeSelf);
            RewardedVideoNetwork.Arm("GiftGems", AdOutcome.Watched);
            button.GetComponent<UIController>().Refresh();

            Assert.True(button.activeSelf);
            Ads.ShowRewardedVideo("GiftGems");
            Wait(0.3f);
        }

        [Fact]
        public void TheOfflineRewardViewsReadTheirModel()
        {
            BootAndStart();
            OfflineRewardModel model = Asset<OfflineRewardModel>();
            DrawIfAdvancedStagesOffline advanced = Set(new GameObject("advanced").AddComponent<DrawIfAdvancedStagesOffline>(), "offlineRewardModel", model);
            Set(advanced, "drawIfAdvancedStages", true);
            DrawIfOfflineRewardLimitedByTournamentMaxStage limited = Set(new GameObject("limited").AddComponent<DrawIfOfflineRewardLimitedByTournamentMaxStage>(), "offlineRewardModel", model);

            // With the model at its defaults, both views stay hidden; StagesAdvanced 3 and the
            // tournament flag make both draw.
            Assert.False(advanced.ShouldDraw());
            Assert.False(limited.ShouldDraw());
            model.StagesAdvanced = 3;
            model.IsLimitedByTournamentMaxStage = true;

            Assert.True(advanced.ShouldDraw());
            Assert.True(limited.ShouldDraw());
        }
        [Fact]
        public void AWatchedVideoForAPowerUpRewardsThatPowerUp()
        {
            BootAndStart();
            PowerUpWithDurationSettings autoTapper = Resources.Load<PowerUpWithDurationSettings>("AutoTapperPowerUp");
            List<PowerUpRewardMessage> rewards = Record<PowerUpRewardMessage>();
            RewardedVideoNetwork.Arm("AutoTapperPowerUp", AdOutcome.Watched);
            GameObject button = new GameObject("power-up button");
            button.SetActive(false);

            // The button object stays inactive; the generator component is tapped directly.
            Tap(Set(button.AddComponent<RequestPowerUpRewardedVideoMessageGeneratorComponent>(), "powerUpModel", autoTapper));
            Wait(0.5f);

            // The single reward names AutoTapper as its type and RV as its source.
            Assert.Equal("AutoTapper", Assert.Single(rewards).type);
            Assert.Equal("RV", rewards[0].source);
            DrawIfPowerUpTicking ticking = Set(Set(button.AddComponent<DrawIfPowerUpTicking>(), "powerUpModel", autoTapper), "drawWhenTicking", true);
            Assert.False(ticking.ShouldDraw());
            // An EndTime 30 s past the current real time makes the power-up count as ticking.
            autoTapper.EndTime = Zaltarex.Utils.RealUtcTime.RealTime + 30;
            Assert.True(ticking.ShouldDraw());
        }
    }
}
