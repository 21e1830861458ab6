using System.Reflection;

[assembly: AssemblyVersion("1.4.7.0")]
