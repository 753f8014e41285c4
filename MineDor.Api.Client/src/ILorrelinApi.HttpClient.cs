using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using MineDor.Api.Client.Dtos;

namespace MineDor.Api.Client;

/// <summary>
/// MineDor API'sine typed erisim (Refit ILorrelinApi).
/// </summary>
public partial interface ILorrelinApi
{
    /// <summary>Isteklerin gonderildigi HttpClient.</summary>
    HttpClient Client { get; }
}
