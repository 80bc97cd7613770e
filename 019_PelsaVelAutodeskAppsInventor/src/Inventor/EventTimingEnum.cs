/*
 * When a host event fires relative to its action: before, after or aborted.
 */
namespace Inventor
{
    [System.Runtime.InteropServices.Guid("0B18EEF4-8293-11D2-B770-0060B0F159EF")]
    public enum EventTimingEnum
    {
        kBefore = 4097,
        kAfter = 4098,
        kAbort = 4099,
    }
}
