/*
 * Drives the mini game through its tap handler and spawners, and checks spawning, hits, kills,
 * bomb chains, blob rewards and the round timer. LoadScene builds the whole scene in code under
 * one inactive root. It fills the components' private fields by name with Set, registers prefabs
 * under "MiniGame/" and then activates the root with a fixed random seed. Each test then advances
 * time with Wait and sends taps through TapAt. It reads the results from the spawner's counters,
 * the pools' active children, the hp text each monster shows and the current Spine animation. The
 * shared fields are assigned only in LoadScene, so every test calls it before anything else.
 */
using System.Linq;
using MiniGame;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using Zaltarex.Collections;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Game.Tests
{
    public class MiniGameTests : GameTestBase
    {
        /// <summary>
        /// Holds the counters the tests read (spawnedSoFar, saved, killed) and the playerDamage and
        /// gameTime they set or check.
        /// </summary>
        MiniGameSpawner spawner;
        /// <summary>
        /// Receives every tap that TapAt delivers.
        /// </summary>
        MiniGameTapHandler field;
        /// <summary>
        /// Each pool's active children are the live regular, time and bomb monsters and the flying
        /// blobs, which Active lists.
        /// </summary>
        GameObjectPool regular, top, bombs, blobs;
        /// <summary>
        /// Reads 1 at the start of a round and is checked again as the round's time runs down.
        /// </summary>
        ProgressBarBase timer;
        /// <summary>
        /// Its position is asserted to jump to each tap point.
        /// </summary>
        Rigidbody2D master;
        /// <summary>
        /// Set at y 8, above every spawn range, so rising blobs head upward toward it; its x scale
        /// is checked as the timer runs out.
        /// </summary>
        Transform portal;

        /// <summary>
        /// Builds the mini game's scene as its objects expect it (portal and pools found by name, prefabs
        /// carrying the monster and blob components) and loads it, with the game booted and a fixed seed.
        /// Regular monsters spawn at y 0..1 or 2..3, top (time) monsters at y 6, bombs at y -3..-2; hp 30..250.
        /// </summary>
        void LoadScene(float gameTime = 30, float interval = 100)
        {
            BootAndStart();
            // A fixed seed makes the random spawn positions, intervals and blob counts repeat from
            // run to run, which the range asserts depend on.
            Random.InitState(7);
            GameObject root = new GameObject("MiniGame");
            // The root stays inactive while it is built, so its components are not started before
            // Set has filled their fields; the activation at the end of this method starts them
            // all together.
            root.SetActive(false);
            portal = Child(root, "Portal").transform;
            portal.position = new Vector3(0, 8, 0);
            blobs = Pool(root, "BlobsPool", Prefab("Blob").AddComponent<MiniGameBlob>().gameObject);
            regular = Pool(root, "RegularMonsters", Monster<MiniGameMonster>("Monster"));
            // A timeBonus of 5 seconds is what turns a 2-second round into a 7-second one in
            // ATimeMonsterLengthensItsOwnRoundOnly.
            top = Pool(root, "TopMonsters", Set(Monster<MiniGameTimeMonster>("TimeMonster").GetComponent<MiniGameTimeMonster>(), "timeBonus", 5f).gameObject);
            // A bomb radius of 2 world units is the distance the chain test lays out its positions
            // against.
            bombs = Pool(root, "BombMonsters", Set(Set(Monster<MiniGameBombMonster>("BombMonster").GetComponent<MiniGameBombMonster>(),
                "bombRadius", 2f), "hpDamageFactor", 10f).gameObject);
            master = Child(root, "Master").AddComponent<Rigidbody2D>();
            Child(master.gameObject, "Spine").AddComponent<SkeletonAnimation>();
            timer = Child(root, "Timer").AddComponent<FilledImageProgressBar>();
            // The second spawners take the main spawner's interval. With the default of 100
            // seconds, only their first spawn falls inside a test, so each pool starts with a
            // single monster. A y range of 6..6 pins time monsters to y 6.
            MiniGameSecondSpawner topSpawner = SecondSpawner(root, top, false, interval, Range(-3, 6, 3, 6));
            MiniGameSecondSpawner bombSpawner = SecondSpawner(root, bombs, true, interval, Range(-3, -3, 3, -2));
            spawner = Child(root, "Spawner").AddComponent<MiniGameSpawner>();
            // spawnRange1 and spawnRange2 leave a gap between y 1 and 2, and the spawn test checks
            // that no regular monster lands in it; startHp 30 is the lowest hp any test asserts.
            foreach ((string name, object value) in new (string, object)[] { ("topSpawner", topSpawner), ("bombSpawner", bombSpawner),
                ("monstersPool", regular), ("timer", timer), ("timeText", Text(root)), ("savedText", Text(root)), ("killedText", Text(root)),
                ("portal", portal), ("master", master), ("spawnInterval", new MathsUtils.FloatRange { min = interval, max = interval }),
                ("spawnRange1", Range(-3, 0, 3, 1)), ("spawnRange2", Range(-3, 2, 3, 3)), ("startHp", 30f), ("gameTime", gameTime) })
                Set(spawner, name, value);
            field = Child(root, "PlayField").AddComponent<MiniGameTapHandler>();
            root.SetActive(true);
        }

        static GameObject Child(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }

        /// <summary>
        /// Registers the new object under "MiniGame/" plus its name so that path resolves to this
        /// object; the object itself stays in the scene as the template.
        /// </summary>
        static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            Resources.Register("MiniGame/" + name, prefab);
            return prefab;
        }

        /// <summary>
        /// Builds a template of monster type T with the child objects and fields a monster is
        /// given: a Spine child, the Idle, Hit and Death animation names the tests compare against,
        /// an hp bar, the hp text that Hp reads, and a death particle effect.
        /// </summary>
        static GameObject Monster<T>(string name) where T : MiniGameMonster
        {
            GameObject prefab = Prefab(name);
            T monster = prefab.AddComponent<T>();
            Child(prefab, "Spine").AddComponent<SkeletonAnimation>();
            Set(Set(Set(monster, "idleAnimation", "Idle"), "hitAnimation", "Hit"), "deathAnimation", "Death");
            Set(monster, "hpBar", Child(prefab, "HpBar").AddComponent<FilledImageProgressBar>());
            Set(monster, "hpText", Child(prefab, "HpText").AddComponent<TextComponent>());
            Set(monster, "dieParticleEffect", Child(prefab, "DieEffect").AddComponent<ParticleSystem>());
            return prefab;
        }

        static GameObjectPool Pool(GameObject root, string name, GameObject prefab)
        {
            // Set returns the component it filled, so the pool can be built and returned in one
            // expression.
            return Set(Child(root, name).AddComponent<GameObjectPool>(), "prefab", prefab);
        }

        static TextComponent Text(GameObject root)
        {
            return Child(root, "Text").AddComponent<TextComponent>();
        }

        static MathsUtils.Vector2Range Range(float minX, float minY, float maxX, float maxY)
        {
            // The corners are (minX, minY) and (maxX, maxY); a range with equal min and max y
            // spawns everything on that one line.
            return new MathsUtils.Vector2Range { min = new Vector2(minX, minY), max = new Vector2(maxX, maxY) };
        }

        static MiniGameSecondSpawner SecondSpawner(GameObject root, GameObjectPool pool, bool bombs, float interval, MathsUtils.Vector2Range range)
        {
            MiniGameSecondSpawner spawner = Child(root, "SecondSpawner").AddComponent<MiniGameSecondSpawner>();
            // The interval's min and max are equal, so the second spawner spawns at a fixed
            // period.
            return Set(Set(Set(Set(spawner, "monstersPool", pool), "spawnBombMonsters", bombs),
                "spawnInterval", new MathsUtils.FloatRange { min = interval, max = interval }), "spawnRange", range);
        }

        /// <summary>Delivers a tap at a point of the play field, as the engine's event system does.</summary>
        void TapAt(Vector2 point)
        {
            // Only the raycast's world position is filled in; every tap in these tests is
            // described by that point alone.
            field.OnPointerDown(new PointerEventData { pointerCurrentRaycast = new RaycastResult { worldPosition = point } });
        }

        static T[] Active<T>(GameObjectPool pool)
        {
            // Unity's GetComponentsInChildren skips inactive objects by default, so only live
            // pooled objects are returned, and a monster hidden after its death no longer counts.
            return pool.GetComponentsInChildren<T>();
        }

        static string Hp(MiniGameMonster monster)
        {
            // Reads the hp the monster displays rather than a stored value, so a check passes only
            // once the text has been updated; a dead monster shows "0".
            return monster.GetComponentInChildren<TextComponent>().Text;
        }

        static string Animation(Component owner)
        {
            // Name of the animation on Spine track 0 of the first SkeletonAnimation under owner.
            return owner.GetComponentInChildren<SkeletonAnimation>().AnimationState.GetCurrent(0).Animation.Name;
        }

        /// <summary>
        /// With the default 100-second interval, one regular, one time and one bomb monster spawn
        /// within the first 0.3 seconds and no more; nothing is counted yet and the timer stays
        /// full.
        /// </summary>
        [Fact]
        public void ARoundStartsWhenTheSceneLoads()
        {
            LoadScene();

            Assert.Equal(1, timer.CurrentProgress);
            Assert.Equal((0, 0, 0), (spawner.spawnedSoFar, spawner.saved, spawner.killed));
            Wait(0.3f);
            Assert.Equal(3, spawner.spawnedSoFar);
            Assert.All(new[] { regular, top, bombs }, pool => Assert.Single(Active<MiniGameMonster>(pool)));
            Assert.Equal(1, timer.CurrentProgress);
        }

        [Fact]
        public void MonstersSpawnWithinTheRangesWithHpFromTheCurveAtRandomIntervals()
        {
            LoadScene(interval: 1);
            // The second spawners keep their 1-second period while the regular spawner is widened
            // to 1..2 seconds. Over 10 seconds that gives exactly 10 time monsters and 10 bomb
            // monsters, but only a bounded count of regular ones.
            Set(spawner, "spawnInterval", new MathsUtils.FloatRange { min = 1, max = 2 });
            // Clan level 2 lifts some hp above 250, the top of the default scene's range, while
            // all stay within the asserted 30..1149.
            Set(spawner, "clanLevel", 2);

            Wait(10);

            MiniGameMonster[] monsters = Active<MiniGameMonster>(regular);
            Assert.InRange(monsters.Length, 6, 11);
            Assert.Contains(monsters, m => m.transform.position.y <= 1);
            Assert.Contains(monsters, m => m.transform.position.y >= 2);
            Assert.All(monsters, m => Assert.True(m.transform.position.y <= 1 || m.transform.position.y >= 2));
            Assert.All(monsters, m => Assert.InRange(m.maxHp, 30, 1149));
            Assert.Contains(monsters, m => m.maxHp > 250);
            Assert.All(Active<MiniGameMonster>(top), m => Assert.Equal(6, m.transform.position.y));
            Assert.All(Active<MiniGameMonster>(bombs), m => Assert.InRange(m.transform.position.y, -3, -2));
            Assert.Equal(10, Active<MiniGameBombMonster>(bombs).Length);
            // spawnedSoFar counts all three kinds: the live regular monsters plus 10 time monsters
            // and 10 bomb monsters.
            Assert.Equal(monsters.Length + 20, spawner.spawnedSoFar);
        }

        [Fact]
        public void ATapSendsTheMasterThereAndTheMonsterUnderItTakesThePlayersDamageAfterTheHitDelay()
        {
            LoadScene();
            Wait(0.3f);
            MiniGameMonster monster = Active<MiniGameMonster>(regular)[0];
            spawner.playerDamage = 3;
            // The tap lands half a unit to the right of the monster's position and still counts as
            // a tap on it.
            Vector2 point = (Vector2)monster.transform.position + new Vector2(0.5f, 0);

            TapAt(point);

            // The master moves at once and plays Attack1; the damage lands later.
            Assert.Equal(point, master.position);
            Assert.Equal("Attack1", Animation(master));
            // At 0.1 seconds the hp is unchanged and at 0.2 it is down by playerDamage, so the hit
            // delay falls between the two.
            Wait(0.1f);
            Assert.Equal(monster.maxHp.ToString(), Hp(monster));
            Wait(0.1f);
            Assert.Equal((monster.maxHp - 3).ToString(), Hp(monster));
            Assert.Equal("Hit", Animation(monster));
            // Only the tapped monster is hit; the time and bomb monsters keep their full hp.
            Assert.All(Active<MiniGameMonster>(top).Concat(Active<MiniGameMonster>(bombs)), m => Assert.Equal(m.maxHp.ToString(), Hp(m)));
        }

        [Fact]
        public void AKilledMonsterHidesAndItsBlobsFlyToThePortalAndCountInSaved()
        {
            LoadScene();
            Wait(0.3f);
            MiniGameMonster monster = Active<MiniGameMonster>(regular)[0];
            // Damage far above any spawned hp makes one tap a kill.
            spawner.playerDamage = 1000;

            TapAt(monster.transform.position);
            Wait(0.2f);

            Assert.Equal(1, spawner.killed);
            Assert.Equal("0", Hp(monster));
            MiniGameBlob[] flying = Active<MiniGameBlob>(blobs);
            Assert.InRange(flying.Length, 3, 5);
            // Sums the blobs' private reward fields by reflection; saved must equal this total
            // once every blob has arrived.
            int reward = flying.Sum(blob => (int)typeof(MiniGameBlob).GetField("reward", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(blob));
            float y = flying[0].transform.position.y;
            // Half a second later the dead monster is hidden and the first blob has risen toward
            // the portal. Nothing is saved until the blobs arrive, which happens within the
            // following second.
            Wait(0.5f);
            Assert.False(monster.gameObject.activeSelf);
            Assert.True(flying[0].transform.position.y > y);
            Assert.Equal(0, spawner.saved);
            Wait(1);
            Assert.Empty(Active<MiniGameBlob>(blobs));
            Assert.Equal(reward, spawner.saved);
        }

        [Fact]
        public void AKilledBombDamagesTheMonstersWithinItsRadiusAndBombsItKillsExplodeInTurn()
        {
            // A 0.5-second interval gives at least two bombs and two regular monsters by 0.8
            // seconds.
            LoadScene(interval: 0.5f);
            Wait(0.8f);
            MiniGameMonster[] bomb = Active<MiniGameBombMonster>(bombs), monster = Active<MiniGameMonster>(regular);
            // With radius 2: bomb[1] is 1.5 from bomb[0] and inside the blast. monster[0] is 3
            // from bomb[0] but 1.5 from bomb[1], so it dies only through the chain. monster[1] is
            // 4 from bomb[0] and 5.5 from bomb[1], so it is out of reach of both.
            bomb[0].transform.position = new Vector2(10, -10);
            bomb[1].transform.position = new Vector2(11.5f, -10);
            monster[0].transform.position = new Vector2(13, -10);
            monster[1].transform.position = new Vector2(6, -10);
            spawner.playerDamage = 1000;

            TapAt(new Vector2(10, -10));
            Wait(0.7f);

            // Three kills, namely both bombs and monster[0], while monster[1] keeps its full hp.
            Assert.Equal(3, spawner.killed);
            Assert.Equal("0", Hp(monster[0]));
            Assert.Equal(monster[1].maxHp.ToString(), Hp(monster[1]));
        }

        [Fact]
        public void TheTimerShrinksThePortalAndTheRoundResetsThreeSecondsAfterItRunsOut()
        {
            // A 2-second round whose one kill must survive until the reset and then be cleared.
            LoadScene(gameTime: 2);
            Wait(0.3f);
            spawner.playerDamage = 1000;
            TapAt(Active<MiniGameMonster>(regular)[0].transform.position);

            Wait(1.2f);
            // Partway through the round the timer reads 0.5 and the portal's x scale 0.4.
            Assert.Equal(0.5f, timer.CurrentProgress, 3);
            Assert.Equal(0.4f, portal.localScale.x, 3);
            Wait(3.9f);
            // With the time up, the portal has shrunk to 0, but the round's kill and saved counts
            // are still in place.
            Assert.Equal(0, portal.localScale.x);
            Assert.Equal(1, spawner.killed);
            Assert.True(spawner.saved > 0);
            Wait(0.3f);
            // After the reset the counters are zero and every monster is gone. A new round has
            // begun, so the timer and the portal are nearly full again.
            Assert.Equal((0, 0), (spawner.killed, spawner.saved));
            Assert.All(new[] { regular, top, bombs }, pool => Assert.Empty(Active<MiniGameMonster>(pool)));
            Assert.InRange(timer.CurrentProgress, 0.9f, 1);
            Assert.True(portal.localScale.x > 0.9f);
        }

        [Fact]
        public void TwoHitsInFlightKillAMonsterOnce()
        {
            LoadScene();
            Wait(0.3f);
            MiniGameMonster monster = Active<MiniGameMonster>(regular)[0];
            spawner.playerDamage = 1000;

            // Both taps are sent before the first hit lands, so two hits are in flight against one
            // monster and only one kill may count.
            TapAt(monster.transform.position);
            TapAt(monster.transform.position);
            Wait(0.3f);

            Assert.Equal(1, spawner.killed);
        }

        [Fact]
        public void BlobsStillFallingWhenTheRoundResetsAreNotSavedInTheNextRound()
        {
            LoadScene(gameTime: 2);
            // Waits past the 2-second round before tapping, so the kill comes after time is up and
            // its blobs are still falling when the round resets.
            Wait(2.3f);
            spawner.playerDamage = 1000;
            TapAt(Active<MiniGameMonster>(regular)[0].transform.position);

            Wait(1.5f);
            Assert.NotEmpty(Active<MiniGameBlob>(blobs));
            Assert.Equal(0, spawner.saved);
            Wait(2);
            Assert.Empty(Active<MiniGameBlob>(blobs));
            Assert.Equal(0, spawner.saved);
        }

        [Fact]
        public void ATimeMonsterLengthensItsOwnRoundOnly()
        {
            LoadScene(gameTime: 2);
            Wait(0.3f);
            spawner.playerDamage = 1000;
            // A 2-second round plus the time monster's bonus of 5 gives 7. At 5.9 seconds the
            // round is still running with its kill, but by 10.7 seconds, past 7 plus the three
            // seconds before a reset, the kills are cleared and gameTime is back to 2.
            TapAt(Active<MiniGameMonster>(top)[0].transform.position);

            Wait(0.3f);
            Assert.Equal(7, spawner.gameTime);
            Wait(5.3f);
            Assert.Equal(1, spawner.killed);
            Wait(4.8f);
            Assert.Equal(0, spawner.killed);
            Assert.Equal(2, spawner.gameTime);
        }
    }
}
