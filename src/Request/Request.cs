/*
 * Holds the single pending request; Make sets it and Take clears it to -1, both with atomic
 * exchanges, so each posted request is taken once.
 */
using Autodesk.Revit.DB;
using System.Threading;

namespace B1CustomPropertyMULTI.Request
{
    public class Request
    {
        public ElementId _selectedTag = ElementId.InvalidElementId;

        private int _request = -1;

        public RequestId Take()
        {
            return (RequestId)Interlocked.Exchange(ref this._request, -1);
        }

        public void Make(RequestId request)
        {
            Interlocked.Exchange(ref this._request, (int)request);
        }
    }
}
