/*
 * Exercises the UI layer: UIController objects whose draw conditions, views and triggers react to
 * messages, and UIManager opening and closing menus and popups by name. It also covers
 * placeholders that load prefabs from Resources, a GameObject pool, coloured and translated text,
 * a real-time timer, and animator states that play sounds. Most tests build an inactive
 * GameObject, fill private fields with Set, activate it and step a frame before sending messages.
 * The helpers at the end register prefabs under Gui/, build the private MessageBoolPair type by
 * reflection, and supply counting doubles that the tests read to see how often a view was
 * initialized or drawn or a sound played.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Product;
using Product.Garden;
using SmartLocalization;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zaltarex;
using Zaltarex.Actions;
using Zaltarex.Animation;
using Zaltarex.Audio;
using Zaltarex.Collections;
using Zaltarex.UI;
using Zaltarex.UI.Messages;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class UiTests : GameTestBase
    {
        [Fact]
        public void AViewReactsToAMessageByItsConditionsAndDrawsItsViews()
        {
            BootAndStart();
            RootUIHiddenMessagePredicate closed = ScriptableObject.CreateInstance<RootUIHiddenMessagePredicate>();
            GoopMegaHitSkillActivatedMessageGenerator megaHit = ScriptableObject.CreateInstance<GoopMegaHitSkillActivatedMessageGenerator>();
            UtcTimerProgressModel timer = ScriptableObject.CreateInstance<UtcTimerProgressModel>();
            // The one-second timer is the ui's draw condition, so the ui stays hidden until a
            // second has passed.
            timer.StartTimer(1);
            GameObject badge = Inactive("badge");
            // When the mega-hit trigger runs showBadge, it enables the badge for 5 s.
            EnableForDurationAction showBadge = Set(Set(new GameObject("actor").AddComponent<EnableForDurationAction>(), "objectToEnable", badge), "duration", 5f);
            Behaviour blinking = new GameObject("blinking").AddComponent<Animator>();
            GameObject ui = Inactive("ui");
            ui.AddComponent<UIController>();
            Set(ui.AddComponent<DrawIfProgressComplete>(), "progressModel", timer);
            Animator animator = ui.AddComponent<Animator>();
            // The animator bool closed is set to true when a RootUIHiddenMessage matches the
            // predicate.
            Set(Set(ui.AddComponent<AnimationBoolView>(), "animatorComponent", animator), "messageBools", BoolPairs(closed, "closed", true));
            Image image = ui.AddComponent<Image>();
            Set(ui.AddComponent<ColorView>(), "colorModel", Colour(Color.red));
            EnableDisableOnMessage disable = ui.AddComponent<EnableDisableOnMessage>();
            // The same hidden-UI message disables the blinking Animator.
            Set(Set(disable, "_messages", new Object[] { closed }), "componentToAlter", blinking);
            Set(ui.AddComponent<TriggerOnMessageView>(), "triggers",
                new[] { new TriggerOnMessageView.MessageTriggerConfig { message = megaHit, actions = new ZaltarexAction[] { showBadge } } });
            ui.SetActive(true);
            EngineLoop.Step(FRAME);

            // While the timer runs, the ui is not drawn, and the tap leaves the badge off as well.
            Tap(megaHit);
            Assert.False(ui.activeSelf);
            Assert.False(badge.activeSelf);

            // Once the timer completes, opening and closing ShopTab sends a RootUIHiddenMessage.
            // The ui is then shown, closed is set, the red colour model is drawn and blinking is
            // disabled.
            Wait(1f);
            OpenAndClose("ShopTab");
            Assert.True(ui.activeSelf);
            Assert.True(animator.GetBool("closed"));
            Assert.Equal(Color.red, image.color);
            Assert.False(blinking.enabled);
            Assert.False(badge.activeSelf);
            // Now that the ui is shown, the tap runs the action and the badge appears.
            Tap(megaHit);
            Assert.True(badge.activeSelf);
        }

        [Fact]
        public void AControllerWithAPanelThatStartsHiddenTakesTheGamesMessagesAndTheGardenReportsItsRefusal()
        {
            BootAndStart();
            List<FailedToUnlockGardenPatchMessage> failed = Record<FailedToUnlockGardenPatchMessage>();
            FailedToUnlockGardenPatchMessageGenerator refused = ScriptableObject.CreateInstance<FailedToUnlockGardenPatchMessageGenerator>();
            GameObject ui = Inactive("ui");
            UIController controller = ui.AddComponent<UIController>();
            GameObject panel = Inactive("panel");
            panel.transform.SetParent(ui.transform);
            Animator animator = panel.AddComponent<Animator>();
            // Both of the panel's views react to the refused-unlock message: one sets the bool,
            // the other toggles the Animator.
            Set(Set(panel.AddComponent<AnimationBoolView>(), "animatorComponent", animator), "messageBools", BoolPairs(refused, "refused", true));
            Set(Set(panel.AddComponent<EnableDisableOnMessage>(), "_messages", new Object[] { refused }), "componentToAlter", animator);
            ui.SetActive(true);
            EngineLoop.Step(FRAME);
            // The controller also redraws whenever a root UI is shown.
            controller.SubscribeToRefreshMessage(typeof(RootUIShownMessage));

            // The garden refuses patch 2 at price 0 and reports the refusal with
            // FailedToUnlockGardenPatchMessage.
            Tap(Set(Set(ScriptableObject.CreateInstance<RequestUnlockGardenPatchMessageGenerator>(), "patchNumber", 2), "price", 0));
            Wait(1.1f);

            Assert.Equal(2, Assert.Single(failed).PatchNumber);
            // The panel was inactive when the refusal arrived, so neither view reacted: the bool
            // is unset and the Animator is still enabled.
            Assert.False(animator.GetBool("refused"));
            Assert.True(animator.enabled);

            // Shown, the panel has woken and its views are drawn.
            panel.SetActive(true);
            EngineLoop.Step(FRAME);
            // Once the panel is active, its views take the message, and dispatching it directly
            // sets refused.
            Zaltarex.Messages.GlobalMessagesHub.Instance.Dispatch(new FailedToUnlockGardenPatchMessage(2));
            Assert.True(animator.GetBool("refused"));
        }

        [Fact]
        public void DrawIfNotAllDrawsWhileOneOfItsConditionsFails()
        {
            BootAndStart();
            UtcTimerProgressModel timer = ScriptableObject.CreateInstance<UtcTimerProgressModel>();
            timer.StartTimer(1);
            GameObject conditions = new GameObject("conditions");
            Set(conditions.AddComponent<DrawIfProgressComplete>(), "progressModel", timer);
            // DrawIfNotAll checks the condition components on the conditions object and draws
            // while any of them fails; the timer fails during its first second.
            DrawIfNotAll notAll = Set(new GameObject("notAll").AddComponent<DrawIfNotAll>(), "drawIfConditions", conditions);

            Assert.True(notAll.ShouldDraw());
            Wait(1.1f);
            Assert.False(notAll.ShouldDraw());
        }

        [Fact]
        public void ATriggerRunsItsActions()
        {
            BootAndStart();
            GameObject flash = Inactive("flash");
            GameObject actor = new GameObject("actor");
            // Trigger 0 enables the flash for 1 s. Trigger 1 refreshes the controller, which draws
            // TriggerView and so plays the Spine animation.
            EnableForDurationAction enable = Set(Set(actor.AddComponent<EnableForDurationAction>(), "objectToEnable", flash), "duration", 1f);
            SkeletonAnimation skeleton = actor.AddComponent<SkeletonAnimation>();
            SkeletonAnimationPlayer player = actor.AddComponent<SkeletonAnimationPlayer>();
            player.skeletonAnimation = skeleton;
            PlayRandomSpineAnimationAction play = Set(actor.AddComponent<PlayRandomSpineAnimationAction>(), "skeletonAnimationPlayer", player);
            Set(play, "animations", new[] { new PlayRandomSpineAnimationAction.AnimationConfig { animation = "idle", loop = true, shouldStartFromRandomTime = true } });
            GameObject ui = Inactive("ui");
            UIController controller = ui.AddComponent<UIController>();
            Set(ui.AddComponent<TriggerView>(), "trigger", Config(play));
            ui.SetActive(true);
            RefreshUIAction refresh = Set(actor.AddComponent<RefreshUIAction>(), "controller", controller);
            AnimatorEventTrigger events = Set(actor.AddComponent<AnimatorEventTrigger>(), "triggers", new[] { Config(enable), Config(refresh) });

            // After one firing, the flash is still on at 0.9 s and off at 1.1 s.
            events.ActivateTrigger(0);
            Wait(0.9f);
            Assert.True(flash.activeSelf);
            Wait(0.2f);
            Assert.False(flash.activeSelf);
            // Fired again, and again 0.5 s later; 0.9 s after that, which is 1.4 s after the first
            // of the two, the flash is still on, so a repeat restarts the 1 s duration.
            events.ActivateTrigger(0);
            Wait(0.5f);
            events.ActivateTrigger(0);
            Wait(0.9f);
            Assert.True(flash.activeSelf);

            events.ActivateTrigger(1);
            // Track 0 plays the looped idle animation, started at a random time no later than the
            // animation's end.
            TrackEntry track = skeleton.AnimationState.GetCurrent(0);
            Assert.Equal("idle", track.Animation.Name);
            Assert.InRange(track.TrackTime, 0f, track.AnimationEnd);
        }

        [Fact]
        public void TheGestureSpeedTakesADragAtOnceAndEasesDownFromIt()
        {
            // Runs without booting the game, with ScrollingTest driven on its own.
            ScrollingTest scrolling = new GameObject("scrolling").AddComponent<ScrollingTest>();
            scrolling.dragSpeedVisualizer = new GameObject("drag").transform;
            scrolling.decisionVisualizer = new GameObject("decision").transform;
            scrolling.yFactor = 2;
            Wait(FRAME);

            // A drag of −10 on x sets gestureSpeed to 100 after one frame, and the decision
            // marker's y is that speed times yFactor: 100 × 2 = 200.
            scrolling.OnDrag(new UnityEngine.EventSystems.PointerEventData { delta = new Vector2(-10, 0) });
            Wait(FRAME);
            Assert.Equal((100f, 200f), (scrolling.gestureSpeed, scrolling.decisionVisualizer.position.y));
            // A second without drags eases the speed down into the range 1 to 60. The drag marker
            // drops to y = 0, while the decision marker keeps y = 2 × speed.
            Wait(1f);

            Assert.InRange(scrolling.gestureSpeed, 1f, 60f);
            Assert.Equal((0f, scrolling.gestureSpeed * 2), (scrolling.dragSpeedVisualizer.position.y, scrolling.decisionVisualizer.position.y));
        }

        [Fact]
        public void UIManagerOpensAndClosesMenusAndPopupsByName()
        {
            GameController game = Boot();
            StartGame();
            List<RootUIShownMessage> shown = Record<RootUIShownMessage>();
            List<RootUIHiddenMessage> hidden = Record<RootUIHiddenMessage>();
            List<PopupShownMessage> popups = Record<PopupShownMessage>();
            UIManager ui = UIManager.instance;

            ui.ToggleMenu("GameGuiMenu", null, false);
            ui.ToggleMenu("SkillTreeMenu", null, false);
            ui.ToggleMenu("SkillTreeMenu", null, false);
            // ShowPopup keeps its parameters for GetPopupParameters, and ShowInfo opens
            // InformationPopup with its message under the key text.
            ui.ShowPopup("CosmicBondFoundPopup", new Dictionary<string, string> { { "patch", "2" } });
            ui.ShowInfo("No connection");
            Assert.True(ui.IsPopupShown("CosmicBondFoundPopup"));
            Assert.Equal("2", ui.GetPopupParameters("CosmicBondFoundPopup")["patch"]);
            Assert.Equal("No connection", ui.GetPopupParameters("InformationPopup")["text"]);
            // HideAllPopups reports the popups hidden newest first: InformationPopup, then
            // CosmicBondFoundPopup.
            ui.HideAllPopups();
            ui.DisableInput();
            Assert.False(ui.IsInputEnabled);
            ui.EnableInput();

            // UIManager is a component on the GameController's object.
            Assert.Same(game.GetComponent<UIManager>(), ui);
            Assert.False(ui.IsPopupShown("InformationPopup"));
            Assert.True(ui.IsInputEnabled);
            // Each menu is reported shown once, followed by the two popups. Of the menus, only
            // GameGuiMenu is reported hidden, so the second SkillTreeMenu toggle neither hides it
            // nor shows it again.
            Assert.Equal(new[] { "GameGuiMenu", "SkillTreeMenu", "CosmicBondFoundPopup", "InformationPopup" }, shown.Select(m => m.UIName));
            Assert.Equal(new[] { "CosmicBondFoundPopup", "InformationPopup" }, popups.Select(m => m.Popup));
            Assert.Equal(new[] { "GameGuiMenu", "InformationPopup", "CosmicBondFoundPopup" }, hidden.Select(m => m.UIName));
        }

        [Fact]
        public void APopupMayReopenFromTheHandlerOfItsClosingAndInfoIsTranslated()
        {
            BootAndStart();
            List<RootUIShownMessage> shown = Record<RootUIShownMessage>();
            UIManager ui = UIManager.instance;
            // Reopener shows the popup again from inside the first RootUIHiddenMessage handler, so
            // HidePopup ends with the popup shown and with two shown messages.
            Zaltarex.Messages.GlobalMessagesHub.Instance.Subscribe<RootUIHiddenMessage>(new Reopener());

            ui.ShowPopup("FirstTimeHarvestPopup");
            ui.HidePopup("FirstTimeHarvestPopup");
            Assert.True(ui.IsPopupShown("FirstTimeHarvestPopup"));
            Assert.Equal(2, shown.Count);

            // With no translation for the id, the fallback text Sorry is used; once
            // LanguageManager has a value for the id, that value is shown instead.
            ui.ShowInfoLocalized("Sorry", id: "ui.test.sorry");
            Assert.Equal("Sorry", ui.GetPopupParameters("InformationPopup")["text"]);
            LanguageManager.Instance.SetTextValue("ui.test.sorry", "Désolé");
            ui.ShowInfoLocalized("Sorry", id: "ui.test.sorry");
            Assert.Equal("Désolé", ui.GetPopupParameters("InformationPopup")["text"]);
        }

        [Fact]
        public void APlaceholderLoadsItsPrefabAndInitializesIt()
        {
            BootAndStart();
            // The prefab carries a ParametersScript to receive the placeholder's parameters.
            RegisterPrefab("RewardPanel").AddComponent<ParametersScript>();
            GameObject ui = Inactive("placeholder");
            UIController controller = ui.AddComponent<UIController>();
            CountingView view = ui.AddComponent<CountingView>();
            PlaceholderView placeholder = ui.AddComponent<PlaceholderView>();
            // The placeholder loads RewardPanel on draw and passes amount = 5 to it.
            Set(Set(placeholder, "shouldLoadPrefabOnDraw", true), "prefab", Prefab("RewardPanel", "amount", "5"));
            ui.SetActive(true);

            // Two refreshes and a frame still leave a single child instance and a single
            // initialization of the view.
            controller.Refresh();
            controller.Refresh();
            EngineLoop.Step(FRAME);

            GameObject instance = Assert.Single(ui.transform.Cast<Transform>()).gameObject;
            // The instance keeps the prefab's name, is active, is exposed as PrefabInstance, and
            // received its parameters through IUIScript.Init.
            Assert.Equal("RewardPanel", instance.name);
            Assert.True(instance.activeSelf);
            Assert.Same(instance.transform, placeholder.PrefabInstance);
            Assert.Equal("5", instance.GetComponent<ParametersScript>().parameters["amount"]);
            Assert.Equal(1, view.initializations);
        }

        [Fact]
        public void APlaceholderReplacesItsInstanceWhenItsPrefabChanges()
        {
            BootAndStart();
            RegisterPrefab("RewardPanel");
            RegisterPrefab("GemsPanel");
            GameObject ui = Inactive("placeholder");
            UIController controller = ui.AddComponent<UIController>();
            PlaceholderView placeholder = ui.AddComponent<PlaceholderView>();
            Set(Set(placeholder, "shouldLoadPrefabOnDraw", true), "prefab", Prefab("RewardPanel"));
            ui.SetActive(true);
            controller.Refresh();

            // Changing the prefab and refreshing replaces the RewardPanel child, leaving GemsPanel
            // as the only child.
            Set(placeholder, "prefab", Prefab("GemsPanel"));
            controller.Refresh();
            EngineLoop.Step(FRAME);

            Assert.Equal("GemsPanel", Assert.Single(ui.transform.Cast<Transform>()).name);
        }

        [Fact]
        public void APoolLendsReturnedCopiesAgainAndDrawUIRedrawsActiveOnes()
        {
            BootAndStart();
            GameObject prefab = RegisterPrefab("Flower");
            prefab.AddComponent<PoolableFlowerModel>();
            prefab.AddComponent<CountingView>();
            GameObject list = Inactive("list");
            // pool.pool lists every copy the pool has made, in creation order, whether it is lent
            // out or returned.
            GameObjectPool pool = Set(list.AddComponent<GameObjectPool>(), "prefab", prefab);
            list.SetActive(true);
            Object flower = ScriptableObject.CreateInstance<GardenFlowerModel>();

            // Two copies are lent, all are returned, and one is lent again. The pool hands back
            // the first copy, so the second stays returned, inactive and parented under list.
            PoolableFlowerModel first = pool.Borrow<PoolableFlowerModel>(flower);
            PoolableFlowerModel second = pool.Borrow<PoolableFlowerModel>(flower);
            pool.ReturnAll();
            PoolableFlowerModel again = pool.Borrow<PoolableFlowerModel>(flower);
            CountingView firstView = first.GetComponent<CountingView>(), secondView = second.GetComponent<CountingView>();
            Assert.Same(first, again);
            Assert.Equal(new[] { first.gameObject, second.gameObject }, pool.pool);
            Assert.Same(list.transform, second.transform.parent);
            Assert.True(first.gameObject.activeSelf);
            Assert.False(second.gameObject.activeSelf);
            // Each borrow draws the copy: the first copy was drawn twice but initialized only
            // once.
            Assert.Equal(1, firstView.initializations);
            Assert.Equal(2, firstView.draws);

            // DrawUI with false leaves the inactive second copy undrawn; with true as the fourth
            // argument, it activates the copy and draws it.
            ZaltarexMenu.DrawUI(second.gameObject, false);
            Assert.Equal(1, secondView.draws);
            ZaltarexMenu.DrawUI(second.gameObject, false, false, true);
            Assert.True(second.gameObject.activeSelf);
            Assert.Equal(2, secondView.draws);
        }

        [Fact]
        public void ColouredTextGivesItsModelsTranslatedTextInItsColour()
        {
            BootAndStart();
            // The text model has the id ui.test.garden and Garden as its default text.
            LocalizedTextModel title = Set(Set(ScriptableObject.CreateInstance<LocalizedTextModel>(), "id", "ui.test.garden"), "defaultText", "Garden");
            ColoredTextModelComponent text = Set(new GameObject("label").AddComponent<ColoredTextModelComponent>(), "textModel", title);
            Set(text, "textColor", Color.red);

            // The colour is written as RRGGBB hex inside a color tag, and red is FF0000.
            Assert.Equal("<color=#FF0000>Garden</color>", text.GetText());
            LanguageManager.Instance.SetTextValue("ui.test.garden", "Jardin");
            // A colour model takes precedence over the plain textColor. The translation replaces
            // the text, while the model's DefaultText stays Garden.
            Set(text, "colorModel", Colour(Color.green));
            Assert.Equal("<color=#00FF00>Jardin</color>", text.GetText());
            Assert.Equal("Garden", title.DefaultText);
        }

        [Fact]
        public void AUtcTimerProgressesInRealTime()
        {
            BootAndStart();
            UtcTimerProgressModel timer = ScriptableObject.CreateInstance<UtcTimerProgressModel>();
            // A timer that has not been started reports full progress.
            Assert.Equal(1f, timer.GetProgress());
            timer.StartTimer(10);
            // Scaled time is frozen, yet the timer still advances: 5 of 10 s gives 0.5, and 11 s
            // is capped at 1.
            Time.timeScale = 0f;

            Wait(5f);
            Assert.Equal(0.5f, timer.GetProgress(), 2);
            Wait(6f);
            Assert.Equal(1f, timer.GetProgress());
        }

        [Fact]
        public void AnAnimatorStatePlaysItsAudioEventOnEnterAndExit()
        {
            BootAndStart();
            CountingAudioEvent sound = ScriptableObject.CreateInstance<CountingAudioEvent>();
            // onEnter plays only on state enter and onExit only on state exit, so each pair of
            // calls adds one play.
            AudioEventPlayerState onEnter = Set(Set(ScriptableObject.CreateInstance<AudioEventPlayerState>(), "audioEvent", sound), "playAtBeginningOfAnimation", true);
            AudioEventPlayerState onExit = Set(Set(ScriptableObject.CreateInstance<AudioEventPlayerState>(), "audioEvent", sound), "playAtEndOfAnimation", true);
            Animator animator = new GameObject("animated").AddComponent<Animator>();

            onEnter.OnStateEnter(animator, new AnimatorStateInfo(), 0);
            onEnter.OnStateExit(animator, new AnimatorStateInfo(), 0);
            Assert.Equal(1, sound.plays);
            onExit.OnStateEnter(animator, new AnimatorStateInfo(), 0);
            onExit.OnStateExit(animator, new AnimatorStateInfo(), 0);
            Assert.Equal(2, sound.plays);
        }

        /// <summary>
        /// Showing and then hiding a popup sends a RootUIHiddenMessage, which the first test relies
        /// on to refresh its ui.
        /// </summary>
        static void OpenAndClose(string popup)
        {
            UIManager.instance.ShowPopup(popup);
            UIManager.instance.HidePopup(popup);
        }

        /// <summary>
        /// Returned inactive so that components can be added and configured before they are
        /// enabled.
        /// </summary>
        static GameObject Inactive(string name)
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            return go;
        }

        /// <summary>
        /// Registered under the Gui/ path, where a placeholder prefab named RewardPanel is found.
        /// </summary>
        static GameObject RegisterPrefab(string name)
        {
            GameObject prefab = new GameObject(name);
            Resources.Register("Gui/" + name, prefab);
            return prefab;
        }

        /// <summary>
        /// Uses an empty parameters array, never null, when no parameter is given.
        /// </summary>
        static ZaltarexMenu.CommonPrefab Prefab(string name, string parameter = null, string value = null)
        {
            ZaltarexMenu.CommonPrefab prefab = new ZaltarexMenu.CommonPrefab { name = name, parameters = new ZaltarexMenu.CommonPrefab.Parameter[0] };
            if (parameter != null)
                prefab.parameters = new[] { new ZaltarexMenu.CommonPrefab.Parameter { name = parameter, value = value } };
            return prefab;
        }

        /// <summary>
        /// Wraps a single action in a trigger config.
        /// </summary>
        static TriggerBase.TriggerConfig Config(ZaltarexAction action)
        {
            return new TriggerBase.TriggerConfig { actions = new[] { action } };
        }

        /// <summary>
        /// The model returns the same colour for every index.
        /// </summary>
        static ColorModel Colour(Color color)
        {
            ColorModel model = ScriptableObject.CreateInstance<ColorModel>();
            model.color = color;
            return model;
        }

        /// <summary>
        /// MessageBoolPair is a private nested type, so it is created and filled by reflection. The
        /// array is made with that exact element type so that it can be stored in the private
        /// messageBools field.
        /// </summary>
        static Array BoolPairs(Object message, string param, bool value)
        {
            Type pairType = typeof(AnimationBoolView).GetNestedType("MessageBoolPair", BindingFlags.NonPublic);
            object pair = Set(Set(Set(Activator.CreateInstance(pairType), "message", message), "param", param), "boolValue", value);
            Array pairs = Array.CreateInstance(pairType, 1);
            pairs.SetValue(pair, 0);
            return pairs;
        }

        class ColorModel : ScriptableObject, IColorModel
        {
            public Color color;

            public Color GetColor(int index = 0) => color;
        }

        /// <summary>
        /// Counts plays instead of playing a sound.
        /// </summary>
        class CountingAudioEvent : AudioEvent
        {
            public int plays;

            public override void Play() => plays++;
        }

        /// <summary>
        /// Counts one-time initializations and draws so tests can see how often the framework calls
        /// each.
        /// </summary>
        class CountingView : UIView
        {
            public int initializations, draws;

            public override void OneTimeInitialization() => initializations++;

            public override void Draw(object message) => draws++;
        }

        /// <summary>
        /// Keeps the parameter dictionary that the placeholder passes to Init.
        /// </summary>
        class ParametersScript : MonoBehaviour, IUIScript
        {
            public Dictionary<string, string> parameters;

            public void Init(Dictionary<string, string> parameters) => this.parameters = parameters;
        }

        /// <summary>
        /// Reopens the hidden popup only the first time; the flag makes every later hidden message
        /// do nothing. The message is cast to RootUIHiddenMessage, so the handler must be
        /// subscribed to that type only.
        /// </summary>
        class Reopener : IMessageHandler
        {
            bool reopened;

            public void OnMessage<T>(T message) where T : class
            {
                if (reopened)
                    return;
                reopened = true;
                UIManager.instance.ShowPopup((message as RootUIHiddenMessage).UIName);
            }
        }
    }
}
