using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Cari Baglanti Notu'nu satir listesi olarak gosterir:
///  - baslangic  → ilk <see cref="Kisa"/> (3) DOLU satir, kalan varsa "+N satır";
///  - tiklanmis  → TAM metin (bastan sona; veri kaybi YOK) + "Daralt".
/// Saf sunum hesabi <see cref="BaglantiNotu"/> cekirdegindedir; bu sinif yalnizca
/// durumu/toggle'i tutar.
/// </summary>
public sealed partial class BaglantiNotuGorunum : ObservableObject
{
    private string[] _doluSatirlar = System.Array.Empty<string>();

    /// <summary>Ham Cariler.BaglantiNotu; set'te satirlar yeniden bicimlenir
    /// ve toggle BASLANGICTA (yeni not → 3 dolu satir + "+N satır").</summary>
    public string Ham
    {
        get => _ham;
        set
        {
            _ham = value;
            // Lines are recomputed on each set so Var, Kisaltildi and TogleMetni always match the
            // new note.
            _doluSatirlar = BaglantiNotu.DoluSatirlar(value);
            // A new note always opens collapsed, even if the previous one was expanded.
            Genis = false;
            OnPropertyChanged(nameof(Var));
            OnPropertyChanged(nameof(Kisaltildi));
            OnPropertyChanged(nameof(Metin));
            OnPropertyChanged(nameof(TogleMetni));
        }
    }
    private string _ham = string.Empty;

    /// <summary>Dolu satir yoksa false → XAML'da gizlenir.</summary>
    public bool Var => _doluSatirlar.Length > 0;

    /// <summary>
    /// Toggling notifies Metin and TogleMetni; Var and Kisaltildi depend only on Ham.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Metin))]
    [NotifyPropertyChangedFor(nameof(TogleMetni))]
    private bool _genis;

    /// <summary>Basliktaki not metni.</summary>
    public string Metin => Genis || !Kisaltildi
        ? BaglantiNotu.Normalize(_ham).TrimEnd()
        : BaglantiNotu.Ozet(_doluSatirlar, Kisa);

    /// <summary>4+ dolu satir varken anlamli; ≤kisa ise not komple gorunur, toggle yok.</summary>
    public bool Kisaltildi => _doluSatirlar.Length > Kisa;

    /// <summary>
    /// Only meaningful when Kisaltildi is true; with 5 filled lines and Kisa 3 it shows "+2 satır",
    /// and with 3 or fewer the count would be zero or negative.
    /// </summary>
    public string TogleMetni => Genis
        ? "Daralt"
        : $"+{_doluSatirlar.Length - Kisa} satır";

    /// <summary>Baslangicta gosterilen dolu satir (ilk 3, kalan +N satır).</summary>
    private const int Kisa = 3;

    /// <summary>
    /// The same command both expands and collapses.
    /// </summary>
    [RelayCommand]
    private void Genislet() => Genis = !Genis;
}
