/*
 * Carries the HTTP status beside the message so ApiHata.Kod can read it back.
 */
using System.Net;

namespace MineDor.Desktop.Services;

public sealed class LorrelinApiHataException : InvalidOperationException
{
    public LorrelinApiHataException(string mesaj, HttpStatusCode kod) : base(mesaj)
    {
        StatusCode = kod;
    }

    public HttpStatusCode StatusCode { get; }
}
