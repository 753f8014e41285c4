/*
 * Declares an immutable positional record bundling the strings StokKod and StokIsim with two
 * optional identifiers.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using MineDor.Data;
using MineDor.Desktop.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Windowing;
using Microsoft.UI;
using CommunityToolkit.Mvvm.Input;
using MineDor.Desktop.Controls;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// VurguSipUid and VurguGuid default to null when omitted; as a record, two instances are equal
/// when all four values match.
/// </summary>
public sealed record StokHareketVurguArg(string StokKod, string StokIsim, string? VurguSipUid = null, string? VurguGuid = null);
