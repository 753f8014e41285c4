using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;
using System.Linq;
using MineDor.Api.Client;
using MineDor.Core;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// İlçe filtresinde bir il grubu. Başlıkta, altındaki <see cref="IlceFiltreIlce"/>
/// öğelerinden seçili olanların sayısını "X (N)" biçiminde gösterir.
/// </summary>
public sealed class IlceFiltreSehir(string ilAdi, IReadOnlyList<IlceFiltreIlce> ilceler)
    : ObservableObject
{
    /// <summary>
    /// Set once from the constructor; no change notice is ever raised for it, so the heading
    /// reflects a rename only if the object is rebuilt.
    /// </summary>
    public string IlAdi { get; } = ilAdi;
    public IReadOnlyList<IlceFiltreIlce> Ilceler { get; } = ilceler;

    // Seçili ilçe sayısı; her okumada yeniden hesaplanır.
    public int SeciliSayi => Ilceler.Count(i => i.Secili);

    public string BaslikGosterim
    {
        get
        {
            // Read once so the check and the text use the same count: with 3 ticked this gives "X
            // (3)", with none just the name.
            int s = SeciliSayi;
            return s > 0 ? $"{IlAdi} ({s})" : IlAdi;
        }
    }

    /// <summary>
    /// Bir ilçenin seçimi değiştiğinde sayaç ve başlık için PropertyChanged bildirir.
    /// </summary>
    public void BildirSecim()
    {
        // Both are computed from Ilceler with no stored state, so nothing updates them except
        // calling this after a tick changes.
        OnPropertyChanged(nameof(SeciliSayi));
        OnPropertyChanged(nameof(BaslikGosterim));
    }
}
