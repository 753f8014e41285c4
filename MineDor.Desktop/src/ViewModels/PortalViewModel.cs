using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Portal yönetiminin ortak sabitleri.</summary>
public static class PortalViewModel
{
    /// <summary>Taksit tavanında "tüm bankalar" kapsamının banka kodu; null da aynı kapsamı anlatır.</summary>
    public const string TavanGenelBanka = "GENEL";
}
