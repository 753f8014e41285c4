/*
 * Either a Kayit carrying a T value or a Taslak carrying a GelenBelge.
 */
namespace MineDor.Core.Models;

public abstract record TaslakYerlesimi<T>
{
    private protected TaslakYerlesimi()
    {
    }

    public sealed record Kayit(T Deger) : TaslakYerlesimi<T>;
    public sealed record Taslak(GelenBelge Belge) : TaslakYerlesimi<T>;
}
