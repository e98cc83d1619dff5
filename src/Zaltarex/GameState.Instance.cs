using System;
using System.Collections.Generic;
using System.Reflection;

namespace Zaltarex
{
	public partial class GameState
	{
		/// <summary>The player's state, loaded or made by GameStateManager.</summary>
		public static GameState Instance { get; set; }

		/// <summary>The zero-based highest stage reached.</summary>
		public static int EffectiveMaxStage
		{
			get { return (int)System.Math.Max(Instance.MaxStage, Instance.Stage); }
		}

		/// <summary>The saved flowers keyed by their order, written through to _GardenFlowers.</summary>
		public static readonly GardenFlowersByOrder GardenFlowers = new GardenFlowersByOrder();

		/// <summary>Every repeated field starts as an empty list.</summary>
		public GameState()
		{
			foreach (PropertyInfo property in typeof(GameState).GetProperties())
			{
				Type type = property.PropertyType;
				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
					property.SetValue(this, Activator.CreateInstance(type));
			}
		}

		/// <summary>True when this save was made by an app older than version.</summary>
		public bool HasUpdatedFromBeforeVersion(string version)
		{
			return NewVersion && OldVersion != null && CompareVersions(OldVersion, version) < 0;
		}

		static int CompareVersions(string a, string b)
		{
			string[] x = a.Split('.'), y = b.Split('.');
			for (int i = 0; i < System.Math.Max(x.Length, y.Length); i++)
			{
				int u = i < x.Length ? int.Parse(x[i]) : 0, v = i < y.Length ? int.Parse(y[i]) : 0;
				if (u != v)
					return u.CompareTo(v);
			}
			return 0;
		}

		/// <summary>A last-modified stamp later than the real time means a tampered state: the action is refused.</summary>
		public static bool ValidateLastModifiedBeforeAction(uint lastModified)
		{
			return lastModified <= Utils.RealUtcTime.RealTime;
		}

		public class GardenFlowersByOrder
		{
			public bool ContainsKey(uint order)
			{
				return Instance._GardenFlowers.Exists(flower => flower.Order == order);
			}

			public GardenFlower this[uint order]
			{
				get { return Instance._GardenFlowers.Find(flower => flower.Order == order); }
				set
				{
					Instance._GardenFlowers.RemoveAll(flower => flower.Order == order);
					Instance._GardenFlowers.Add(value);
				}
			}
		}
	}
}
