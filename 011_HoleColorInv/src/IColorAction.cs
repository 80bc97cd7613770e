/*
 * Name-based lookups for tolerance, tapped hole and color styles, implemented by ActionColor.
 */
using Hole.Color.Inv.ViewModels;

namespace Hole.Color.Inv
{
    internal interface IColorAction
    {
        ToleranceStyle GetToleranceStyle(string toleranceStyleName);
        TappedHoleStyle GetTappedHoleStyle(string tappedHoleStyleName);
        ColorStyle GetColorStyle(string colorStyleName);
    }
}
