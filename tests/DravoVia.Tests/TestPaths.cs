using System;
using System.IO;

namespace DravoVia.Tests
{
    static class TestPaths
    {
        // The repository's root: the folder above the test output that holds DravoVia.sln.
        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppContext.BaseDirectory);
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "DravoVia.sln")))
                    dir = dir.Parent;
                return dir.FullName;
            }
        }

        public static string NewTempFolder()
        {
            var path = Path.Combine(Path.GetTempPath(), "dravovia-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
