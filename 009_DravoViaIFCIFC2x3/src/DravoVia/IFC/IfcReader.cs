using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DravoVia.IFC.IFC2x3;

namespace DravoVia.IFC
{
    /// <summary>
    /// Turns the records of a step file into IFC2x3 objects: each record becomes an instance of
    /// the class of its name, then each instance gets its attributes through Parse(attribute,
    /// index), the instances it refers to parsed before it. What Parse receives: $ and * null,
    /// strings, reals as double, integers as long, .T./.F. as bool, .U. null, other enumerations
    /// as their name without dots, lists as List of object, #n the instance itself (null when it
    /// is missing or of an unknown class), typed values as the IfcSuperType class of their name.
    /// </summary>
    public static class IfcReader
    {
        private static readonly Dictionary<string, Type> EntityTypes;
        private static readonly Dictionary<string, Type> DefinedTypes;

        static IfcReader()
        {
            var types = typeof(IfcSuper).Assembly.GetTypes()
                .Where(t => t.Namespace == typeof(IfcSuper).Namespace && t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .ToList();
            EntityTypes = types.Where(t => t.IsSubclassOf(typeof(IfcSuper))).ToDictionary(t => t.Name.ToUpperInvariant());
            DefinedTypes = types.Where(t => typeof(IfcSuperType).IsAssignableFrom(t)).ToDictionary(t => t.Name.ToUpperInvariant());
        }

        public static Dictionary<int, IfcSuper> Read(Dictionary<int, StepRecord> data, ReportProgressDelegate reportProgress)
        {
            var instances = new Dictionary<int, IfcSuper>();
            foreach (var record in data.Values)
            {
                if (EntityTypes.TryGetValue(record.Name, out Type type))
                {
                    var instance = (IfcSuper)Activator.CreateInstance(type);
                    instance.id = record.Id;
                    instances.Add(record.Id, instance);
                }
            }

            // Parse in depth-first order so that an instance is complete before any that refers
            // to it; a reference back to one still open (a cycle) gets it unparsed.
            var parsed = new HashSet<int>();
            var stack = new Stack<KeyValuePair<int, IEnumerator<int>>>();
            int done = 0;
            int lastPercent = -1;
            foreach (var id in instances.Keys.OrderBy(k => k))
            {
                if (!parsed.Add(id))
                {
                    continue;
                }
                stack.Push(new KeyValuePair<int, IEnumerator<int>>(id, References(data[id].Attributes).GetEnumerator()));
                while (stack.Count > 0)
                {
                    var top = stack.Peek();
                    if (top.Value.MoveNext())
                    {
                        int next = top.Value.Current;
                        if (instances.ContainsKey(next) && parsed.Add(next))
                        {
                            stack.Push(new KeyValuePair<int, IEnumerator<int>>(next, References(data[next].Attributes).GetEnumerator()));
                        }
                        continue;
                    }
                    stack.Pop();
                    ParseInstance(instances[top.Key], data[top.Key], instances);
                    done++;
                    if (reportProgress != null)
                    {
                        int percent = 30 + 30 * done / instances.Count;
                        if (percent != lastPercent)
                        {
                            lastPercent = percent;
                            reportProgress(percent, "Reading IFC instances...");
                        }
                    }
                }
            }
            return instances;
        }

        private static IEnumerable<int> References(object value)
        {
            if (value is StepReference reference)
            {
                yield return reference.Id;
            }
            else if (value is List<object> list)
            {
                foreach (var item in list)
                {
                    foreach (var id in References(item))
                    {
                        yield return id;
                    }
                }
            }
            else if (value is StepTypedValue typed)
            {
                foreach (var id in References(typed.Value))
                {
                    yield return id;
                }
            }
        }

        private static void ParseInstance(IfcSuper instance, StepRecord record, Dictionary<int, IfcSuper> instances)
        {
            for (int i = 0; i < record.Attributes.Count; i++)
            {
                object attribute = Resolve(record.Attributes[i], instances);
                try
                {
                    instance.Parse(attribute, i);
                }
                catch (Exception e) when (e is InvalidCastException || e is NullReferenceException || e is ArgumentException || e is FormatException || e is OverflowException)
                {
                    // A value of another form than the class expects leaves that attribute unset;
                    // the rest of the instance and of the file is still read.
                }
            }
        }

        private static object Resolve(object value, Dictionary<int, IfcSuper> instances)
        {
            switch (value)
            {
                case StepReference reference:
                    return instances.TryGetValue(reference.Id, out IfcSuper instance) ? instance : null;
                case StepEnumeration enumeration:
                    return EnumerationValue(enumeration.Value);
                case StepDerived _:
                    return null;
                case List<object> list:
                    return list.Select(v => Resolve(v, instances)).ToList();
                case StepTypedValue typed:
                    return CreateDefinedType(typed, instances);
                default:
                    return value;
            }
        }

        private static object EnumerationValue(string value)
        {
            switch (value.ToUpperInvariant())
            {
                case "T":
                    return true;
                case "F":
                    return false;
                case "U":
                    return null;
                default:
                    return value;
            }
        }

        /// <summary>
        /// Creates the defined type named by a typed value and hands it the value in the form
        /// of its Value property (an integer for a real measure becomes a double, and so on).
        /// A name with no class gives the plain value.
        /// </summary>
        private static object CreateDefinedType(StepTypedValue typed, Dictionary<int, IfcSuper> instances)
        {
            object value = Resolve(typed.Value, instances);
            if (!DefinedTypes.TryGetValue(typed.TypeName, out Type type))
            {
                return value;
            }
            var result = (IfcSuperType)Activator.CreateInstance(type);
            Type valueType = type.GetProperty("Value")?.PropertyType;
            try
            {
                if (value != null && valueType == typeof(double))
                {
                    value = Convert.ToDouble(value);
                }
                else if (value != null && valueType == typeof(long))
                {
                    value = Convert.ToInt64(value);
                }
                else if (valueType == typeof(List<long>) && value is List<object> list)
                {
                    value = list.Select(Convert.ToInt64).ToList();
                }
                result.Parse(value);
            }
            catch (Exception e) when (e is InvalidCastException || e is NullReferenceException || e is FormatException || e is OverflowException)
            {
                return null;
            }
            return result;
        }
    }
}
