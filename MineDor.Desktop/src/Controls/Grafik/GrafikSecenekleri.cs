namespace MineDor.Desktop.Controls.Grafik;

/// <summary>Grafiğin rakam tablosunun yeri: hiç, açılır düğmenin altında ya da yalnız erişilebilir özette.</summary>
public enum TabloModu { Gizli, Acilir, Altta }

/// <summary>Eksenli grafiğin çizim yüksekliği (104 / 136 / 192 piksel).</summary>
public enum GrafikYuksekligi { Kisa, Normal, Uzun }

/// <summary>Göstergedeki renk örneğinin biçimi.</summary>
public enum OrneklikBicimi { Kutu, SolukKutu, Cizgi, KesikCizgi }

/// <summary>Rozetin anlamı; renk verilmezse rozet bu anlamın rengini alır (Notr: ikincil yazı tonu).</summary>
public enum RozetAnlami { Notr, Bilgi, Uyari }
