// Stand-in for the maker's framework (namespace syntax.ObjectFx.ObjectActivator): creates instances of
// loaded types by their short name within a group of namespaces.
using System.Collections.Concurrent;
using System.Reflection;

namespace syntax.ObjectFx.ObjectActivator
{
    public static class CachedInstanceActivatorFactory
    {
        private static readonly ConcurrentDictionary<(string, string), Type> TypeCache = new();

        /// <summary>
        /// Finds the loaded type named typeName whose namespace ends in "." + group, caches it and creates
        /// it with args as constructor arguments. A name that no loaded type has throws TypeLoadException.
        /// The flag, state and two hint arguments are accepted as callers pass them; this stand-in does not use them.
        /// </summary>
        public static object CreateInstanceByTypeName(string group, string typeName, bool flag, object state, string assemblyHint, string namespaceHint, params object[] args)
        {
            Type type = TypeCache.GetOrAdd((group, typeName), key => FindType(key.Item1, key.Item2));
            return Activator.CreateInstance(type, args);
        }

        private static Type FindType(string group, string typeName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                Type match = types.FirstOrDefault(t => t.Name == typeName && t.Namespace != null && t.Namespace.EndsWith("." + group));
                if (match != null)
                    return match;
            }
            throw new TypeLoadException($"No loaded type '{typeName}' in a namespace ending in '.{group}'.");
        }
    }
}
