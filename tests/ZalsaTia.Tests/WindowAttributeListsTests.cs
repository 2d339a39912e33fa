using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;
using ZalsaTia.GameObjects;

namespace ZalsaTia.Tests
{
    public class WindowAttributeListsTests
    {
        // The attribute paths that the window's cells offer, read from its source as it stands;
        // a path offered as editable (without the read-only flag) ends in "=".
        private static List<string> PathsOffered(string listMethod)
        {
            string source = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "..", "..", "..", "..", "..", "MiniNORVATEC", "src", "userAttributeItem.xaml.cs"));
            int start = source.IndexOf("void " + listMethod + "()");
            int end = source.IndexOf("\n        }", start);
            List<string> paths = new List<string>();
            foreach (Match m in Regex.Matches(source.Substring(start, end - start), "new AttrbiuteItem\\(\"([^\"]+)\", type(, ?true)?\\)"))
                paths.Add(m.Groups[1].Value + (m.Groups[2].Success ? "" : "="));
            return paths;
        }

        [Theory]
        [InlineData("fillCombo_Players", typeof(Player))]
        [InlineData("fillCombo_Coach", typeof(Staff))]
        public void EveryPathTheWindowOffersResolvesOnItsObject(string listMethod, Type objectType)
        {
            List<string> paths = PathsOffered(listMethod);
            Assert.NotEmpty(paths);
            foreach (string path in paths)
            {
                Type type = objectType;
                PropertyInfo property = null;
                foreach (string name in path.TrimEnd('=').Split('.'))
                {
                    property = type.GetProperty(name);
                    Assert.True(property != null, path + " does not resolve on " + objectType.Name);
                    type = property.PropertyType;
                }
                // The window binds an editable cell TwoWay, which WPF refuses on a property without a setter.
                if (path.EndsWith("="))
                    Assert.True(property.GetSetMethod() != null, path + " is offered as editable but has no public setter");
            }
        }
    }
}
