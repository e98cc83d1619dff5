using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zaltarex
{
    /// <summary>
    /// The game's registry of assets by type. The GameController registers the setup assets; a model
    /// that nothing registered is created on first use.
    /// </summary>
    public static class ServiceLocator
    {
        static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public static void Register(Type type, object service)
        {
            services[type] = service;
        }

        public static T Get<T>() where T : ScriptableObject
        {
            return (T)Get(typeof(T));
        }

        public static object Get(Type type)
        {
            object service;
            if (!services.TryGetValue(type, out service))
                services[type] = service = ScriptableObject.CreateInstance(type);
            return service;
        }

        public static void Clear()
        {
            services.Clear();
        }
    }
}
