/*
 * Tests the journal's business rules on plain objects. They check which actions allow creating a
 * new one, and how an attached file becomes an AttachFile action, placed under its root's action
 * when it has a root. They also check that ObjectCopier.Clone copies nested objects.
 */
using System.Linq;
using Privevex.Noah.JournalModule.Business;
using Privevex.Noah.JournalModule.Infrastructure;
using Xunit;

// The journal's events are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JournalPrismstyle.Tests
{
    public class BusinessTests
    {
        [Fact]
        public void IsCreateAllowed_AllowsCreatedAndEditedOnlyWhenAsked()
        {
            // Created is allowed by default, and Edited only with the second argument true. Closed
            // never is, nor is a Created action with DetachedFile set, and null gives false
            // instead of throwing.
            Assert.True(JournalActionControl.IsCreateAllowed(new NoahAction { Action = ActionEnum.Created }));
            Assert.False(JournalActionControl.IsCreateAllowed(new NoahAction { Action = ActionEnum.Edited }));
            Assert.True(JournalActionControl.IsCreateAllowed(new NoahAction { Action = ActionEnum.Edited }, true));
            Assert.False(JournalActionControl.IsCreateAllowed(new NoahAction { Action = ActionEnum.Closed }, true));
            Assert.False(JournalActionControl.IsCreateAllowed(new NoahAction { Action = ActionEnum.Created, DetachedFile = true }));
            Assert.False(JournalActionControl.IsCreateAllowed(null));
        }

        [Fact]
        public void Convert_GivesTheFilesAttachFileAction()
        {
            // Subject, StaffID and Time come from SubjectOrDescription, StaffIDOrFileName and
            // TimeOrFilePath in turn.
            NoahAction action = new AttachedFile { SubjectOrDescription = "X-ray", StaffIDOrFileName = "xray.png", TimeOrFilePath = @"C:\xray.png" }.Convert();

            Assert.Equal(ActionEnum.AttachFile, action.Action);
            Assert.Equal("X-ray", action.Subject);
            Assert.Equal("xray.png", action.StaffID);
            Assert.Equal(@"C:\xray.png", action.Time);
            Assert.Empty(action.ChildActions);
        }

        [Fact]
        public void Convert_PutsAFileWithARootUnderTheRootsAction()
        {
            AttachedFile file = new AttachedFile { SubjectOrDescription = "X-ray", Root = new AttachedFile { SubjectOrDescription = "Cancelled" } };

            // Convert returns the root's action, here with subject Cancelled, and the file's own
            // action becomes its only child.
            NoahAction root = file.Convert();

            Assert.Equal("Cancelled", root.Subject);
            Assert.Equal("X-ray", root.ChildActions.Single().Subject);
        }

        [Fact]
        public void Clone_SharesNoObjectWithTheSource()
        {
            AttachedFile file = new AttachedFile { SubjectOrDescription = "X-ray", Root = new AttachedFile { SubjectOrDescription = "Cancelled" } };

            AttachedFile copy = ObjectCopier.Clone(file);
            // Changing the copy's nested root leaves the source's root as it was, so Clone copies
            // the nested object and not just its reference.
            copy.Root.SubjectOrDescription = "Changed";

            Assert.NotSame(file, copy);
            Assert.Equal("X-ray", copy.SubjectOrDescription);
            Assert.Equal("Cancelled", file.Root.SubjectOrDescription);
        }
    }
}
