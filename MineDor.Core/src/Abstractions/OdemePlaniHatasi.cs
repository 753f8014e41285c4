/*
 * Abstract exception base forwarding a message and optional inner cause; one sealed subclass has a
 * fixed message, another takes a message and optional code.
 */
namespace MineDor.Core.Abstractions;

public abstract class OdemePlaniHatasi : Exception {
    protected OdemePlaniHatasi(string mesaj, Exception? sebep)
        : base(mesaj, sebep) {
    }
}

public sealed class OdemePlaniYetkiYokHatasi : OdemePlaniHatasi {
    public OdemePlaniYetkiYokHatasi(Exception? sebep = null)
        : base("Bu ekran için yetkiniz yok.", sebep) {
    }
}

public sealed class OdemePlaniGenelHatasi : OdemePlaniHatasi {
    public OdemePlaniGenelHatasi(string mesaj, int? httpKodu, Exception? sebep = null)
        : base(mesaj, sebep) {
        HttpKodu = httpKodu;
    }

    /// <summary>
    /// Null when the constructor received no code.
    /// </summary>
    public int? HttpKodu { get; }
}
