using Product.Events;
using Product.UI;
using UnityEngine;
using Xunit;
using Zaltarex;

namespace Game.Tests
{
    public class OfferTests : GameTestBase
    {
        [Fact]
        public void TheEventPrizesBadgeShowsWhetherTheEventsSetPrizesWereClaimed()
        {
            BootAndStart();
            ScheduledSpecialEventModel halloween = Set(ScriptableObject.CreateInstance<ScheduledSpecialEventModel>(), "eventName", "Halloween");
            DrawIfClaimedEventSetPrizes claimed = Set(new GameObject("badge").AddComponent<DrawIfClaimedEventSetPrizes>(), "eventModel", halloween);
            Assert.False(claimed.ShouldDraw());

            GameState.Instance.ClaimedRewardEvents.Add("Halloween");

            Assert.True(claimed.ShouldDraw());
        }
    }
}
