namespace MineDor.Desktop.Controls;

/// <summary>Diyalog butonunun rolü; <see cref="DiyalogStili.ButonDili"/> stilini buna göre seçer.
/// Notr butonun varsayılan stilini değiştirmez.</summary>
public enum DiyalogRol
{
    Onay,
    Yikici,
    Vazgec,
    Notr,
}
