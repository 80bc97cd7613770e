// Stands in for Inventor.ApplicationEvents: the events Inventor raises, e.g. while saving.
namespace Inventor.Stub
{
    public class StubApplicationEvents : ApplicationEvents
    {
        public event ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocument;

        /// <summary>
        /// Raises OnSaveDocument to every handler; a handler that cancels stops the save.
        /// </summary>
        public HandlingCodeEnum RaiseSaveDocument(_Document document, EventTimingEnum beforeOrAfter)
        {
            var handlingCode = HandlingCodeEnum.kEventNotHandled;
            if (OnSaveDocument == null)
            {
                return handlingCode;
            }
            foreach (ApplicationEventsSink_OnSaveDocumentEventHandler handler in OnSaveDocument.GetInvocationList())
            {
                handler(document, beforeOrAfter, new StubNameValueMap(), out var code);
                if (code == HandlingCodeEnum.kEventCanceled)
                {
                    return code;
                }
                if (code == HandlingCodeEnum.kEventHandled)
                {
                    handlingCode = code;
                }
            }
            return handlingCode;
        }
    }
}
