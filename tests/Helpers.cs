using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldeRio.Common.Configuration;
using Xunit;

// The window parts share one thread's message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A settings group as a caller of the libraries defines one.
    /// </summary>
    class TestConfiguration : IConfiguration
    {
        public TestConfiguration(string name, IConfigManager manager)
        {
            Name = name;
            ConfigurationManager = manager;
        }

        public Dictionary<string, object> ConfigItems { get; } = new Dictionary<string, object>();
        public IConfigManager ConfigurationManager { get; }
        public string DisplayName => Name + " settings";
        public string Name { get; }
        public void Save() => ConfigurationManager.Save(this);
        public void Load() => ConfigurationManager.Load(this);
    }

    static class Helpers
    {
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "RaldeRioTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Runs body while a timer, ticking inside any modal loop that body opens, hands each open
        /// window to answer, as a person would; gives back the names of the windows' types.
        /// </summary>
        public static List<string> AnsweringWindows(Action body, Action<Form> answer)
        {
            List<string> seen = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        seen.Add(form.GetType().Name);
                        answer(form);
                    }
                };
                timer.Start();
                body();
            }
            return seen;
        }
    }
}
