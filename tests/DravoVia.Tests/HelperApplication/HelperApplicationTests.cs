using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace DravoVia.Tests.HelperApplication
{
    public class HelperApplicationTests
    {
        [Fact]
        public void DeletesCopiesAndRelaunchesAfterTheProcessHasEnded()
        {
            var dir = TestPaths.NewTempFolder();
            var toDelete = Path.Combine(dir, "old.dll");
            var source = Path.Combine(dir, "update.bin");
            var destination = Path.Combine(dir, "new.bin");
            var marker = Path.Combine(dir, "relaunched.txt");
            var relaunch = Path.Combine(dir, "relaunch.sh");
            File.WriteAllText(toDelete, "old");
            File.WriteAllText(source, "new version");
            File.WriteAllText(relaunch, "#!/bin/sh\necho started > '" + marker + "'\n");
            File.SetUnixFileMode(relaunch, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);

            var ended = Process.Start("true");
            ended.WaitForExit();

            var helper = new ProcessStartInfo("dotnet")
            {
                UseShellExecute = false,
            };
            helper.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "DravoVia.HelperApplication.dll"));
            helper.ArgumentList.Add(ended.Id + "ʚAC;DELETE:" + toDelete + "ʚAC;MOVE:" + source + "ȹ" + destination + "ʚRL;" + relaunch);
            helper.Environment["windir"] = Path.Combine(TestPaths.Root, "stubs", "explorer");
            using (var process = Process.Start(helper))
            {
                Assert.True(process.WaitForExit(30000));
            }

            Assert.False(File.Exists(toDelete));
            Assert.Equal("new version", File.ReadAllText(destination));
            for (var i = 0; i < 100 && !File.Exists(marker); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(marker));
            Directory.Delete(dir, true);
        }
    }
}
