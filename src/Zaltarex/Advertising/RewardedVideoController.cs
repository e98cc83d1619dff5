/*
 * Defines rewarded-video lifecycle messages (availability changed, started, ended, skipped,
 * failed, watched), each with an editor asset that builds it for a configured placement, plus a
 * controller that turns reward requests into ad plays and answers them. The controller subscribes
 * to the fixed lifecycle messages and to every request type named by its configured generator
 * assets. A request that starts a video is held as the current request until a watched message
 * dispatches its success response or a failure path dispatches its failed response. Skipped or
 * ended after started opens a 2-second window in which a watched message can still arrive;
 * otherwise the request fails.
 */
namespace Zaltarex.Advertising {
  using Messages;
  using System;
  using System.Collections.Generic;
  using UI;
  using UnityEngine;
  using Social;
  using Utils;
  using Reporting;

  /// <summary>
  /// Each generator asset stores one placement string, picked in the inspector from the placement
  /// enum's names, and New builds a fresh message carrying it; the generators below repeat this
  /// pattern.
  /// </summary>
  [CreateAssetMenu(menuName = "Zaltarex/Advertising/Messages/Rewarded Video Availability Changed", fileName="RewardedVideoAvailabilityChangedMessage")]
  public class RewardedVideoAvailabilityChangedMessageGeneratorPredicate : MessageGeneratorPredicateBase<RewardedVideoAvailabilityChangedMessage> {
    [UnityEngine.SerializeField, EnumBasedString(typeof(AdsConfig.RewardedVideoPlacement))]
    private string placement;

    public override System.Object New() {
      return new RewardedVideoAvailabilityChangedMessage(placement);
    }
  }

  /// <summary>
  /// Immutable carrier: the placement is set once by the constructor and has no setter.
  /// </summary>
  public class RewardedVideoAvailabilityChangedMessage {
    private string placement;

    public RewardedVideoAvailabilityChangedMessage(string placement) {
      this.placement = placement;
    }

    public string Placement {
      get {
        return placement;
      }
    }
  }

  [CreateAssetMenu(menuName = "Zaltarex/Advertising/Messages/Rewarded Video Ended", fileName="RewardedVideoEndedMessage")]
  public class RewardedVideoEndedMessageGeneratorPredicate : MessageGeneratorPredicateBase<RewardedVideoEndedMessage> {
    [UnityEngine.SerializeField, EnumBasedString(typeof(AdsConfig.RewardedVideoPlacement))]
    private string placement;

    public override System.Object New() {
      return new RewardedVideoEndedMessage(placement);
    }
  }

  public class RewardedVideoEndedMessage {
    private string placement;

    public RewardedVideoEndedMessage(string placement) {
      this.placement = placement;
    }

    public string Placement {
      get {
        return placement;
      }
    }
  }

  [CreateAssetMenu(menuName = "Zaltarex/Advertising/Messages/Rewarded Video Failed", fileName="RewardedVideoFailedMessage")]
  public class RewardedVideoFailedMessageGeneratorPredicate : MessageGeneratorPredicateBase<RewardedVideoFailedMessage> {
    [UnityEngine.SerializeField, EnumBasedString(typeof(AdsConfig.RewardedVideoPlacement))]
    private string placement;

    public override System.Object New() {
      return new RewardedVideoFailedMessage(placement);
    }
  }

  public class RewardedVideoFailedMessage {
    private string placement;

    public RewardedVideoFailedMessage(string placement) {
      this.placement = placement;
    }

    public string Placement {
      get {
        return placement;
      }
    }
  }

  [CreateAssetMenu(menuName = "Zaltarex/Advertising/Messages/Rewarded Video Skipped", fileName="RewardedVideoSkippedMessage")]
  public class RewardedVideoSkippedMessageGeneratorPredicate : MessageGeneratorPredicateBase<RewardedVideoSkippedMessage> {
    [UnityEngine.SerializeField, EnumBasedString(typeof(AdsConfig.RewardedVideoPlacement))]
    private string placement;

    public override System.Object New() {
      return new RewardedVideoSkippedMessage(placement);
    }
  }

  public class RewardedVideoSkippedMessage {
    private string placement;

    public RewardedVideoSkippedMessage(string placement) {
      this.placement = placement;
    }

    public string Placement {
      get {
        return placement;
      }
    }
  }

  [CreateAssetMenu(menuName = "Zaltarex/Advertising/Messages/Rewarded Video Started", fileName="RewardedVideoStartedMessage")]
  public class RewardedVideoStartedMessageGeneratorPredicate : MessageGeneratorPredicateBase<RewardedVideoStartedMessage> {
    [UnityEngine.SerializeField, EnumBasedString(typeof(AdsConfig.RewardedVideoPlacement))]
    private string placement;

    public override System.Object New() {
      return new RewardedVideoStartedMessage(placement);
    }
  }

  public class RewardedVideoStartedMessage {
    private string placement;

    public RewardedVideoStartedMessage(string placement) {
      this.placement = placement;
    }

    public string Placement {
      get {
        return placement;
      }
    }
  }

  /// <summary>
  /// The menu calls this Successful; the message it builds is the one the controller treats as a
  /// completed view that earns the reward.
  /// </summary>
  [CreateAssetMenu(menuName = "Zaltarex/Advertising/Messages/Rewarded Video Successful", fileName="RewardedVideoSuccessfulMessage")]
  public class WatchedRewardedVideoMessageGeneratorPredicate : MessageGeneratorPredicateBase<WatchedRewardedVideoMessage> {
    [UnityEngine.SerializeField, EnumBasedString(typeof(AdsConfig.RewardedVideoPlacement))]
    private string placement;

    public override System.Object New() {
      return new WatchedRewardedVideoMessage(placement);
    }
  }

  public class WatchedRewardedVideoMessage {
    private string placement;

    public WatchedRewardedVideoMessage(string placement) {
      this.placement = placement;
    }

    public string Placement {
      get {
        return placement;
      }
    }
  }

  [CreateAssetMenu(menuName = "Setup/RewardedVideoController", fileName="RewardedVideoController")]
  public class RewardedVideoController : ZaltarexScriptableObject, IMessageHandler {
    
    /// <summary>
    /// Request message types taken from the generator assets; OnMessage uses this set to recognise
    /// requests among all subscribed types.
    /// </summary>
    private HashSet<Type> messageTypes = new HashSet<Type>();
    private const string NO_RV_MESSAGE_ID = "RVNotAvailable";
    private const string NO_RV_MESSAGE_TEXT = "Sorry,\\nno video available at this time";
    /// <summary>
    /// Each entry must also be an IMessagePredicate, since the cast result is used without a null
    /// check when subscribing.
    /// </summary>
    [UnityEngine.SerializeField, ImplementsAllInterfaces(typeof(IRequestShowRewardedVideoForRewardMessageGeneratorPredicate))]
    private UnityEngine.Object[] rewardedVideoMessages;
    /// <summary>
    /// The single outstanding request; null means none is pending, and a newly started request
    /// replaces any earlier one without answering it.
    /// </summary>
    private RequestShowRewardedVideoForRewardMessage currentMessage;
    /// <summary>
    /// Non-null only while the 2-second wait after a skipped or ended message is running.
    /// </summary>
    private Coroutine skippedCoroutine;
    /// <summary>
    /// Set by a started message and cleared by success, failure or the end of the wait; skipped and
    /// ended messages only act while it is true.
    /// </summary>
    private bool waitingForRV;

    /// <summary>
    /// Subscriptions begin here, so messages dispatched before game awake are not received.
    /// </summary>
    public override void OnGameAwake() {
      base.OnGameAwake();
      RegisterMessages();
    }

    /// <summary>
    /// Unsubscribes from the same set of types that RegisterMessages subscribed to; the array is
    /// null-checked here but not during registration.
    /// </summary>
    protected void OnDestroy() {
      GlobalMessagesHub.Instance.Unsubscribe<WatchedRewardedVideoMessage>(this);
      GlobalMessagesHub.Instance.Unsubscribe<RewardedVideoSkippedMessage>(this);
      GlobalMessagesHub.Instance.Unsubscribe<RewardedVideoStartedMessage>(this);
      GlobalMessagesHub.Instance.Unsubscribe<RewardedVideoEndedMessage>(this);
      GlobalMessagesHub.Instance.Unsubscribe<RewardedVideoFailedMessage>(this);

      if (rewardedVideoMessages != null) {
        foreach(var messageGen in rewardedVideoMessages) {
          var messageType = (messageGen as IMessagePredicate).GetMessageType();
          messageTypes.Add(messageType);
          GlobalMessagesHub.Instance.Unsubscribe(messageType, this);
        }
      }
    }

    protected void RegisterMessages() {
      GlobalMessagesHub.Instance.Subscribe<WatchedRewardedVideoMessage>(this);
      GlobalMessagesHub.Instance.Subscribe<RewardedVideoSkippedMessage>(this);
      GlobalMessagesHub.Instance.Subscribe<RewardedVideoStartedMessage>(this);
      GlobalMessagesHub.Instance.Subscribe<RewardedVideoEndedMessage>(this);
      GlobalMessagesHub.Instance.Subscribe<RewardedVideoFailedMessage>(this);

      foreach(var messageGen in rewardedVideoMessages) {
        var messageType = (messageGen as IMessagePredicate).GetMessageType();
        messageTypes.Add(messageType);
        GlobalMessagesHub.Instance.Subscribe(messageType, this);
      }
    }

    /// <summary>
    /// Matches on the exact runtime type, and the fixed lifecycle types are tested before the
    /// request set. A request is stored only if InitiateRV actually started a video, so a refused
    /// request leaves any earlier pending one in place.
    /// </summary>
    public virtual void OnMessage<T>(T message) where T : class {
      var type = message.GetType();
      if (type == typeof(WatchedRewardedVideoMessage)) {
        OnRVSuccessful(message as WatchedRewardedVideoMessage);
      } else if (type == typeof(RewardedVideoSkippedMessage) || type == typeof(RewardedVideoEndedMessage)) {
        WaitForRewardedVideoFinished();
      } else if (type == typeof(RewardedVideoFailedMessage)) {
        // The wait is cancelled first so its timer cannot later run OnRVFailed a second time.
        StopWaitingForRewardedVideoFinished();
        OnRVFailed();
      } else if (type == typeof(RewardedVideoStartedMessage)) {
        waitingForRV = true;
      } else if (messageTypes.Contains(type)) {
        var requestVideo = message as RequestShowRewardedVideoForRewardMessage;
        if (requestVideo != null && InitiateRV(requestVideo.Placement)) {
          currentMessage = requestVideo;
        }
      }
    }

    /// <summary>
    /// Returns false and shows a localized notice when the placement has no video; otherwise starts
    /// it and returns true.
    /// </summary>
    public bool InitiateRV(string placement) {
      if (!Ads.CanShowRewardedVideo(placement)) {
        UIManager.instance.ShowInfoLocalized(NO_RV_MESSAGE_TEXT, id: NO_RV_MESSAGE_ID);
        return false;
      }

      // Input is blocked for 2 seconds whether or not the ad opens, then re-enabled by the delayed
      // callback.
      UIManager.instance.DisableInput();
      CoroutineUtils.DelayRealSeconds(UIManager.instance, () => {
        UIManager.instance.EnableInput();
      }, 2f);
      Ads.ShowRewardedVideo(placement);
      return true;
    }

    protected void OnRVSuccessful(WatchedRewardedVideoMessage watchedMessage) {
      // The counter rises on every watched message, even one with no pending request.
      GameState.Instance.RewardedVideosSeenCount++;

      // Equality makes this fire only once: a view taking the count from 3 to 4 triggers it, while
      // the fifth and later do not.
      if (GameState.Instance.RewardedVideosSeenCount == 4) {
        CheckRewardedVideoSeenCount();
      }
      
      // A watched message with no pending request is logged with its placement appended, and no
      // response is sent.
      if (currentMessage == null) {
        BI.Error("RVSuccess" + watchedMessage.Placement);
        return;
      }
      FacebookController.LogEvent("rv", 1);
      // If an ended message already started the wait, cancelling it here keeps the timer from
      // turning this success into a failure.
      StopWaitingForRewardedVideoFinished();
      // The request builds its own response; clearing it afterwards stops a later event from
      // answering it twice.
      GlobalMessagesHub.Instance.Dispatch(currentMessage.GenerateSuccessResponseMessage());
      currentMessage = null;
    }

    protected void OnRVFailed() {
      if (currentMessage == null) {
        BI.Error("RVFailed");
        return;
      }
      GlobalMessagesHub.Instance.Dispatch(currentMessage.GenerateFailedResponseMessage());
      currentMessage = null;
    }

    /// <summary>
    /// Skipped or ended without a prior started message is ignored. Otherwise input is blocked and
    /// the request fails after 2 seconds unless a watched or failed message cancels the wait first.
    /// </summary>
    private void WaitForRewardedVideoFinished() {
      if (!waitingForRV) {
        return;
      }
      UIManager.instance.DisableInput(false);
      skippedCoroutine = CoroutineUtils.DelayRealSeconds(UIManager.instance, OnRewardedVideoSkippedDelayOver, 2f);
    }

    /// <summary>
    /// The wait ran out with no watched message, so the pending request is answered as failed.
    /// </summary>
    private void OnRewardedVideoSkippedDelayOver() {
      UIManager.instance.EnableInput(false);
      waitingForRV = false;
      skippedCoroutine = null;
      OnRVFailed();
    }

    /// <summary>
    /// Input is re-enabled only when a wait was pending, matching the DisableInput made when that
    /// wait began.
    /// </summary>
    private void StopWaitingForRewardedVideoFinished() {
      waitingForRV = false;
      if (skippedCoroutine != null) {
        UIManager.instance.StopCoroutine(skippedCoroutine);
        UIManager.instance.EnableInput(false);
        skippedCoroutine = null;
      }
    }

    /// <summary>
    /// The difference is compared with 86,400, so both times are in seconds: installing 10,000
    /// seconds before the fourth view sends both events, while 90,000 sends nothing.
    /// </summary>
    private void CheckRewardedVideoSeenCount() {
      var now = RealUtcTime.RealTime;
      var timeFromInstall = now - GameState.Instance.InstallTime;
      int secondsInDay = 60 * 60 * 24;

      if (timeFromInstall < secondsInDay) {
        FacebookController.LogEvent ("RVWatched4");
        AppsFlyer.trackRichEvent ("RVWatched4");
      }
    }
  }

  /// <summary>
  /// Draws when current availability equals drawIfShouldShowRV: true shows the element only while a
  /// video can be shown, false only while none can.
  /// </summary>
  public class DrawIfShouldShowRV : ShouldDrawBase {
    [UnityEngine.SerializeField, EnumBasedString(typeof(AdsConfig.RewardedVideoPlacement))]
    private string placement;
    [UnityEngine.SerializeField]
    private bool drawIfShouldShowRV;
    [Header("Optional")]
    [UnityEngine.SerializeField, ImplementsAllInterfaces(typeof(IRvPlacementModel))]
    private UnityEngine.Object rvPlacementModel;

    public override bool ShouldDraw(object message = null) {
      // When set, the optional model's placement overwrites the serialized one on every call.
      if (rvPlacementModel != null) {
        placement = (rvPlacementModel as IRvPlacementModel).GetPlacement();
      }
      var shouldShowRV = Ads.CanShowRewardedVideo(placement);
      return shouldShowRV == drawIfShouldShowRV;
    }
  }
}
