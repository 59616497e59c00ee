using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace part.Tests
{
    public class WiperTests
    {
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wiper-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void RegisterThenUnregisterArgumentsSwitchRightClickInstalled()
        {
            MethodInfo main = typeof(MainForm).Assembly.EntryPoint;
            main.Invoke(null, new object[] { new[] { StringTable.aip(679465967) } });
            Assert.True(Helper.Helper.RightClickInstalled);
            main.Invoke(null, new object[] { new[] { StringTable.aip(679464551) } });
            Assert.False(Helper.Helper.RightClickInstalled);
        }

        [Fact]
        public void WipeOverwritesTheContentEachPassAndDeletesTheFile()
        {
            string dir = NewFolder(), path = Path.Combine(dir, "f.bin"), link = Path.Combine(dir, "link.bin");
            File.WriteAllBytes(path, new byte[1000]);
            // A hard link keeps the file's blocks readable after the wiper deletes its name.
            Process.Start("ln", "\"" + path + "\" \"" + link + "\"").WaitForExit();
            List<string> seen = new List<string>();
            FileWiper wiper = new FileWiper();
            wiper.AddPassProgressHandler(e => seen.Add("pass " + e.GetCount() + "/" + e.GetTotal()));
            wiper.AddSectorProgressHandler(e => seen.Add(e.GetCount() + "/" + e.GetTotal()));
            wiper.AddErrorHandler(e => seen.Add(e.GetError().Message));

            wiper.Wipe(path, 2);

            Assert.Equal(new[] { "pass 1/2", "1/2", "2/2", "pass 2/2", "1/2", "2/2" }, seen);
            Assert.False(File.Exists(path));
            byte[] left = File.ReadAllBytes(link);
            Assert.Equal(1024, left.Length);
            Assert.Contains(left, b => b != 0);
        }

        [Fact]
        public void WipeOfAMissingPathRaisesNeitherEvent()
        {
            int raised = 0;
            FileWiper wiper = new FileWiper();
            wiper.AddCompletedHandler(e => raised++);
            wiper.AddErrorHandler(e => raised++);
            wiper.Wipe(Path.Combine(NewFolder(), "missing.bin"), 1);
            Assert.Equal(0, raised);
        }

        [Fact]
        public void WorkerWipesEveryFileAndReportsTheOnesItCannotOpen()
        {
            string dir = NewFolder(), locked = Path.Combine(dir, "locked.txt"), sub = Path.Combine(dir, "sub");
            Directory.CreateDirectory(sub);
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(sub, "b.txt"), "b");
            File.WriteAllText(locked, "c");
            using (new FileStream(locked, FileMode.Open, FileAccess.Read, FileShare.None))
            using (MainForm form = new MainForm(new[] { dir }))
            {
                BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
                Type stateType = typeof(MainForm).GetNestedType("WorkerState", any);
                object state = Activator.CreateInstance(stateType);
                List<string> failed = new List<string>();
                stateType.GetField("owner").SetValue(state, form);
                stateType.GetField("pendingFiles").SetValue(state, new List<string>((string[])typeof(MainForm).GetField("paths", any).GetValue(form)));
                stateType.GetField("failedFiles").SetValue(state, failed);

                typeof(MainForm).GetMethod("backgroundWorker_DoWork", any).Invoke(form, new object[] { null, new DoWorkEventArgs(state) });

                Assert.Equal(new[] { locked }, failed);
                Assert.Equal(new[] { locked }, Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
            }
        }
    }
}
