/*
 * Checks that the page named by StartupUri in the window project's App.xaml is compiled into that
 * project's executable. It reads the URI from the XAML source, loads the exe built under the same
 * configuration and framework folders as the test's own output, and looks for the URI's .baml name
 * among its g.resources keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace ZalsaTia.Tests
{
    public class WindowStartTests
    {
        [Fact]
        public void TheStartPageIsCompiledWhereStartupUriLooksForIt()
        {
            // The trailing separator is trimmed so that Name and Parent.Name give the last two
            // output folders.
            DirectoryInfo output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            string window = Path.Combine(output.FullName, "..", "..", "..", "..", "..", "MiniNORVATEC");
            string startupUri = Regex.Match(File.ReadAllText(Path.Combine(window, "src", "App.xaml")), "StartupUri=\"([^\"]+)\"").Groups[1].Value;

            // WPF resolves the relative StartupUri at the application's root.
            Assembly exe = Assembly.LoadFile(Path.GetFullPath(Path.Combine(window, "bin", output.Parent.Name, output.Name, "MiniNORVATEC.exe")));
            List<string> keys = new List<string>();
            using (ResourceReader reader = new ResourceReader(exe.GetManifestResourceStream("MiniNORVATEC.g.resources")))
                foreach (DictionaryEntry entry in reader)
                    keys.Add((string)entry.Key);

            // For example, StartupUri "MainWindow.xaml" must appear as the key "mainwindow.baml".
            Assert.Contains(Path.ChangeExtension(startupUri, ".baml").ToLowerInvariant(), keys);
        }
    }
}
