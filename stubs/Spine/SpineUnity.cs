// Stand-in for the Spine Unity runtime (namespace Spine.Unity): SkeletonAnimation, its data asset, attributes.
// SkeletonAnimation drives an AnimationState with the frame time; nothing is rendered. The attributes are editor hints.
using System;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject { }

    public class SkeletonAnimation : MonoBehaviour
    {
        AnimationState state;

        // Null until Initialize, which Awake calls.
        public AnimationState AnimationState => state;

        public void Initialize(bool overwrite)
        {
            if (state != null && !overwrite) return;
            state = new AnimationState();
        }

        public void RenderFirstFrame() { }

        void Awake() => Initialize(false);

        void Update() => state?.Update(Time.deltaTime);
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class SpineAttributeBase : PropertyAttribute
    {
        public string dataField = "";
        public string startsWith = "";
    }

    public class SpineAnimationAttribute : SpineAttributeBase
    {
        public bool includeNone = true;

        public SpineAnimationAttribute(string startsWith = "", string dataField = "", bool includeNone = true)
        {
            this.startsWith = startsWith;
            this.dataField = dataField;
            this.includeNone = includeNone;
        }
    }

    public class SpineSkinAttribute : SpineAttributeBase
    {
        public SpineSkinAttribute(string startsWith = "", string dataField = "")
        {
            this.startsWith = startsWith;
            this.dataField = dataField;
        }
    }
}
