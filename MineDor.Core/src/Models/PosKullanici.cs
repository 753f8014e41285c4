/*
 * Immutable user record whose display text appends the role when one is set.
 */
namespace MineDor.Core.Models;

public sealed record PosKullanici(int Id, string Ad, string Rol, string TemsilciKodu)
{
    public string Gosterim => string.IsNullOrWhiteSpace(Rol) ? Ad : Ad + " · " + Rol;
}
