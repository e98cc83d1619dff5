/*
 * Serializable min/max ranges that can be set in the inspector, which RandomUtils draws from, plus
 * helpers that overwrite a transform's uniform scale, Z rotation or world Y and keep the rest.
 */
using System;
using UnityEngine;

namespace Zaltarex.Utils
{
    public static class MathsUtils
    {
        [Serializable]
        public class FloatRange
        {
            public float min;
            public float max;
        }

        [Serializable]
        public class Vector2Range
        {
            public Vector2 min;
            public Vector2 max;
        }

        [Serializable]
        public class IntRange
        {
            public int min;
            public int max;

            public bool IsInRange(int value)
            {
                // Both ends count: with min 2 and max 5, the values 2 and 5 are in range and 6 is
                // not.
                return value >= min && value <= max;
            }
        }

        public static void SetScale(Transform transform, float scale)
        {
            transform.localScale = new Vector3(scale, scale, scale);
        }

        public static void SetZRotation(Transform transform, float degrees)
        {
            Vector3 angles = transform.eulerAngles;
            transform.eulerAngles = new Vector3(angles.x, angles.y, degrees);
        }

        public static void SetY(Transform transform, float y)
        {
            Vector3 position = transform.position;
            // Sets the world-space Y, not the local one, and keeps the world X and Z.
            transform.position = new Vector3(position.x, y, position.z);
        }

        public static Vector2 GetWithMagnitude(Vector2 vector, float magnitude)
        {
            // A zero vector normalizes to zero, so it stays zero whatever the magnitude.
            return vector.normalized * magnitude;
        }

        public static uint Max(uint a, uint b)
        {
            return a > b ? a : b;
        }
    }
}
