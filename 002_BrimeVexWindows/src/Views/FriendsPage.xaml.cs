/*
 * Declares FriendItem, an immutable record of a friend's user id, display name and detail line,
 * whose Initial is recomputed from Name on every read.
 */
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml.Media;

using Windows.UI;
using Windows.System;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Imaging;

using Windows.ApplicationModel.DataTransfer;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.Media.Capture;
using Windows.Media.Capture.Frames;
using Windows.Devices.Sensors;

using System.Runtime.CompilerServices;

namespace BrimeVex.Windows.Views;

/// <summary>
/// As a positional record it compares by value, so two items with equal UserId, Name and Detail are
/// equal.
/// </summary>
public sealed record FriendItem(string UserId, string Name, string Detail)
{
    public string Initial => Format.Initial(Name);
}
