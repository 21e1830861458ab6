// Stand-in for Pather.CSharp: resolves a property path ("A.B[2].C", "D[key]") over an object by reflection.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;

namespace Pather.CSharp
{
    public interface IResolver
    {
        object Resolve(object target, string path);
    }

    public class Resolver : IResolver
    {
        /// <summary>
        /// Follows the path from the target: each dot-separated step names a public property, optionally followed by
        /// [index] steps into a list, an array, a dictionary or an indexer. Null along the way resolves to null.
        /// </summary>
        public object Resolve(object target, string path)
        {
            if (path == null) throw new ArgumentNullException(nameof(path));
            object current = target;
            foreach (string step in path.Split('.'))
            {
                int bracket = step.IndexOf('[');
                string name = bracket < 0 ? step : step.Substring(0, bracket);
                if (name.Length > 0)
                    current = GetProperty(current, name);
                while (bracket >= 0)
                {
                    int close = step.IndexOf(']', bracket);
                    if (close < 0) throw new ArgumentException($"Unclosed index in path '{path}'.", nameof(path));
                    current = GetIndexed(current, step.Substring(bracket + 1, close - bracket - 1));
                    bracket = step.IndexOf('[', close);
                }
            }
            return current;
        }

        private static object GetProperty(object target, string name)
        {
            if (target == null) return null;
            PropertyInfo property = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy)
                ?? throw new ArgumentException($"{target.GetType().Name} has no property '{name}'.");
            return property.GetValue(target);
        }

        private static object GetIndexed(object target, string key)
        {
            switch (target)
            {
                case null:
                    return null;
                case IDictionary dictionary:
                    return dictionary[key];
                case IList list:
                    return list[int.Parse(key, CultureInfo.InvariantCulture)];
            }
            foreach (PropertyInfo indexer in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                ParameterInfo[] parameters = indexer.GetIndexParameters();
                if (parameters.Length != 1) continue;
                Type type = parameters[0].ParameterType;
                if (type == typeof(string) || type == typeof(object))
                    return indexer.GetValue(target, new object[] { key });
                if (type == typeof(int))
                    return indexer.GetValue(target, new object[] { int.Parse(key, CultureInfo.InvariantCulture) });
            }
            throw new ArgumentException($"{target.GetType().Name} has no indexer for '[{key}]'.");
        }
    }
}
