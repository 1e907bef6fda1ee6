/*
 * Tests the Interface window end to end and its section-limited line parser. The window test puts
 * the stubs folder first on PATH and points NVIDIA_SMI_READINGS at a fresh temporary copy of
 * stubs/gpu. It then opens the window on its own STA thread and pumps messages until the labels
 * fill, checking each one. Next it rewrites reading files to show that malformed replies leave
 * some labels unchanged. The parser test feeds ExtractValueFromLine a report whose sections repeat
 * the same key.
 */
using System.Reflection;

namespace RalvaVia.Tests
{
    public class InterfaceTests
    {
        /// <summary>
        /// The Guid suffix gives each run its own folder, so the copies below never meet a file
        /// left by an earlier run, which File.Copy without overwrite would reject.
        /// </summary>
        static readonly string Readings = Path.Combine(Path.GetTempPath(), "ralvavia-readings-" + Guid.NewGuid());

        static void Write(string file, string text) => File.WriteAllText(Path.Combine(Readings, file), text);

        /// <summary>
        /// Opens the window as Program does, with the stand-ins on PATH reading a copy of stubs/gpu, and
        /// pumps its messages on an STA thread of its own. Under Mono a second window on another thread got
        /// no timer ticks here, so every reading job is checked through this one window.
        /// </summary>
        [Fact]
        public void WindowShowsEachReadingPassAfterPass()
        {
            string stubs = AppContext.BaseDirectory;
            // Walks up from the test output folder until some parent holds a stubs directory; if
            // none does, GetDirectoryName ends at null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
                stubs = Path.GetDirectoryName(stubs);
            stubs = Path.Combine(stubs, "stubs");
            // This changes the whole process's environment, which child processes started by the
            // window inherit, so cmd.exe finds programs in stubs before same-named ones elsewhere
            // on PATH.
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("NVIDIA_SMI_READINGS", Readings);
            Directory.CreateDirectory(Readings);
            foreach (string file in Directory.GetFiles(Path.Combine(stubs, "gpu")))
                File.Copy(file, Path.Combine(Readings, Path.GetFileName(file)));

            // Asserts fail on the window thread, where xUnit would not see them, so the exception
            // is kept here and rethrown after Join.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                ApplicationConfiguration.Initialize();
                using (var window = new Interface())
                {
                    window.Show();
                    // Searches child controls too; indexing [0] throws if no control has that
                    // name.
                    Func<string, string> text = name => window.Controls.Find(name, true)[0].Text;
                    Action<Func<bool>> pumpUntil = done =>
                    {
                        // Polls every 10 ms; DoEvents lets timer ticks and queued work run on this
                        // thread, and after 60 seconds the assert fails the test.
                        for (var start = DateTime.Now; !done(); Thread.Sleep(10))
                        {
                            Application.DoEvents();
                            Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(60), "the readings loop did not get there");
                        }
                    };
                    try
                    {
                        // label75 is the last label added, so once it has text the first pass has
                        // written every label.
                        pumpUntil(() => text("label75") != "");
                        // LibreTimer is private, so it is read by reflection.
                        var timer = (System.Windows.Forms.Timer)typeof(Interface).GetField("LibreTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                        Assert.False(timer.Enabled, "a further tick would start a second readings loop");
                        Assert.Equal("37 %", text("label19"));
                        Assert.Equal("37 %", text("label71"));
                        // These two are checked only by shape: digits then " %", and a number with
                        // one decimal place then "%".
                        Assert.Matches(@"^\d+ %$", text("label46"));
                        Assert.Matches(@"^\d+\.\d%$", text("label96"));
                        Assert.Equal("25.12 W / 170.00 W", text("label20"));
                        Assert.Equal("25.12 W", text("label26"));
                        Assert.Equal("170.00 W", text("label28"));
                        Assert.Equal("170.00 W", text("label32"));
                        Assert.Equal("170.00 W", text("label30"));
                        Assert.Equal("100.00 W", text("label36"));
                        Assert.Equal("212.00 W", text("label34"));
                        Assert.Equal("46 C / 95 C", text("label21"));
                        // The leading space is part of the expected text.
                        Assert.Equal(" 12288 MiB", text("label63"));
                        Assert.Equal(" 1187 MiB", text("label69"));
                        Assert.Equal(" 1320 MHz", text("label65"));
                        Assert.Equal(" 2100 MHz", text("label77"));
                        Assert.Equal("7 MB/s", text("label73"));
                        Assert.Equal("42 MB/s", text("label75"));

                        string[] kept = { "label63", "label69", "label65", "label77", "label73", "label75" };
                        // Snapshot taken so the values can be compared after the malformed files
                        // are read.
                        string[] shown = kept.Select(text).ToArray();
                        // A CSV row with five fields and a dmon reply of four lines leave those labels as
                        // they were; a pass that read them has ended once the pass after it shows label19.
                        Write("gpu.csv", "name, memory.total [MiB], memory.used [MiB], memory.free [MiB], clocks.current.graphics [MHz]\nGPU, 1 MiB, 2 MiB, 3 MiB, 4 MHz\n");
                        Write("dmon.txt", "# gpu  rxpci  txpci\n# Idx   MB/s   MB/s\n    0     1      2\n    1     3      4\n");
                        Write("utilization.csv", "50 %\n");
                        pumpUntil(() => text("label19") == "50 %");
                        Write("utilization.csv", "51 %\n");
                        pumpUntil(() => text("label19") == "51 %");
                        // Each kept label must still hold its first-pass text.
                        Assert.Equal(shown, kept.Select(text).ToArray());
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                }
            });
            // Windows Forms controls need a single-threaded apartment; Join blocks until the
            // window is disposed.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw failure;
        }

        [Fact]
        public void ValueIsTakenFromTheNamedSectionOnly()
        {
            string data = "GPU 00000000:01:00.0\n    Module Power Readings\n        Default Power Limit : 300.00 W\n" +
                "    GPU Power Readings\n        Default Power Limit : 170.00 W\n        Power Draw : 20.00 W\n" +
                "    Power Samples\n        Max Power Limit : 212.00 W\n";
            // The same key under Module Power Readings holds 300.00, but only the GPU Power
            // Readings section is searched.
            Assert.Equal("170.00", Interface.ExtractValueFromLine(data, "Default Power Limit", "GPU Power Readings"));
            // Max Power Limit appears only under Power Samples, and a section that is not in the
            // text also gives an empty string.
            Assert.Equal("", Interface.ExtractValueFromLine(data, "Max Power Limit", "GPU Power Readings"));
            Assert.Equal("", Interface.ExtractValueFromLine(data, "Default Power Limit", "Temperature"));
        }
    }
}
