/*
 * Checks two parts of the actions library with xUnit. An action list saved to its text form and
 * extended by hand reads back only its well-formed lines. The static action manager keeps one
 * command per name, ignoring case, and returns it by name, path, destination and category.
 */
using System.IO;
using Xunit;
using ZalsaTia.ActionsCenter;
using ZalsaTia.ActionsCenter.XML;

namespace ZalsaTia.Tests
{
    public class ActionsTests
    {
        [Fact]
        public void ActionListWritesAndReadsItsTextForm()
        {
            string path = Path.GetTempFileName();
            ActionList list = new ActionList();
            list.addAction(new FMAction(DestinationType.PlayerStaff, "MentalAttributes.Flair", "15", 1024));
            list.saveActions(path);
            // The assertions expect no action from the comment line or from the line with the
            // non-numeric ID x, while the line with lowercase set and two spaces still loads.
            File.AppendAllText(path, "; a comment\nPLAYERSTAFF x SET Pace TO 15\nPLAYERSTAFF 7  set Pace TO -2\n");

            ActionList read = new ActionList();
            read.loadActions(path);
            File.Delete(path);

            Assert.Equal(2, read.Actions.Count);
            Assert.Equal(new object[] { DestinationType.PlayerStaff, 1024u, "MentalAttributes.Flair", "15" },
                new object[] { read.Actions[0].Destination, read.Actions[0].DestinationID, read.Actions[0].Attribute, read.Actions[0].Value });
            Assert.Equal(new object[] { 7u, "Pace", "-2" }, new object[] { read.Actions[1].DestinationID, read.Actions[1].Attribute, read.Actions[1].Value });
        }

        [Fact]
        public void ActionManagerKeepsOneCommandPerNameAndFindsItInAnyCase()
        {
            ActionList actions = new ActionList();
            actions.addAction(new FMAction(DestinationType.Player, "CA", "+5"));
            try
            {
                Assert.True(ActionManager.createNewAction("boost.xml", new ActionManagerExporter("Boost", "Youth", true, actions)));
                // A second name differing only in case is refused, so later lookups find the first
                // command.
                Assert.False(ActionManager.createNewAction("other.xml", new ActionManagerExporter("BOOST", "Youth", false, new ActionList())));

                Assert.Same(actions, ActionManager.getCommandActions("boost"));
                Assert.Equal("boost.xml", ActionManager.getCommandPath("bOOST"));
                Assert.Equal(new[] { "Boost" }, ActionManager.listRegisteredCommands(DestinationType.Player));
                // The category was registered as Youth but is expected back in upper case.
                Assert.Contains("YOUTH", ActionManager.getCategories());
                Assert.Null(ActionManager.getCommand("other"));
            }
            finally
            {
                // ActionManager is static, so the registration is removed to keep it from reaching
                // other tests.
                ActionManager.GetActions.Remove("boost.xml");
            }
        }
    }
}
