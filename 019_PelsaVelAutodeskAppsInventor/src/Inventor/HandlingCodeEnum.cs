/*
 * Tells the host whether a handler handled, ignored or cancelled an event.
 */
namespace Inventor
{
    [System.Runtime.InteropServices.Guid("70109AAE-63C1-11D2-B78B-0060B0EC020B")]
    public enum HandlingCodeEnum
    {
        kEventHandled = 513,
        kEventNotHandled = 514,
        kEventCanceled = 515,
    }
}
