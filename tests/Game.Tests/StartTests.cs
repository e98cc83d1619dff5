/*
 * Checks the start-up sequence and the engine plumbing the game relies on. A save written before
 * Boot is read back, work queued on the controller runs on a later frame, and CoroutineUtils
 * delays follow either scaled or real time. Messages flow from generators and animation events
 * through GlobalMessagesHub. Time moves only when a test calls EngineLoop.Step or Wait, so every
 * timing assertion falls between explicit steps. The last test pins down how the hub behaves when
 * handlers unsubscribe and dispatch again in the middle of a dispatch.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Product;
using UnityEngine;
using Xunit;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Game.Tests
{
    public class StartTests : GameTestBase
    {
        [Fact]
        public void TheStartLoadsTheSaveAndRunsFrames()
        {
            GameStateManager.Load();
            GameState.Instance.Stage = 41;
            GameStateManager.Save();
            // Clearing the instance makes Boot rebuild GameState from the saved data, so Stage 41
            // can only come from the save.
            GameState.Instance = null;

            GameController game = Boot();

            Assert.Same(game, GameController.Instance);
            Assert.Equal(41u, GameState.Instance.Stage);
            // Boot alone leaves the game not loaded; StartGame completes loading.
            Assert.False(game.IsGameLoaded);
            StartGame();
            Assert.True(game.IsGameLoaded);

            int runs = 0;
            // The action does not run at once, and after two frames it has run exactly once, so it
            // is dropped after running rather than repeated every frame.
            game.ExecuteOnUpdate(() => runs++);
            Assert.Equal(0, runs);
            EngineLoop.Step(FRAME);
            EngineLoop.Step(FRAME);
            Assert.Equal(1, runs);
        }

        [Fact]
        public void DelaysFireOnceTheirTimeHasPassedAndStopCancelsThem()
        {
            GameController game = Boot();
            StartGame();
            int fired = 0, cancelled = 0, real = 0;
            CoroutineUtils.DelaySeconds(game, () => fired++, 1f);
            Coroutine stopped = CoroutineUtils.DelaySeconds(game, () => cancelled++, 1f);
            // Stopping the returned coroutine cancels its delay before it fires.
            game.StopCoroutine(stopped);
            // 0.9 s is short of the 1 s delay. Another 0.2 s makes 1.1 s and fires it, and a
            // further 2 s shows that it fires only once.
            Wait(0.9f);
            Assert.Equal(0, fired);
            Wait(0.2f);
            Assert.Equal(1, fired);
            Wait(2f);
            Assert.Equal(1, fired);
            Assert.Equal(0, cancelled);

            // With time frozen, only the real-time delay fires within 1 s; the scaled 0.5 s delay
            // never elapses, so fired stays at 1.
            Time.timeScale = 0f;
            CoroutineUtils.DelayRealSeconds(game, () => real++, 0.5f);
            CoroutineUtils.DelaySeconds(game, () => fired++, 0.5f);
            Wait(1f);
            Assert.Equal(1, real);
            Assert.Equal(1, fired);
        }

        [Fact]
        public void AnAnimationEventDispatchesItsMessageToItsHandlersOnly()
        {
            BootAndStart();
            List<GoopMegaHitSkillActivatedMessage> megaHits = Record<GoopMegaHitSkillActivatedMessage>();
            List<GoopTapForGoldSkillActivatedMessage> others = Record<GoopTapForGoldSkillActivatedMessage>();
            GameObject animated = new GameObject("animated");
            AnimatorEventMessageDispatcher dispatcher = animated.AddComponent<AnimatorEventMessageDispatcher>();
            // The private messagesToDispatch list is set by reflection to a single generator, so
            // Dispatch(0) sends that generator's message.
            typeof(AnimatorEventMessageDispatcher).GetField("messagesToDispatch", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(dispatcher, new UnityEngine.Object[] { ScriptableObject.CreateInstance<GoopMegaHitSkillActivatedMessageGenerator>() });

            dispatcher.Dispatch(0);
            // Index 1 is past the single entry: it sends nothing and does not throw.
            dispatcher.Dispatch(1);

            // The test never adds an Animator, yet the object has one after the dispatcher is
            // added.
            Assert.NotNull(animated.GetComponent<Animator>());
            // The recorded message is the generator's shared static instance, and a handler of
            // another message type receives nothing.
            Assert.Same(GoopMegaHitSkillActivatedMessage.instance, Assert.Single(megaHits));
            Assert.Empty(others);
        }

        [Fact]
        public void AGeneratorWithoutAStaticInstanceMakesANewMessageEachTime()
        {
            BootAndStart();
            List<RequestCollectOfflineRewardMessage> requests = Record<RequestCollectOfflineRewardMessage>();
            RequestCollectOfflineRewardMessageGenerator generator = ScriptableObject.CreateInstance<RequestCollectOfflineRewardMessageGenerator>();

            // Without a static instance, each tap creates a fresh message, so the two recorded
            // messages are different objects.
            Tap(generator);
            Tap(generator);

            Assert.Equal(2, requests.Count);
            Assert.NotSame(requests[0], requests[1]);
            Assert.Equal(typeof(RequestCollectOfflineRewardMessage), generator.GetMessageType());
        }

        [Fact]
        public void TheHubRoutesByExactTypeAndToleratesChangesDuringADispatch()
        {
            BootAndStart();
            List<string> log = new List<string>();
            Handler second = new Handler("second", log);
            // On its first message, first unsubscribes both handlers from BaseMessage and then
            // dispatches a DerivedMessage from inside the running dispatch.
            Handler first = new Handler("first", log, self =>
            {
                GlobalMessagesHub.Instance.Unsubscribe<BaseMessage>(self);
                GlobalMessagesHub.Instance.Unsubscribe<BaseMessage>(second);
                GlobalMessagesHub.Instance.Dispatch(new DerivedMessage());
            });
            GlobalMessagesHub.Instance.Subscribe<BaseMessage>(first);
            // first is subscribed twice, through the generic and the Type overloads, yet it logs
            // only once.
            GlobalMessagesHub.Instance.Subscribe(typeof(BaseMessage), first);
            GlobalMessagesHub.Instance.Subscribe<BaseMessage>(second);
            // second also takes DerivedMessage by that exact type, and first does not, so the
            // nested DerivedMessage reaches only second even though it derives from BaseMessage.
            GlobalMessagesHub.Instance.Subscribe<DerivedMessage>(second);

            // Trace: the first dispatch logs first, then the nested DerivedMessage logs second,
            // then the outer dispatch still reaches second although it was unsubscribed during
            // that dispatch. The second dispatch finds no BaseMessage handler and logs nothing.
            GlobalMessagesHub.Instance.Dispatch(new BaseMessage());
            GlobalMessagesHub.Instance.Dispatch(new BaseMessage());

            Assert.Equal(new[] { "first BaseMessage", "second DerivedMessage", "second BaseMessage" }, log);
        }

        class BaseMessage { }

        class DerivedMessage : BaseMessage { }

        /// <summary>
        /// Handler that logs its name and the message's runtime type name, then passes itself to
        /// the optional callback so the callback can unsubscribe it.
        /// </summary>
        class Handler : IMessageHandler
        {
            readonly string name;
            readonly List<string> log;
            readonly Action<Handler> onMessage;

            public Handler(string name, List<string> log, Action<Handler> onMessage = null)
            {
                this.name = name;
                this.log = log;
                this.onMessage = onMessage;
            }

            public void OnMessage<T>(T message) where T : class
            {
                log.Add(name + " " + message.GetType().Name);
                onMessage?.Invoke(this);
            }
        }
    }
}
