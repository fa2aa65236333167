/*
 * Declares the widget channel choices and the value-change event delegate.
 */
using System;


namespace Quadaria.GHopper.Utilities.UIWidgets
{
    public enum WidgetChannel
    {
        Object,

        Overlay
    }

    public delegate void ValueChangeEventHandler(object sender, EventArgs e);
}
