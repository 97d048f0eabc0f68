/*
 * Starts Pellemex.exe under mono with an empty, uniquely named config home and checks that on
 * first start it creates its profile and copies alarm.wav into its sound folder while staying
 * alive.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Pellemex.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStart_MakesTheProfileAndCopiesTheSounds()
        {
            string home = Path.Combine(Path.GetTempPath(), "pellemex-first-" + Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pellemex.exe") + "\"") { UseShellExecute = false };
            // A fresh XDG_CONFIG_HOME gives a first start with no existing profile.
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
            // MONO_IOMAP=all lets mono map Windows-style paths used by the program.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process program = Process.Start(start))
            {
                try
                {
                    ProgramSession.WaitFor(() => File.Exists(Path.Combine(home, "Pellemex", "sound", "alarm.wav")), 30);
                    Assert.False(program.HasExited);
                }
                finally
                {
                    // The program never exits on its own, so it is killed whether the checks pass
                    // or throw.
                    program.Kill();
                }
            }
        }
    }
}
