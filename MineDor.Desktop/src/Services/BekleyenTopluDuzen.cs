namespace MineDor.Desktop.Services;

/// <summary>Toplu bekleyen sipariş PDF'inin düzeni: yalnız cari bantları ya da il/ilçe şeritleri altında cari bantları.</summary>
public enum BekleyenTopluDuzen
{
    Cari,
    BolgeCari,
}
