namespace MineDor.Desktop.ViewModels;

/// <summary>Şirket kasa defterinin gösterim dönemi; <see cref="Tumu"/> defterin tamamı.</summary>
public enum SirketKasaPeriyot { Gun, Ay, Yil, Tumu }
