/*
 * Implements the API client interface as HTTP calls on the shared Client, one method per endpoint,
 * through Refit. Methods with many optional values hand their arguments to a per-method function
 * from the request builder. That function composes and sends the request and returns a Task, which
 * is then cast to the expected result type. All other methods build the HttpRequestMessage
 * themselves, in a fixed order: fill the route placeholders and resolve the URI against the
 * client, create the message with its verb, copy the HTTP version settings, attach a serialized
 * body if there is one, add the configured request options, then send. Every method passes its
 * cancellation token on to the send.
 */
#pragma warning disable
namespace Refit.Implementation {
    using global::System;
    using global::System.Net;
    using global::System.Net.Http;
    using global::System.Net.Http.Headers;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::Refit;
    using global::MineDor.Api.Client;

    #nullable enable
    #pragma warning disable CS0108
    #pragma warning disable CS0618
    #pragma warning disable CS0649
    #pragma warning disable CS0472
    internal static partial class Generated
    {
        private sealed partial class MineDorApiClientILorrelinApi
            : global::MineDor.Api.Client.ILorrelinApi
        {
            /// <summary>
            /// Requests a page result through the request builder. All ten filter values are
            /// nullable, so the builder alone decides how each one, including a null, appears in
            /// the request. Because the method is async, a missing request builder shows up as a
            /// faulted Task rather than as an exception thrown at the call site.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SirketKasaHareketSayfaDto> GetSirketKasaHareketlerAsync(
                string? baslangic,
                string? bitis,
                int? kategoriId,
                bool? belirsiz,
                int? personelId,
                string? arama,
                bool? supheli,
                int? sayfa,
                int? limit,
                bool? sonSayfa,
                global::System.Threading.CancellationToken ct)
            {
                // The array holds the values in the method's declared parameter order, with the
                // cancellation token last, because the function built for this method reads them
                // by position. Reordering or dropping an entry would hand values to the wrong
                // parameters without any compile-time error.
                var arguments = new object?[] { baslangic, bitis, kategoriId, belirsiz, personelId, arama, supheli, sayfa, limit, sonSayfa, ct };
                // The function is found by the literal method name, which must stay equal to the
                // interface method's name. A null request builder throws InvalidOperationException
                // here, before any request exists. The function comes back typed as object and is
                // invoked at once with the client and the argument array.
                var resultTask = ((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetSirketKasaHareketlerAsync", ______typeParameters80))(Client, arguments);
                // The untyped result is cast to the Task of the declared DTO, so a builder that
                // produced a different Task type would throw InvalidCastException here.
                // ConfigureAwait(false) lets the continuation run without returning to the
                // caller's synchronization context.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SirketKasaHareketSayfaDto>)resultTask).ConfigureAwait(false);
            }

            /// <summary>
            /// Follows the same builder-function path as the page request above, with only the two
            /// nullable strings and the token, and returns a single DTO.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SirketKasaOzetDto> GetSirketKasaOzetAsync(
                string? baslangic,
                string? bitis,
                global::System.Threading.CancellationToken ct)
            {
                // Three entries in declaration order: the two strings, either of which may be
                // null, then the token.
                var arguments = new object?[] { baslangic, bitis, ct };
                // Uses its own method-name string and its own type-parameter field. Each
                // builder-path method pairs one name with one such field, so a copied line must
                // have both changed.
                var resultTask = ((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetSirketKasaOzetAsync", ______typeParameters81))(Client, arguments);
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SirketKasaOzetDto>)resultTask).ConfigureAwait(false);
            }

            /// <summary>
            /// Not async. The request is built synchronously and the Task from SendAsync is
            /// returned as it is, so an exception while building the path or the message reaches
            /// the caller directly instead of inside the returned Task.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.SirketKasaLogDto>> GetSirketKasaHareketLogAsync(
                long id,
                global::System.Threading.CancellationToken ct)
            {
                // The settings reference is read once into a local, so every later step of this
                // request works against the same settings object.
                var __settings = _settings;
                // Each tuple gives the start and end offsets of a placeholder in the template. In
                // "/kasa/hareketler/{id}/log" the brace opens at index 17 and the span (17, 21)
                // covers exactly "{id}". The id is first turned into text by the settings' URL
                // parameter formatter, which gets the parameter's attribute provider and the
                // declared type long. The finished path is then resolved against the client using
                // the configured URL resolution.
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/kasa/hareketler/{id}/log", __settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((17, 21), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider19, typeof(long))) }), __settings.UrlResolution);
                // GET with no body, so no Content is set on this message.
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, __requestUri);
                // The version and version policy are copied onto each message, so the request
                // follows the settings rather than the HttpRequestMessage defaults.
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                // Runs after the URI, verb and version are set and just before sending, so the
                // configured options apply to the finished message; the interface type is passed
                // along with them.
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                // The DTO list type is given twice, once for each type argument. The middle flags,
                // false and true, are the same in every SendAsync call in this class. The last
                // flag is false here, while the methods that send a body pass the settings'
                // Buffered value in that position.
                return GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.SirketKasaLogDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.SirketKasaLogDto>>(Client, __requestMessage, __settings, false, true, false, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// A builder-path page request with two nullable strings and three nullable paging
            /// values, sayfa, limit and sonSayfa. A null paging value is passed on as null and is
            /// not replaced by a default here.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SirketKasaSayimSayfaDto> GetSirketKasaSayimlarAsync(
                string? baslangic,
                string? bitis,
                int? sayfa,
                int? limit,
                bool? sonSayfa,
                global::System.Threading.CancellationToken ct)
            {
                // Six entries, ending with the token, in the same order as the parameter list
                // above.
                var arguments = new object?[] { baslangic, bitis, sayfa, limit, sonSayfa, ct };
                var resultTask = ((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetSirketKasaSayimlarAsync", ______typeParameters82))(Client, arguments);
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SirketKasaSayimSayfaDto>)resultTask).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns a list rather than a page object. All four filters may be null, and the
            /// builder alone decides how each one appears in the request.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.SirketKasaPersonelDto>> GetSirketKasaPersonellerAsync(
                string? tip,
                bool? aktif,
                string? arama,
                bool? silinmis,
                global::System.Threading.CancellationToken ct)
            {
                // Five entries: tip, aktif, arama, silinmis, then the token.
                var arguments = new object?[] { tip, aktif, arama, silinmis, ct };
                var resultTask = ((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetSirketKasaPersonellerAsync", ______typeParameters83))(Client, arguments);
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.SirketKasaPersonelDto>>)resultTask).ConfigureAwait(false);
            }

            /// <summary>
            /// Unlike the other builder-path methods, this one takes a required int id in first
            /// position, so id is the first array entry. The function built for this method decides
            /// where the id goes in the request.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SirketKasaEkstreDto> GetSirketKasaEkstreAsync(
                int id,
                string? baslangic,
                string? bitis,
                int? sayfa,
                int? limit,
                bool? sonSayfa,
                global::System.Threading.CancellationToken ct)
            {
                // The id is boxed into the array along with the nullable values. Its position at
                // index 0 must match the parameter order.
                var arguments = new object?[] { id, baslangic, bitis, sayfa, limit, sonSayfa, ct };
                var resultTask = ((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetSirketKasaEkstreAsync", ______typeParameters84))(Client, arguments);
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SirketKasaEkstreDto>)resultTask).ConfigureAwait(false);
            }

            /// <summary>
            /// A fixed path with no placeholders, so the literal goes straight to BuildRelativeUri
            /// without BuildRequestPath or the formatter.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.KullaniciSatiriDto>> GetKullanicilarAsync(global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                // With nothing to substitute, the only settings read here is UrlResolution.
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/kullanicilar", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                // The response is read into a list of user-row DTOs. The last flag is false
                // because this GET carries no body.
                return GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.KullaniciSatiriDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.KullaniciSatiriDto>>(Client, __requestMessage, __settings, false, true, false, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// Same fixed-path GET shape as the user list, on a longer literal path; only the path
            /// and the element type differ.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.RolSecenegiDto>> GetKullaniciRolleriAsync(global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/kullanicilar/roller", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.RolSecenegiDto>, global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.RolSecenegiDto>>(Client, __requestMessage, __settings, false, true, false, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// Deserializes straight into a plain list of strings, with no DTO wrapper.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<string>> GetYetkiRolleriAsync(global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/kullanicilar/yetki-rolleri", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::System.Collections.Generic.List<string>, global::System.Collections.Generic.List<string>>(Client, __requestMessage, __settings, false, true, false, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// A single string route value. Its text comes from the URL parameter formatter before
            /// it is placed into the path.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.RolYetkileriDto> GetRolYetkileriAsync(
                string rol,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                // In "/kullanicilar/roller/{rol}/yetkiler" index 20 is the slash before the brace,
                // so the span (21, 26) covers the five characters "{rol}". The formatter is told
                // the declared type is string.
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/kullanicilar/roller/{rol}/yetkiler", __settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((21, 26), _settings.UrlParameterFormatter.Format(rol, ______rolAttributeProvider0, typeof(string))) }), __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.RolYetkileriDto, global::MineDor.Api.Client.Dtos.RolYetkileriDto>(Client, __requestMessage, __settings, false, true, false, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// The only PATCH in this class. It combines two route values with a request body and
            /// returns a single response DTO.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.BasitBasariResponseDto> MesajDuzenleAsync(
                long id,
                long mesajId,
                global::MineDor.Api.Client.Dtos.MesajDuzenleRequestDto request,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                // The two spans follow their positions in the template. (25, 29) is "{id}" after
                // "/messaging/conversations/", and (39, 48) is the nine-character "{mesajId}"
                // after "/messages/". Each value has its own attribute provider and is formatted
                // as long.
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/messaging/conversations/{id}/messages/{mesajId}", __settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((25, 29), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider20, typeof(long))), ((39, 48), _settings.UrlParameterFormatter.Format(mesajId, ______mesajIdAttributeProvider0, typeof(long))) }), __settings.UrlResolution);
                // The verb is built from the string "PATCH" instead of one of the static
                // HttpMethod properties used elsewhere.
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(new global::System.Net.Http.HttpMethod("PATCH"), __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                // The body uses the default serialization method. The last argument is the
                // negation of Buffered, and the same Buffered value goes to SendAsync below. Both
                // must come from the one settings local, or content creation and sending could
                // disagree.
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, request, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                // For requests with a body, the last flag is the settings' Buffered value,
                // matching the negated value given when the content was created.
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.BasitBasariResponseDto, global::MineDor.Api.Client.Dtos.BasitBasariResponseDto>(Client, __requestMessage, __settings, false, true, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// Posts the request DTO to a fixed path and returns the response DTO. This method
            /// itself stores nothing from the response and does not touch the client's headers.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.LoginResponseDto> LoginAsync(
                global::MineDor.Api.Client.Dtos.LoginRequestDto request,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/login", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                // The request DTO is serialized as the whole body, using the same buffering choice
                // as the send below.
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, request, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.LoginResponseDto, global::MineDor.Api.Client.Dtos.LoginResponseDto>(Client, __requestMessage, __settings, false, true, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// A POST with no body: the int route value sira is its only input. No content is
            /// created, and the send's last flag is false.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.IrsaliyeIptalYanitDto> IrsaliyeIptalAsync(
                int sira,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                // In "/irsaliyeler/{sira}/iptal" the span (13, 19) covers the six characters
                // "{sira}", and the value is formatted with declared type int.
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/irsaliyeler/{sira}/iptal", __settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((13, 19), _settings.UrlParameterFormatter.Format(sira, ______siraAttributeProvider3, typeof(int))) }), __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.IrsaliyeIptalYanitDto, global::MineDor.Api.Client.Dtos.IrsaliyeIptalYanitDto>(Client, __requestMessage, __settings, false, true, false, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// This method and the next three, SiparisGeriCevirAsync, SiparisKapatAsync and
            /// SiparisGeriAcAsync, share one request type and one response type and differ only in
            /// the fixed path literal. A wrong literal would send the action to another endpoint
            /// with no type error to catch it.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto> SiparisOnaylaAsync(
                global::MineDor.Api.Client.Dtos.SiparisAksiyonRequestDto request,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/siparisler/onayla", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                // The same request DTO type is serialized for all four of these actions, so any
                // field change affects each of them.
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, request, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto, global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto>(Client, __requestMessage, __settings, false, true, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// Identical to SiparisOnaylaAsync apart from the path literal.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto> SiparisGeriCevirAsync(
                global::MineDor.Api.Client.Dtos.SiparisAksiyonRequestDto request,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/siparisler/geri-cevir", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, request, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto, global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto>(Client, __requestMessage, __settings, false, true, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// Identical to SiparisOnaylaAsync apart from the path literal.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto> SiparisKapatAsync(
                global::MineDor.Api.Client.Dtos.SiparisAksiyonRequestDto request,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/siparisler/kapat", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, request, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto, global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto>(Client, __requestMessage, __settings, false, true, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// Identical to SiparisOnaylaAsync apart from the path literal.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto> SiparisGeriAcAsync(
                global::MineDor.Api.Client.Dtos.SiparisAksiyonRequestDto request,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/siparisler/geri-ac", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, request, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto, global::MineDor.Api.Client.Dtos.SiparisAksiyonResponseDto>(Client, __requestMessage, __settings, false, true, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// Shaped like the four methods above, but with its own request and response types, so
            /// its body and result are serialized and deserialized separately from theirs.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.KismiKapatYanitDto> SiparisKismiKapatAsync(
                global::MineDor.Api.Client.Dtos.KismiKapatIstekDto request,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/siparisler/kismi-kapat", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, request, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.KismiKapatYanitDto, global::MineDor.Api.Client.Dtos.KismiKapatYanitDto>(Client, __requestMessage, __settings, false, true, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// A body-carrying POST to a fixed path that returns a result DTO. Body creation and
            /// send use the same Buffered value, as in the other POSTs.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.TopluBildirimSonucuDto> GelistiriciBildirimGonderAsync(
                global::MineDor.Api.Client.Dtos.TopluBildirimIstegiDto request,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/gelistirici/bildirim-gonder", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, request, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.TopluBildirimSonucuDto, global::MineDor.Api.Client.Dtos.TopluBildirimSonucuDto>(Client, __requestMessage, __settings, false, true, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// Sends the list itself as the body and returns a plain Task. There is no response
            /// type, so SendVoidAsync is used in place of SendAsync.
            /// </summary>
            public global::System.Threading.Tasks.Task KaydetKomisyonOranlariAsync(
                global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.KomisyonOraniDto> oranlar,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/raporlar/kart-tahsilat/oranlar", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                // The oranlar list is the whole body object. An empty list is still serialized and
                // sent, because this method does not check the count.
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, oranlar, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                // SendVoidAsync takes only the buffering flag, which here matches the negated
                // value used when the content was created.
                return GeneratedRequestRunner.SendVoidAsync(Client, __requestMessage, __settings, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// The istek parameter is the body. Apart from its parameter name and types, this
            /// method follows the same POST-with-result shape as the order actions.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.GeriBildirimOlusturYanitDto> GeriBildirimOlusturAsync(
                global::MineDor.Api.Client.Dtos.GeriBildirimOlusturIstek istek,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/geri-bildirim", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, istek, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                return GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.GeriBildirimOlusturYanitDto, global::MineDor.Api.Client.Dtos.GeriBildirimOlusturYanitDto>(Client, __requestMessage, __settings, false, true, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// Combines a long route value, a request body and no result. The request builds
            /// through BuildRequestPath, then CreateBodyContent, then SendVoidAsync.
            /// </summary>
            public global::System.Threading.Tasks.Task GeriBildirimMesajEkleAsync(
                long id,
                global::MineDor.Api.Client.Dtos.GeriBildirimMesajIstek istek,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                // In "/geri-bildirim/{id}/mesaj" the prefix "/geri-bildirim/" takes indexes 0 to
                // 14, so the span (15, 19) covers "{id}". This method uses its own attribute
                // provider, separate from the one in GeriBildirimCozAsync.
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/geri-bildirim/{id}/mesaj", __settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((15, 19), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider21, typeof(long))) }), __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, istek, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                // A void send whose buffering flag comes from the settings, because this request
                // has content.
                return GeneratedRequestRunner.SendVoidAsync(Client, __requestMessage, __settings, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// A POST with only a route id and no body. The placeholder span is again (15, 19)
            /// because the path shares the "/geri-bildirim/" prefix with the message method above.
            /// </summary>
            public global::System.Threading.Tasks.Task GeriBildirimCozAsync(long id, global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/geri-bildirim/{id}/coz", __settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((15, 19), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider22, typeof(long))) }), __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                // No content was created, so the buffering flag is passed as false rather than
                // read from the settings.
                return GeneratedRequestRunner.SendVoidAsync(Client, __requestMessage, __settings, false, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// A body-only void POST to a fixed path. No route values are formatted, and no result
            /// is read.
            /// </summary>
            public global::System.Threading.Tasks.Task CokmeRaporuGonderAsync(
                global::MineDor.Api.Client.Dtos.CokmeRaporuIstek istek,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/istemci/cokme", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, istek, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                // The buffering flag matches the content created just above, as in the other void
                // sends with a body.
                return GeneratedRequestRunner.SendVoidAsync(Client, __requestMessage, __settings, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// This method and FabrikaEngelKaldirAsync share a path prefix and differ only in the
            /// last path segment and the request DTO type. Both send a body and return no result.
            /// </summary>
            public global::System.Threading.Tasks.Task FabrikaEngelleAsync(
                global::MineDor.Api.Client.Dtos.FabrikaEngelleIstekDto istek,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/raporlar/fabrika-siparis-onerisi/engelle", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, istek, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                // A void send with the settings' Buffered flag, paired with the negated value used
                // for the content.
                return GeneratedRequestRunner.SendVoidAsync(Client, __requestMessage, __settings, __settings.Buffered, ct);
#pragma warning restore 0618
            }

            /// <summary>
            /// Mirrors FabrikaEngelleAsync, with its own request type and the "engel-kaldir"
            /// segment. Swapping the two path literals would still compile.
            /// </summary>
            public global::System.Threading.Tasks.Task FabrikaEngelKaldirAsync(
                global::MineDor.Api.Client.Dtos.FabrikaEngelKaldirIstekDto istek,
                global::System.Threading.CancellationToken ct)
            {
                var __settings = _settings;
                var __requestUri = GeneratedRequestRunner.BuildRelativeUri(Client, "/raporlar/fabrika-siparis-onerisi/engel-kaldir", __settings.UrlResolution);
                var __requestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __requestUri);
                __requestMessage.Version = __settings.Version;
                __requestMessage.VersionPolicy = __settings.VersionPolicy;
                __requestMessage.Content = GeneratedRequestRunner.CreateBodyContent(__settings, istek, BodySerializationMethod.Default, !__settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(__requestMessage, __settings, typeof(global::MineDor.Api.Client.ILorrelinApi));
#pragma warning disable 0618
                // Completes when the send finishes; there is no response body to read into a
                // result.
                return GeneratedRequestRunner.SendVoidAsync(Client, __requestMessage, __settings, __settings.Buffered, ct);
#pragma warning restore 0618
            }
        }

    }
}
#pragma warning restore 0169
#pragma warning restore 0649
#pragma warning restore 0618
#pragma warning restore 0108
#pragma warning restore 0472
#pragma warning restore 1591
#nullable restore
