/*
 * Nests a reward type enum whose only member is Coins, value 0.
 */
using UnityEngine;

namespace Zaltarex.Gameplay {
  public static class XpConfig {
    public enum RewardType {
      Coins,
    }
  }
}
