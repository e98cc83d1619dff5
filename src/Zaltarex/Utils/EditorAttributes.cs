using System;
using UnityEngine;

namespace Zaltarex.Utils
{
    // Inspector attributes: in the editor they draw and check serialized fields; the game only declares them.

    /// <summary>The Object in this field must implement all the given interfaces.</summary>
    public class ImplementsAllInterfacesAttribute : PropertyAttribute
    {
        public readonly Type[] interfaces;

        public ImplementsAllInterfacesAttribute(params Type[] interfaces)
        {
            this.interfaces = interfaces;
        }
    }

    /// <summary>The string field holds a member name of the given enum.</summary>
    public class EnumBasedStringAttribute : PropertyAttribute
    {
        public readonly Type enumType;

        public EnumBasedStringAttribute(Type enumType)
        {
            this.enumType = enumType;
        }
    }

    public class ReadOnlyAttribute : PropertyAttribute
    {
    }

    /// <summary>The field is shown only while the named field is set.</summary>
    public class ConditionalHideAttribute : PropertyAttribute
    {
        public readonly string conditionalSourceField;
        public readonly bool hideInInspector;
        public readonly bool inverse;

        public ConditionalHideAttribute(string conditionalSourceField, bool hideInInspector, bool inverse = false)
        {
            this.conditionalSourceField = conditionalSourceField;
            this.hideInInspector = hideInInspector;
            this.inverse = inverse;
        }
    }

    /// <summary>The field is filled when the game is set up, from the registered assets.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class InjectAttribute : Attribute
    {
        public readonly InjectionType injectionType;
        public readonly string name;

        public InjectAttribute(InjectionType injectionType, string name = null)
        {
            this.injectionType = injectionType;
            this.name = name;
        }
    }

    public class MinMaxRangeAttribute : PropertyAttribute
    {
        public readonly float min;
        public readonly float max;

        public MinMaxRangeAttribute(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }

    /// <summary>The string field names a bool parameter of the animator in the named field.</summary>
    public class AnimatorBoolNameAttribute : PropertyAttribute
    {
        public readonly string animatorField;

        public AnimatorBoolNameAttribute(string animatorField)
        {
            this.animatorField = animatorField;
        }
    }
}
