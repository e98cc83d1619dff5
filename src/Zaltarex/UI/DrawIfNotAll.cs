/*
 * Negates an AND of draw conditions. It returns true when at least one IShouldDraw component on
 * the target object returns false.
 */
using UnityEngine;

namespace Zaltarex.UI
{
    public class DrawIfNotAll : ShouldDrawBase
    {
        [SerializeField]
        private GameObject drawIfConditions;

        public override bool ShouldDraw(object message = null)
        {
            IShouldDraw[] shouldDraws = drawIfConditions.GetComponents<IShouldDraw>();
            foreach (var shouldDraw in shouldDraws)
            {
                if(!shouldDraw.ShouldDraw(message))
                {
                    return true;
                }
            }

            // Also reached when the object has no such components, so an empty set gives false.
            return false;
        }
    }
}
