/*
 * Implements the ILorrelinApi client interface by turning each call into an HTTP GET against the
 * API and returning the decoded result as a task. Methods follow one of two paths. In the first,
 * the method builds an HttpRequestMessage itself: it takes one reading of _settings, fills in the
 * route template, copies the HTTP version settings onto the request, adds any headers and the
 * configured request options, and then hands the request and Client to
 * GeneratedRequestRunner.SendAsync. In the second, the method packs its arguments into an object
 * array and runs the delegate that _requestBuilder returns for the method's name. Both paths send
 * through the shared Client, and neither keeps any state between calls.
 */
namespace Refit.Implementation;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Refit;

internal static partial class Generated
{
private sealed partial class MineDorApiClientILorrelinApi : global::MineDor.Api.Client.ILorrelinApi
{
    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.KdvIndirimiOnizlemeDto> GetKdvIndirimiOnizlemeAsync(string seri, int sira, global::System.Threading.CancellationToken ct)
    {
        // The arguments go into the array in the same order as the method's parameters, with the
        // cancellation token last, so the delegate sees the values in declaration order.
        object[] ______arguments = new object[] { seri, sira, ct };
        // If _requestBuilder is null, the InvalidOperationException is raised inside this async
        // method, so it reaches the caller through the returned task and not as a synchronous
        // throw. Otherwise the builder resolves a delegate from the method name and
        // ______typeParameters58, the delegate runs with Client and the argument array, and its
        // object result is cast to Task of KdvIndirimiOnizlemeDto and awaited without capturing
        // the synchronization context.
        return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.KdvIndirimiOnizlemeDto>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetKdvIndirimiOnizlemeAsync", ______typeParameters58))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekSenetDto>> GetCekSenetPortfoyAsync(global::System.Threading.CancellationToken ct)
    {
        // _settings is read once into a local, so every later step of this call uses the same
        // settings object for URL resolution, HTTP version and request options.
        var ______settings = _settings;
        // The route has no placeholders, so the path is used as written and BuildRequestPath is
        // not needed.
        var ______path = "/cek-senet/portfoy";
        // The relative URI is built from the path, using Client and the UrlResolution mode from
        // the settings.
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            // The request takes its HTTP version and version policy from the settings snapshot
            // rather than keeping the HttpRequestMessage defaults.
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        // Options are attached after the request object exists and before it is sent, tagged with
        // the ILorrelinApi type. This call must stay ahead of SendAsync, because SendAsync is what
        // transmits the request.
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Both type arguments are the same list type, because the body is deserialized straight
        // into the return type. The flags are false, true, false, the same pattern that every
        // method here returning a plain DTO or list uses. The method is not async and returns
        // SendAsync's task directly, so an exception thrown while building the request surfaces
        // synchronously from the call.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekSenetDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekSenetDto>>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekSenetDto>> GetCekSenetCikislarAsync(global::System.Threading.CancellationToken ct)
    {
        // As in GetCekSenetPortfoyAsync, this method takes its own snapshot. Only the path literal
        // differs, and it selects the outgoing-items resource.
        var ______settings = _settings;
        var ______path = "/cek-senet/cikislar";
        // The fixed path "/cek-senet/cikislar" is resolved against Client in the same way as the
        // portfolio route.
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        // The interface type passed here is the same for every method in this class, so options
        // configured for ILorrelinApi apply to this endpoint too.
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // The response decodes into a list of CekSenetDto, the same element type as the portfolio
        // call, so callers can handle both lists the same way.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekSenetDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekSenetDto>>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekSenetDto>> GetCekSenetFirmaCekleriAsync(global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The third check/note route is another constant with no route values.
        var ______path = "/cek-senet/firma-cekleri";
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Sent with the same flag pattern as the other list endpoints.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekSenetDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekSenetDto>>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekGorselDto>> GetCekGorselleriAsync(string guid, global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The tuple (11, 17) gives the start and exclusive end of "{guid}" in the template.
        // "/cek-senet/" is 11 characters, so "{" is at index 11, and the 6-character placeholder
        // ends before 17. The formatted guid replaces that span. If the template text changes, the
        // offsets must change with it. The AllowUnmatchedRouteParameters setting is passed
        // through, together with the formatter's string for guid.
        var ______path = global::Refit.GeneratedRequestRunner.BuildRequestPath("/cek-senet/{guid}/gorseller", ______settings.AllowUnmatchedRouteParameters, ((11, 17), _settings.UrlParameterFormatter.Format(guid, ______guidAttributeProvider0, typeof(string))));
        // The URI is built from the filled path, so characters in the formatted guid appear in the
        // request URI as the formatter produced them.
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // The body decodes into a list of CekGorselDto for the check identified by guid.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekGorselDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CekGorselDto>>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.KatalogDto>> GetKataloglarAsync(global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The catalog list takes no route values or headers.
        var ______path = "/kataloglar";
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // The catalog response becomes a list of KatalogDto.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.KatalogDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.KatalogDto>>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<ApiResponse<global::MineDor.Api.Client.Dtos.StokMetadataResponseDto>> GetStokMetadataAsync(string ifNoneMatch, global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The metadata endpoint is a fixed path. Its only per-call input is the conditional header
        // added below.
        var ______path = "/stoklar/metadata";
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        // The caller's ifNoneMatch value becomes the If-None-Match request header. The
        // null-conditional ToString passes null to SetHeader rather than throwing here when the
        // argument is null.
        global::Refit.GeneratedRequestRunner.SetHeader(______request, "If-None-Match", ifNoneMatch?.ToString());
        // Options are added after the header, so both end up on the same request before it is
        // sent.
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // This method returns ApiResponse wrapping StokMetadataResponseDto, with the DTO as the
        // second type argument, and the first flag is true. It is the only method here with that
        // combination, so callers receive the response wrapper around the decoded body rather than
        // the bare DTO.
        return global::Refit.GeneratedRequestRunner.SendAsync<ApiResponse<global::MineDor.Api.Client.Dtos.StokMetadataResponseDto>, global::MineDor.Api.Client.Dtos.StokMetadataResponseDto>(Client, ______request, ______settings, true, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.StokMiktarDto>> GetStokMiktarlarAsync(global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The stock quantity list is a fixed path.
        var ______path = "/stoklar/miktarlar";
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Decodes into a list of StokMiktarDto.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.StokMiktarDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.StokMiktarDto>>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.StokFiyatDto> GetStokFiyatAsync(string kod, string cari, global::System.Threading.CancellationToken ct)
    {
        // kod and cari are both strings and are stored in parameter order. A null value stays a
        // null element in the array.
        object[] ______arguments = new object[] { kod, cari, ct };
        // Resolved through the builder with ______typeParameters59 and cast to Task of
        // StokFiyatDto. The cast must match the interface's return type, or it fails at run time.
        return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.StokFiyatDto>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetStokFiyatAsync", ______typeParameters59))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.StokFiyatListeDto>> GetStokFiyatListeleriAsync(string kod, string cari, global::System.Threading.CancellationToken ct)
    {
        // This has the same argument layout as GetStokFiyatAsync, but it is resolved under a
        // different method name.
        object[] ______arguments = new object[] { kod, cari, ct };
        // The method name and ______typeParameters60 select the delegate, whose task is cast to a
        // list of StokFiyatListeDto.
        return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.StokFiyatListeDto>>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetStokFiyatListeleriAsync", ______typeParameters60))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.KarNotrStokDto> GetKarNotrStoklarAsync(global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The break-even cost path has no placeholders.
        var ______path = "/stoklar/maliyet/kar-notr";
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Unlike most of its neighbours, this endpoint decodes into a single KarNotrStokDto object
        // rather than a list.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.KarNotrStokDto, global::MineDor.Api.Client.Dtos.KarNotrStokDto>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.StokHareketDto>> GetStokHareketleriAsync(string kod, int? limit, string plasiyerKodu, bool? sadecePlasiyerli, global::System.Threading.CancellationToken ct)
    {
        // limit and sadecePlasiyerli are nullable, so a missing value is stored as null in the
        // array, while a present value is boxed as its int or bool.
        object[] ______arguments = new object[] { kod, limit, plasiyerKodu, sadecePlasiyerli, ct };
        // Uses ______typeParameters61 and casts the task to a list of StokHareketDto.
        return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.StokHareketDto>>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetStokHareketleriAsync", ______typeParameters61))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.KrediKartiOzetDto>> GetKrediKartlariAsync(string kartToken, global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The card list path has no route values. The card token travels in a header, not in the
        // URL.
        var ______path = "/kredi-kartlari";
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        // kartToken is sent as the X-Card-Token header. A null token passes null to SetHeader.
        global::Refit.GeneratedRequestRunner.SetHeader(______request, "X-Card-Token", kartToken?.ToString());
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Decodes into a list of KrediKartiOzetDto.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.KrediKartiOzetDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.KrediKartiOzetDto>>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.KrediKartiDetayDto> GetKrediKartiDetayAsync(int id, string kartToken, global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The tuple (16, 20) marks "{id}". "/kredi-kartlari/" has 16 characters, and the
        // 4-character placeholder ends before 20. The int id is formatted with
        // ______idAttributeProvider11, so id 42 yields "/kredi-kartlari/42" with the default
        // formatting.
        var ______path = global::Refit.GeneratedRequestRunner.BuildRequestPath("/kredi-kartlari/{id}", ______settings.AllowUnmatchedRouteParameters, ((16, 20), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider11, typeof(int))));
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        // The detail call sends the same X-Card-Token header as the list call. It is set after the
        // request is built and before the options are attached.
        global::Refit.GeneratedRequestRunner.SetHeader(______request, "X-Card-Token", kartToken?.ToString());
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Decodes into a single KrediKartiDetayDto.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.KrediKartiDetayDto, global::MineDor.Api.Client.Dtos.KrediKartiDetayDto>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosBankaDto>> GetPosBankalarAsync(global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The POS bank list uses a fixed path.
        var ______path = "/pos/bankalar";
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Decodes into a list of PosBankaDto.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosBankaDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosBankaDto>>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosBankaDto>> GetPosBankalarTumAsync(global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The "/tum" suffix selects a second bank list that is separate from "/pos/bankalar". Both
        // use the same DTO type.
        var ______path = "/pos/bankalar/tum";
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Uses the same element type as GetPosBankalarAsync, so the two results can be handled by
        // the same code.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosBankaDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosBankaDto>>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PosOdemeDurumSorguDto> GetPosOdemeDurumAsync(string orderId, global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The tuple (17, 26) marks "{orderId}" in "/pos/odeme/durum/{orderId}". The prefix is 17
        // characters, and the 9-character placeholder ends before 26. The string orderId is
        // formatted using ______orderIdAttributeProvider.
        var ______path = global::Refit.GeneratedRequestRunner.BuildRequestPath("/pos/odeme/durum/{orderId}", ______settings.AllowUnmatchedRouteParameters, ((17, 26), _settings.UrlParameterFormatter.Format(orderId, ______orderIdAttributeProvider, typeof(string))));
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Decodes the status lookup into a single PosOdemeDurumSorguDto.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.PosOdemeDurumSorguDto, global::MineDor.Api.Client.Dtos.PosOdemeDurumSorguDto>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PosOdemeListeleResponseDto> GetPosOdemeListesiAsync(string cariKod, string plasiyerKod, string baslangic, string bitis, string durum, bool? sadeceMikroBekleyenler, int sayfa, int sayfaBoyut, global::System.Threading.CancellationToken ct)
    {
        // Nine values are stored in parameter order. sadeceMikroBekleyenler is a nullable bool and
        // may be null, while sayfa and sayfaBoyut are plain ints and are always boxed, including
        // zero.
        object[] ______arguments = new object[] { cariKod, plasiyerKod, baslangic, bitis, durum, sadeceMikroBekleyenler, sayfa, sayfaBoyut, ct };
        // Uses ______typeParameters62 and casts the result to Task of PosOdemeListeleResponseDto,
        // a single response object rather than a list.
        return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PosOdemeListeleResponseDto>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetPosOdemeListesiAsync", ______typeParameters62))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PosOdemeDetayDto> GetPosOdemeDetayAsync(string orderId, global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // "/pos/odeme/" is 11 characters, so "{orderId}" spans 11 to 20. This method formats
        // orderId with ______orderIdAttributeProvider0, a separate provider field from the one
        // used by the status method.
        var ______path = global::Refit.GeneratedRequestRunner.BuildRequestPath("/pos/odeme/{orderId}", ______settings.AllowUnmatchedRouteParameters, ((11, 20), _settings.UrlParameterFormatter.Format(orderId, ______orderIdAttributeProvider0, typeof(string))));
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Decodes into a single PosOdemeDetayDto.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.PosOdemeDetayDto, global::MineDor.Api.Client.Dtos.PosOdemeDetayDto>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PosOzetDto> GetPosOzetAsync(string baslangic, string bitis, global::System.Threading.CancellationToken ct)
    {
        // baslangic and bitis are passed as strings exactly as the caller gives them. This method
        // does no date parsing or checking.
        object[] ______arguments = new object[] { baslangic, bitis, ct };
        // Uses ______typeParameters63 and casts to Task of PosOzetDto.
        return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PosOzetDto>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetPosOzetAsync", ______typeParameters63))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PosBinSonucDto> GetPosBinAsync(string prefix, global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // In "/pos/bin/{prefix}", the 9-character prefix puts "{" at index 9, and the 8-character
        // "{prefix}" ends before 17. For example, a prefix of "454671" produces "/pos/bin/454671".
        var ______path = global::Refit.GeneratedRequestRunner.BuildRequestPath("/pos/bin/{prefix}", ______settings.AllowUnmatchedRouteParameters, ((9, 17), _settings.UrlParameterFormatter.Format(prefix, ______prefixAttributeProvider, typeof(string))));
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Decodes into a single PosBinSonucDto.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.PosBinSonucDto, global::MineDor.Api.Client.Dtos.PosBinSonucDto>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosCariAramaDto>> GetPosCariAraAsync(string metin, int limit, global::System.Threading.CancellationToken ct)
    {
        // metin may be null. limit is a non-nullable int, so it is always present in the array.
        object[] ______arguments = new object[] { metin, limit, ct };
        // Uses ______typeParameters64 and casts the result to a list of PosCariAramaDto.
        return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosCariAramaDto>>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetPosCariAraAsync", ______typeParameters64))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.GecilenKartlarYanitDto> GetPosGecilenKartlarAsync(string gun, global::System.Threading.CancellationToken ct)
    {
        // The array holds only gun and the token.
        object[] ______arguments = new object[] { gun, ct };
        // Uses ______typeParameters65 and casts to Task of GecilenKartlarYanitDto.
        return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.GecilenKartlarYanitDto>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetPosGecilenKartlarAsync", ______typeParameters65))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPosGecilenMakbuzPdfAsync(string cariKod, int sira, string seri, global::System.Threading.CancellationToken ct)
    {
        // The order is cariKod, sira, seri, which follows the parameter list rather than any order
        // in the URL.
        object[] ______arguments = new object[] { cariKod, sira, seri, ct };
        // The delegate's task is cast to Task of HttpResponseMessage, so the caller receives the
        // response message itself rather than a decoded DTO.
        return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetPosGecilenMakbuzPdfAsync", ______typeParameters66))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPosSlipPdfAsync(string orderId, global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The offsets (11, 20) match GetPosOdemeDetayAsync because the placeholder sits at the
        // same position. The "/slip-pdf" suffix after index 20 stays as written. The value is
        // formatted with ______orderIdAttributeProvider1.
        var ______path = global::Refit.GeneratedRequestRunner.BuildRequestPath("/pos/odeme/{orderId}/slip-pdf", ______settings.AllowUnmatchedRouteParameters, ((11, 20), _settings.UrlParameterFormatter.Format(orderId, ______orderIdAttributeProvider1, typeof(string))));
        // The filled path, including the suffix, is resolved against Client in the same way as the
        // other routes.
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Both type arguments are HttpResponseMessage, and the flags are false, false, false, the
        // only call here with the second flag false. The task completes with the response message
        // itself, so the code that awaits it holds that disposable object.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Net.Http.HttpResponseMessage, global::System.Net.Http.HttpResponseMessage>(Client, ______request, ______settings, false, false, false, ct);
    }

    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PosKomisyonDahilCozumDto> GetPosKomisyonDahilCozumAsync(string cariKod, int bankaPosAyarId, global::System.Threading.CancellationToken ct)
    {
        // bankaPosAyarId is an int and is always boxed, so zero is passed as a real value rather
        // than as a missing one.
        object[] ______arguments = new object[] { cariKod, bankaPosAyarId, ct };
        // Uses ______typeParameters67 and casts to Task of PosKomisyonDahilCozumDto.
        return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PosKomisyonDahilCozumDto>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetPosKomisyonDahilCozumAsync", ______typeParameters67))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PosKomisyonDahilAyarlarDto> GetPosKomisyonDahilAyarlarAsync(global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The commission-inclusive settings path has no placeholders and takes no arguments
        // besides the token.
        var ______path = "/pos/komisyon-dahil/ayarlar";
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Decodes into a single PosKomisyonDahilAyarlarDto.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.PosKomisyonDahilAyarlarDto, global::MineDor.Api.Client.Dtos.PosKomisyonDahilAyarlarDto>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosKullaniciDto>> GetPosKullanicilarAsync(global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // The POS user list uses a fixed path.
        var ______path = "/pos/kullanicilar";
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Decodes into a list of PosKullaniciDto.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosKullaniciDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PosKullaniciDto>>(Client, ______request, ______settings, false, true, false, ct);
    }

    /// <inheritdoc />
    public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.TahsilatMakbuzListeYanitDto> GetTahsilatMakbuzlarAsync(string tipler, string teslimler, string durum, string cari, string baslangic, string bitis, int sayfa, int sayfaBoyut, global::System.Threading.CancellationToken ct)
    {
        // All nine arguments are stored in declaration order. The six strings may be null, and the
        // page number and page size are always-present ints.
        object[] ______arguments = new object[] { tipler, teslimler, durum, cari, baslangic, bitis, sayfa, sayfaBoyut, ct };
        // Uses ______typeParameters68 and casts to Task of TahsilatMakbuzListeYanitDto, which
        // wraps the page of receipts.
        return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.TahsilatMakbuzListeYanitDto>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetTahsilatMakbuzlarAsync", ______typeParameters68))(Client, ______arguments)).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.TahsilatMakbuzDetayDto> GetTahsilatMakbuzDetayAsync(long id, global::System.Threading.CancellationToken ct)
    {
        var ______settings = _settings;
        // In "/pos/tahsilat-makbuz/{id}", the prefix is 21 characters, so "{id}" spans 21 to 25.
        // The id is formatted as a long with ______idAttributeProvider12, so values beyond the int
        // range still reach the path intact.
        var ______path = global::Refit.GeneratedRequestRunner.BuildRequestPath("/pos/tahsilat-makbuz/{id}", ______settings.AllowUnmatchedRouteParameters, ((21, 25), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider12, typeof(long))));
        var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution))
        {
            Version = ______settings.Version,
            VersionPolicy = ______settings.VersionPolicy
        };
        global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
        // Decodes into a single TahsilatMakbuzDetayDto, using the same flag pattern as the other
        // single-object endpoints.
        return global::Refit.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.TahsilatMakbuzDetayDto, global::MineDor.Api.Client.Dtos.TahsilatMakbuzDetayDto>(Client, ______request, ______settings, false, true, false, ct);
    }
}
}
