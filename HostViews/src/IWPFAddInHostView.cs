/*
 * Contract for getting a WPF element for a list of file records and a language string.
 */
using System;
using System.Windows;
using System.Collections.Generic;


namespace HostViews
{
    public interface IWPFAddInHostView
    {
        FrameworkElement GetAddInUI(IList<DataInfo> items, String language);
    }
}
