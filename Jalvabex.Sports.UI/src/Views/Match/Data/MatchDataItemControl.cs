/*
 * Declares two empty controls, MatchDataItemControl deriving from SharedMatchDataItemControl,
 * which derives from Control; neither adds members, state or behavior of its own.
 */
using Windows.UI.Xaml.Controls;
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.UI.Views.Match.Data;
using Jalvabex.Sports.Domain.Match;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml;
using Windows.System;
using Windows.UI.ViewManagement;
using Newtonsoft.Json;
using Windows.ApplicationModel.Core;

namespace Jalvabex.Sports.UI.Views.Match.Data
{
    public class SharedMatchDataItemControl : Control
    {
    }
    public class MatchDataItemControl : SharedMatchDataItemControl
    {
    }

    
}
