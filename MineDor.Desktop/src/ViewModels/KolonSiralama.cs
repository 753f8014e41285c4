namespace MineDor.Desktop.ViewModels;

/// <summary>Bir liste kolonunun sıralama yönü: sıralanmamış, artan ya da azalan.</summary>
public enum KolonSiralama { Yok, Artan, Azalan }
