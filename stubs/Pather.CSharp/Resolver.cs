// Stand-in for Pather.CSharp: resolves a dotted property path ("A.B.C") over an object by reflection.
using System;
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
        /// Follows the path from the target: each dot-separated step names a public property. Null along the way
        /// resolves to null.
        /// </summary>
        public object Resolve(object target, string path)
        {
            object current = target;
            foreach (string name in path.Split('.'))
            {
                if (current == null) return null;
                PropertyInfo property = current.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy)
                    ?? throw new ArgumentException($"{current.GetType().Name} has no property '{name}'.");
                current = property.GetValue(current);
            }
            return current;
        }
    }
}
