/*
 * Tests the designer-writing add-in's save handler on a stub Inventor. Start activates the add-in
 * with the licence refused and then binds its OnSaveDocument by hand, so saves go through the
 * handler. Each test saves documents and reads the results back through Value, which returns null
 * for a missing property. The handler must fill an existing ModifiedUserName with the user name
 * and write a DateLastSave date into the user-defined set, only before the save and only for
 * parts, assemblies and drawings.
 */
using Inventor.Stub;
using System;
using System.Linq;
using Write.Designer.Inv;
using Xunit;

namespace Inventor.Tests
{
    /// <summary>
    /// 026 Write designer on the stand-in: on save, the user's name and the save date go into the
    /// iProperties.
    /// </summary>
    public class WriteTests
    {
        /// <summary>
        /// Activated with the licence refused, then the save handler subscribed as Activate does
        /// with a licence.
        /// </summary>
        private static StubApplication Start()
        {
            var addIn = StandIn.Activate<StandardAddInServer>(out var application);
            // Bound by method name, so a renamed handler makes CreateDelegate throw here.
            application.ApplicationEvents.OnSaveDocument += (ApplicationEventsSink_OnSaveDocumentEventHandler)Delegate.CreateDelegate(typeof(ApplicationEventsSink_OnSaveDocumentEventHandler), addIn, "OnSaveDocument");
            return application;
        }

        private static object Value(Document document, string set, string name)
        {
            return document.PropertySets[set].Cast<Property>().SingleOrDefault(p => p.Name == name)?.Value;
        }

        [Fact]
        public void WithTheLicenceRefusedOnlyLicenceAndAboutAreAddedAndSavingWritesNothing()
        {
            // Without Start, no save handler is subscribed, which is the licence-refused state
            // under test.
            var addIn = StandIn.Activate<StandardAddInServer>(out var application);
            var part = new StubPartDocument(application, "refused.ipt");

            part.Save();

            Assert.Equal(new[] { "AppCustomizeCmd", "CAD.Inventor.WriteDesignerInventorLicenseInfo", "CAD.Inventor.WriteDesignerInventorAbout" },
                ((StubCommandManager)application.CommandManager).ControlDefinitions.Items.Select(d => d.InternalName));
            Assert.Empty(part.PropertySets["User Defined Properties"]);
            addIn.Deactivate();
        }

        [Fact]
        public void SavingAPartAnAssemblyOrADrawingWritesTheUserAndTheSaveDateAndTheNextSaveUpdatesIt()
        {
            var application = Start();
            foreach (var document in new StubDocument[] { new StubPartDocument(application, "a.ipt"), new StubAssemblyDocument(application, "b.iam"), new StubDrawingDocument(application, "c.idw") })
            {
                // The tracking property is created empty beforehand, since the handler fills it
                // only when it already exists.
                document.PropertySets["Design Tracking Properties"].Add("", "ModifiedUserName", Type.Missing);
                application.SilentOperation = true;
                var before = DateTime.Now;

                document.Save();

                Assert.Equal(Environment.UserName, Value(document, "Design Tracking Properties", "ModifiedUserName"));
                // Read here under the set name Inventor User Defined Properties and below under
                // User Defined Properties; both casts throw on null, so both names must reach the
                // same set.
                var saved = (DateTime)Value(document, "Inventor User Defined Properties", "DateLastSave");
                // The saved time has to fall between the moments taken just before and just after
                // Save.
                Assert.InRange(saved, before, DateTime.Now);
                Assert.False(application.SilentOperation);

                document.Save();

                // A second save updates DateLastSave in place rather than adding a second
                // property.
                Assert.Single(document.PropertySets["User Defined Properties"]);
                Assert.True((DateTime)Value(document, "User Defined Properties", "DateLastSave") >= saved);
            }
        }

        [Fact]
        public void AMissingDesignTrackingPropertyIsNotCreatedAndTheNameMustMatchInCase()
        {
            var application = Start();
            var part = new StubPartDocument(application, "a.ipt");
            part.PropertySets["Design Tracking Properties"].Add("", "modifiedusername", Type.Missing);

            part.Save();

            // The lower-case property keeps its empty value, so names are matched with case.
            Assert.Equal("", Value(part, "Design Tracking Properties", "modifiedusername"));
            Assert.Null(Value(part, "Design Tracking Properties", "ModifiedUserName"));
            Assert.IsType<DateTime>(Value(part, "User Defined Properties", "DateLastSave"));
        }

        [Fact]
        public void AfterTheSaveAndOnAnotherDocumentTypeNothingIsWritten()
        {
            var application = Start();
            var part = new StubPartDocument(application, "a.ipt");
            // another kind of document (a presentation, .ipn): no part, assembly or drawing
            var presentation = new StubDocument(application, "d.ipn", (DocumentTypeEnum)(-1));

            // Raised with kAfter timing, the handler reports kEventNotHandled and writes nothing.
            var code = ((StubApplicationEvents)application.ApplicationEvents).RaiseSaveDocument(part, EventTimingEnum.kAfter);
            presentation.Save();

            Assert.Equal(HandlingCodeEnum.kEventNotHandled, code);
            Assert.Empty(part.PropertySets["User Defined Properties"]);
            Assert.Empty(presentation.PropertySets["User Defined Properties"]);
        }
    }
}
