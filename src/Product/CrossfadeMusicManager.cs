/*
 * Plays menu-specific music and crossfades between two music sources, indices 0 and 1, whenever a
 * root UI is shown. Awake subscribes to root UI messages and marks that nothing is playing. Scene
 * load silences every music source, then starts Normal music on source 0 for each pair of that
 * type. Each later message matching a pair's menu either starts its track on source 0 or loads it
 * on the idle source and fades it in.
 */
using System;
using Zaltarex;
using Zaltarex.Audio;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.UI.Messages;
using Zaltarex.Utils;
using UnityEngine;

namespace Product {
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Crossfade Music Manager", fileName = "CrossfadeMusicManager")]
    public class CrossfadeMusicManager : ZaltarexScriptableObject, IMessageHandler {
        [SerializeField] MenuMusicPair[] menuAndMusicPairs;
        [SerializeField] int crossfadeDuration;

        int currentlyPlayingIndex;
        string lastCrossfadedMenuName;

        /// <summary>
        /// Maps -1 or 0 to 1, and 1 to 0, so playback swaps between the two sources.
        /// </summary>
        public int NextPlayingIndex => currentlyPlayingIndex == 0 ? 1 : 0;

        public override void OnGameAwake() {
            base.OnGameAwake();

            GlobalMessagesHub.Instance.Subscribe<RootUIShownMessage>(this);

            // -1 means no music is playing, which OnMessage checks before deciding whether to
            // crossfade.
            currentlyPlayingIndex = -1;
            lastCrossfadedMenuName = string.Empty;
        }

        public override void OnGameSceneLoaded() {
            base.OnGameSceneLoaded();

            int musicSourceLength = AudioManager.MusicSources.Length;
            for(int i = 0; i < musicSourceLength; i++)
                AudioManager.SetMusicVolume(i, 0, 0);
            
            foreach(var menuAndMusic in menuAndMusicPairs) {
                // The music types are compared by their names as strings.
                if(menuAndMusic.musicType.ToString() == Music.Normal.ToString()) {
                    currentlyPlayingIndex = 0;
                    AudioManager.SetMusicVolume(currentlyPlayingIndex, menuAndMusic.maxVolume, 0);
                    AudioManager.PlayMusic(Music.Normal, 0);
                }
            }
        }

        public void OnMessage<T>(T message) where T : class {
            Type type = message.GetType();
            
            if(type == typeof(RootUIShownMessage)) {
                var rootUiMessage = message as RootUIShownMessage;
                foreach(var menuAndMusic in menuAndMusicPairs) {
                    // Showing the same menu again does nothing, so its track isn't restarted; the
                    // break keeps only the first matching pair.
                    if(rootUiMessage.UIName == menuAndMusic.menu && lastCrossfadedMenuName != menuAndMusic.menu) {
                        // If no music is playing
                        if(currentlyPlayingIndex == -1) {
                            AudioManager.PlayMusic(menuAndMusic.musicType, 0);
                            currentlyPlayingIndex = 0;
                            AudioManager.SetMusicVolume(currentlyPlayingIndex, menuAndMusic.maxVolume, 0);
                        } else {
                            AudioManager.PlayMusic(menuAndMusic.musicType, NextPlayingIndex);
                            // The new track starts silent so the fade rises from zero.
                            AudioManager.SetMusicVolume(NextPlayingIndex, 0, 0);
                            CrossfadeMusic(menuAndMusic);
                        }
                        lastCrossfadedMenuName = menuAndMusic.menu;
                        break;
                    }
                }
            }
        }

        void CrossfadeMusic(MenuMusicPair menuMusicPair) {
            // For example, with index 0 playing, source 0 fades out and source 1 fades in over
            // crossfadeDuration, then the index becomes 1.
            AudioManager.SetMusicVolume(currentlyPlayingIndex, 0, crossfadeDuration);
            AudioManager.SetMusicVolume(NextPlayingIndex, menuMusicPair.maxVolume, crossfadeDuration);
            currentlyPlayingIndex = NextPlayingIndex;
        }

        [Serializable]
        public class MenuMusicPair {
            public Music musicType;
            [EnumBasedString(typeof(Menu))] public string menu;
            [MinMaxRange(0, 1f)] public float maxVolume;
        }
    }
}
