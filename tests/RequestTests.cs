/*
 * Checks that RequestHandler acts on a request once, and only after one is made: an EditType
 * request posts one command, and a fresh handler posts none.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using B1CustomPropertyMULTI.Request;
using Xunit;

namespace B1CustomPropertyMULTI.Tests
{
    public class RequestTests
    {
        [Fact]
        public void EditType_PostsTypePropertiesCommandOnce()
        {
            var uiApp = new UIApplication();
            uiApp.ActivateDocument(new Document());
            var handler = new RequestHandler();

            handler.Request.Make(RequestId.EditType);
            handler.Execute(uiApp);
            // Running the handler twice still posts a single command, so the first run uses up the
            // request.
            handler.Execute(uiApp);

            Assert.Equal(3302, Assert.Single(uiApp.PostedCommands).Id);
        }

        [Fact]
        public void NothingMade_DoesNothing()
        {
            var uiApp = new UIApplication();
            uiApp.ActivateDocument(new Document());

            new RequestHandler().Execute(uiApp);

            Assert.Empty(uiApp.PostedCommands);
        }
    }
}
