/*
 * An item with a selection flag, which must support property change notification.
 */
using System;
using System.ComponentModel;

namespace PelsaVel.Framework.UI.WPF.Utilities
{
    public interface ISelectableItem : INotifyPropertyChanged
    {
        Boolean IsSelected { get; set; }
    }
}
