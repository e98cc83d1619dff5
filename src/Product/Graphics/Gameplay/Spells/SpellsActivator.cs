using System;
using System.Collections.Generic;
using static Zaltarex.GameState;

namespace Product.Graphics.Gameplay.Spells
{
    /// <summary>Runs the player's spells: each one is active from its activation until it is deactivated.</summary>
    public static class SpellsActivator
    {
        public static event Action<Spell> OnSpellActivated;
        /// <summary>The bool is true when the spell was cut short rather than run to its end.</summary>
        public static event Action<Spell, bool> OnSpellDeactivated;

        private static readonly HashSet<Spell> activeSpells = new HashSet<Spell>();

        public static bool IsSpellActive(Spell spell)
        {
            return activeSpells.Contains(spell);
        }

        public static void ActivateSpell(Spell spell)
        {
            activeSpells.Add(spell);
            if (OnSpellActivated != null)
                OnSpellActivated(spell);
        }

        public static void DeactivateSpell(Spell spell, bool now)
        {
            activeSpells.Remove(spell);
            if (OnSpellDeactivated != null)
                OnSpellDeactivated(spell, now);
        }
    }
}
