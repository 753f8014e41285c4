/*
 * Holds one token in memory; volatile reads and writes make a newly set value visible across
 * threads.
 */
using System.Threading;
using MineDor.Core.Abstractions;

namespace MineDor.Data;

public sealed class InMemoryTokenProvider : ITokenProvider
{
    // Plain string field + Volatile.
    private string? _token;

    public string? Token => Volatile.Read(ref _token);

    public void Set(string? token) => Volatile.Write(ref _token, token);
}
