// Stands in for WPFExtensions' WPFExtensions.Controls.ZoomControl (not served): a content control
// that lets the user zoom and pan its content. A compile stand-in: WPF never runs here, so it only
// holds its content.
using System.Windows.Controls;

namespace WPFExtensions.Controls
{
    public class ZoomControl : ContentControl
    {
    }
}
