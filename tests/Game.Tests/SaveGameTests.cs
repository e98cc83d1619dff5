/*
 * Checks that GameState survives a round trip through its protobuf serializer and through
 * GameStateManager's save and load. A seeded Random fills every writable public property through
 * Fill. AssertEqual then walks the same properties recursively, so the two must handle the same
 * kinds of type. Other tests cover a missing save, a save from an older app version, a truncated
 * or garbage file, and a state without a version.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SilentOrbit.ProtocolBuffers;
using UnityEngine;
using Xunit;
using Zaltarex;

namespace Game.Tests
{
    public class SaveGameTests : GameTestBase
    {
        /// <summary>
        /// The fixed seed 7 gives the same filled values on every run, so a failing comparison can
        /// be reproduced.
        /// </summary>
        readonly System.Random random = new System.Random(7);

        [Fact]
        public void SavedStateLoadsBackEqual()
        {
            GameState state = (GameState)Fill(typeof(GameState));
            // Replaces the random string Fill gave Version with the running app's version, so the
            // reload does not take the older-version path checked in
            // ASaveFromAnOlderAppIsMarkedUpdated.
            state.Version = Application.version;
            GameState.Instance = state;
            GameStateManager.Save();

            GameStateManager.Load();

            // Load must produce a new instance, not keep the one assigned above.
            Assert.NotSame(state, GameState.Instance);
            // Fill set NewVersion to true; the loaded state is expected to hold false, so the
            // expected side is matched before comparing.
            state.NewVersion = false;
            AssertEqual(state, GameState.Instance, "GameState");
        }

        [Fact]
        public void EachReaderReadsWhatSerializeWrote()
        {
            GameState state = (GameState)Fill(typeof(GameState));
            MemoryStream stream = new MemoryStream();
            GameState.Serialize(stream, state);
            byte[] bytes = stream.ToArray();

            AssertEqual(state, GameState.Deserialize(new MemoryStream(bytes), new GameState()), "Deserialize");
            AssertEqual(state, GameState.DeserializeLength(new MemoryStream(bytes), bytes.Length, new GameState()), "DeserializeLength");
            // DeserializeLengthDelimited reads a length prefix, so the bytes are written again
            // through WriteBytes with their length in front and rewound before reading.
            MemoryStream delimited = new MemoryStream();
            ProtocolParser.WriteBytes(delimited, bytes);
            delimited.Position = 0;
            AssertEqual(state, GameState.DeserializeLengthDelimited(delimited, new GameState()), "DeserializeLengthDelimited");
        }

        [Fact]
        public void WithoutASaveANewStateIsMade()
        {
            GameStateManager.Load();

            GameState state = GameState.Instance;
            // A fresh state carries the app version and the NewVersion mark, an id and an install
            // time, and no patches or skill levels.
            Assert.Equal(Application.version, state.Version);
            Assert.True(state.NewVersion);
            Assert.False(state.HasUpdatedFromBeforeVersion("9.9"));
            Assert.NotNull(state.Udid);
            Assert.True(state.InstallTime > 0);
            Assert.Empty(state.GardenPatches);
            Assert.Empty(state.SkillsUpgradeLevels);
        }

        [Fact]
        public void ASaveFromAnOlderAppIsMarkedUpdated()
        {
            GameStateManager.Load();
            // An old version is set and a server save requested before saving, so the reload
            // should report OldVersion 0.9.5 and SyncToCloud true.
            GameState.Instance.Version = "0.9.5";
            GameStateManager.RequestSaveToServer();
            GameStateManager.Save();

            GameStateManager.Load();

            Assert.Equal("0.9.5", GameState.Instance.OldVersion);
            // 0.9.5 counts as before 0.10 but not as before itself.
            Assert.True(GameState.Instance.HasUpdatedFromBeforeVersion("0.10"));
            Assert.False(GameState.Instance.HasUpdatedFromBeforeVersion("0.9.5"));
            Assert.True(GameState.Instance.SyncToCloud);
        }

        [Fact]
        public void ADamagedSaveFailsWithTheReadersError()
        {
            GameStateManager.Load();
            GameStateManager.Save();
            string path = Path.Combine(Application.persistentDataPath, "gamestate.bin");
            byte[] bytes = File.ReadAllBytes(path);
            // Keeps only the first half, e.g. 100 bytes become 50; any exception passes here,
            // while the two bytes below must raise the reader's ProtocolBufferException.
            File.WriteAllBytes(path, bytes[..(bytes.Length / 2)]);

            Assert.ThrowsAny<Exception>(() => GameStateManager.Load());
            File.WriteAllBytes(path, new byte[] { 0, 1 });
            Assert.Throws<ProtocolBufferException>(() => GameStateManager.Load());
        }

        [Fact]
        public void SavingWithoutAVersionThrows()
        {
            // A new GameState has no Version, and Serialize throws ArgumentNullException for it.
            Assert.Throws<ArgumentNullException>(() => GameState.Serialize(new MemoryStream(), new GameState()));
        }

        /// <summary>
        /// Builds a value for a type by reflection: numbers, bools, strings and enums directly; any
        /// generic type is cast to IList and given two filled elements; any other type is made with
        /// its parameterless constructor and its writable public properties filled recursively.
        /// </summary>
        object Fill(Type type)
        {
            // The range 1 to int.MaxValue - 1 means no filled uint is 0.
            if (type == typeof(uint)) return (uint)random.Next(1, int.MaxValue);
            if (type == typeof(bool)) return true;
            if (type == typeof(double)) return random.NextDouble() * 1e9;
            if (type == typeof(float)) return (float)random.NextDouble();
            // Strings get an s before a random number, so none is empty.
            if (type == typeof(string)) return "s" + random.Next();
            if (type.IsEnum)
            {
                Array values = Enum.GetValues(type);
                return values.GetValue(random.Next(values.Length));
            }
            if (type.IsGenericType)
            {
                IList list = (IList)Activator.CreateInstance(type);
                list.Add(Fill(type.GetGenericArguments()[0]));
                list.Add(Fill(type.GetGenericArguments()[0]));
                return list;
            }
            object instance = Activator.CreateInstance(type);
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.CanWrite)
                    property.SetValue(instance, Fill(property.PropertyType));
            return instance;
        }

        /// <summary>
        /// Compares by the expected value's runtime type, so expected must not be null. Primitives,
        /// enums and strings are compared with Equals, lists by count and then element by element,
        /// and other objects through writable public properties only, the same set Fill writes. The
        /// path grows with each step, e.g. GameState.GardenPatches[1].Flower, and names the failing
        /// value in the message.
        /// </summary>
        static void AssertEqual(object expected, object actual, string path)
        {
            Type type = expected.GetType();
            if (type.IsPrimitive || type.IsEnum || type == typeof(string))
            {
                Assert.True(expected.Equals(actual), path + ": expected " + expected + ", got " + actual);
                return;
            }
            if (expected is IList list)
            {
                IList other = (IList)actual;
                Assert.True(list.Count == other.Count, path + ": count");
                for (int i = 0; i < list.Count; i++)
                    AssertEqual(list[i], other[i], path + "[" + i + "]");
                return;
            }
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.CanWrite)
                    AssertEqual(property.GetValue(expected), property.GetValue(actual), path + "." + property.Name);
        }
    }
}
