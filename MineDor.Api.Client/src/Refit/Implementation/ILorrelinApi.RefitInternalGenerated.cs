/*
 * Implements the ILorrelinApi contract over HTTP by turning each interface call into one
 * HttpRequestMessage and passing it to Refit's GeneratedRequestRunner, which sends it and reads
 * the reply into the DTO. Every method runs the same steps in order: read the shared _settings,
 * build and resolve the path against Client, copy the HTTP version rules, attach a body or header
 * where the signature has one, add the configured options, then send with the caller's token.
 * Client and _settings are the only state the methods share. User operations use POST; card,
 * receipt and cash edits use PUT.
 */
using global::Refit;
using global::System;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Net;
using global::System.Net.Http;
using global::System.Reflection;
using global::System.Threading.Tasks;
using global::Microsoft.Extensions.DependencyInjection;

namespace Refit.Implementation
{
    static partial class Generated
    {
        sealed partial class MineDorApiClientILorrelinApi : global::MineDor.Api.Client.ILorrelinApi
        {
            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.KullaniciAcmaYanitiDto> KullaniciAcAsync(global::MineDor.Api.Client.Dtos.KullaniciAcmaIstegiDto istek, global::System.Threading.CancellationToken ct)
            {
                // The field is read once into a local, so every later step of this call uses the
                // same settings object.
                var ______settings = _settings;
                // The path has no placeholder, so it goes straight to BuildRelativeUri, which
                // resolves it against Client following the UrlResolution rule from the settings.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, "/kullanicilar", ______settings.UrlResolution));
                // Version and VersionPolicy are standard HttpRequestMessage properties. Copying
                // them from settings on each request applies the configured protocol version and
                // its negotiation rule to every call in the same way.
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                // Serializes istek as the request body with the default body method. The last
                // argument is the negation of Buffered: when settings are not buffered the body is
                // built for streaming, and when they are buffered it is not.
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.KullaniciAcmaIstegiDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                // Runs after the content is attached and just before sending, so the configured
                // options go onto a request that is otherwise complete. The interface type is
                // passed so the options are tied to ILorrelinApi.
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // Sends the request and returns the task that yields the deserialized
                // KullaniciAcmaYanitiDto. Because this method has a body, resultMustBuffer follows
                // the Buffered setting. The caller's ct goes to the runner, so cancelling it can
                // end the send.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.KullaniciAcmaYanitiDto, global::MineDor.Api.Client.Dtos.KullaniciAcmaYanitiDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: ______settings.Buffered, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.SifreYenilemeYanitiDto> KullaniciSifreYenileAsync(int id, global::System.Threading.CancellationToken ct)
            {
                // Same settings snapshot as the other methods. This call has no body, so only the
                // path, version and options depend on it.
                var ______settings = _settings;
                // BuildRequestPath fills the {id} placeholder. The pair (14, 18) is the span of
                // "{id}" in the template: '{' sits at index 14 and '}' at 17, so the end is
                // exclusive. If the template text changes, this pair must change with it. The int
                // is turned into text by the settings' UrlParameterFormatter, which also gets this
                // parameter's provider field and typeof(int).
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/kullanicilar/{id}/sifre-yenile", ______settings.AllowUnmatchedRouteParameters,
                    ((14, 18), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider40, typeof(int)))), ______settings.UrlResolution));
                // Same version rules as every other request here, so all requests negotiate the
                // protocol the same way.
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                // No Content is set before this step because the signature carries only the route
                // id.
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // resultMustBuffer is the literal false here, while the methods that send a body
                // pass the Buffered setting. The reply is read as SifreYenilemeYanitiDto.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.SifreYenilemeYanitiDto, global::MineDor.Api.Client.Dtos.SifreYenilemeYanitiDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: false, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.KullaniciDurumYanitiDto> KullaniciRolDegistirAsync(int id, global::MineDor.Api.Client.Dtos.RolDegistirmeIstegiDto istek, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for a request that has both a route value and a body.
                var ______settings = _settings;
                // The {id} span is (14, 18) again because "/kullanicilar/" is 14 characters long,
                // so the placeholder starts at index 14 and ends, exclusive, at 18.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/kullanicilar/{id}/rol", ______settings.AllowUnmatchedRouteParameters,
                    ((14, 18), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider41, typeof(int)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                // istek, a RolDegistirmeIstegiDto, becomes the body. Streaming is off when
                // Buffered is true, in the same way as in the other body-carrying calls.
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.RolDegistirmeIstegiDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // The reply is read as KullaniciDurumYanitiDto, the same type the passive and
                // active calls below return.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.KullaniciDurumYanitiDto, global::MineDor.Api.Client.Dtos.KullaniciDurumYanitiDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: ______settings.Buffered, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.KullaniciDurumYanitiDto> KullaniciPasiflestirAsync(int id, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for a call that sends only a route value.
                var ______settings = _settings;
                // Same prefix as the other user routes, so the {id} span stays (14, 18). The POST
                // carries no body; the path alone names the operation.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/kullanicilar/{id}/pasiflestir", ______settings.AllowUnmatchedRouteParameters,
                    ((14, 18), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider42, typeof(int)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // With no body, resultMustBuffer is false whatever Buffered holds.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.KullaniciDurumYanitiDto, global::MineDor.Api.Client.Dtos.KullaniciDurumYanitiDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: false, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.KullaniciDurumYanitiDto> KullaniciAktiflestirAsync(int id, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for the counterpart of the call above, which differs only in
                // the path segment after the id.
                var ______settings = _settings;
                // The span (14, 18) works out as in the other user routes: the text after the
                // placeholder does not move it.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/kullanicilar/{id}/aktiflestir", ______settings.AllowUnmatchedRouteParameters,
                    ((14, 18), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider43, typeof(int)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // Returns the same KullaniciDurumYanitiDto type as the passive call, again with
                // resultMustBuffer fixed to false.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.KullaniciDurumYanitiDto, global::MineDor.Api.Client.Dtos.KullaniciDurumYanitiDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: false, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.YetkiDegistirmeYanitiDto> RolYetkiKapatAsync(string rol, global::MineDor.Api.Client.Dtos.YetkiDegistirmeIstegiDto istek, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for a call whose route value is a string, not a number.
                var ______settings = _settings;
                // The placeholder is {rol}. "/kullanicilar/roller/" is 21 characters long, so '{'
                // is at 21 and '}' at 25, which gives the span (21, 26). The string is formatted
                // with typeof(string), so any escaping comes from the formatter and not from this
                // method.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/kullanicilar/roller/{rol}/yetkiler", ______settings.AllowUnmatchedRouteParameters,
                    ((21, 26), _settings.UrlParameterFormatter.Format(rol, ______rolAttributeProvider1, typeof(string)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                // istek, a YetkiDegistirmeIstegiDto, is serialized as the body with the default
                // method.
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.YetkiDegistirmeIstegiDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // Reads the reply as YetkiDegistirmeYanitiDto, with buffering following the
                // settings because a body was sent.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.YetkiDegistirmeYanitiDto, global::MineDor.Api.Client.Dtos.YetkiDegistirmeYanitiDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: ______settings.Buffered, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.CariBaglantiSartiYanitDto> CariBaglantiSartiYazAsync(string kod, global::MineDor.Api.Client.Dtos.CariBaglantiSartiIstekDto request, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for the first PUT in this class. The parameter is named
                // request, which is separate from the local ______request message.
                var ______settings = _settings;
                // For "/cariler/{kod}/baglanti-sarti", "/cariler/" is 9 characters long, so the
                // {kod} span is (9, 14). The string kod passes through the URL parameter formatter
                // before it is placed in the path.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/cariler/{kod}/baglanti-sarti", ______settings.AllowUnmatchedRouteParameters,
                    ((9, 14), _settings.UrlParameterFormatter.Format(kod, ______kodAttributeProvider2, typeof(string)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                // The body comes from the request parameter, a CariBaglantiSartiIstekDto, not from
                // the ______request message being built.
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.CariBaglantiSartiIstekDto>(______settings, request, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // Deserializes CariBaglantiSartiYanitDto. Buffering follows the settings, as in
                // every other method that sends a body.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.CariBaglantiSartiYanitDto, global::MineDor.Api.Client.Dtos.CariBaglantiSartiYanitDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: ______settings.Buffered, ct);
            }

            /// <inheritdoc />
            public Task KrediKartiGuncelleAsync(int id, string kartToken, global::MineDor.Api.Client.Dtos.KrediKartiKaydetDto request, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for the one call that sends a body, a route value and a custom
                // header together.
                var ______settings = _settings;
                // "/kredi-kartlari/" is 16 characters long, so {id} spans (16, 20).
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/kredi-kartlari/{id}", ______settings.AllowUnmatchedRouteParameters,
                    ((16, 20), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider44, typeof(int)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                // The card data from request, a KrediKartiKaydetDto, becomes the body before the
                // header is set.
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.KrediKartiKaydetDto>(______settings, request, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                // kartToken goes in the X-Card-Token header, not in the URL or the body. The
                // null-conditional ToString passes null through instead of throwing when the token
                // is null.
                global::Refit.Implementation.GeneratedRequestRunner.SetHeader(______request, "X-Card-Token", kartToken?.ToString());
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // The interface method returns a plain Task, so SendVoidAsync is used and no
                // response body is turned into a DTO. The call still gets the caller's ct and the
                // Buffered-based resultMustBuffer.
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, ______request, ______settings, resultMustBuffer: ______settings.Buffered, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.TahsilatMakbuzIslemSonucDto> TahsilatMakbuzBaglantiSartiAsync(long id, global::MineDor.Api.Client.Dtos.TahsilatBaglantiSartiIstekDto request, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for a call whose route id is a long.
                var ______settings = _settings;
                // "/pos/tahsilat-makbuz/" is 21 characters long, so {id} spans (21, 25). The value
                // is formatted with typeof(long) rather than int.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/pos/tahsilat-makbuz/{id}/baglanti-sarti", ______settings.AllowUnmatchedRouteParameters,
                    ((21, 25), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider45, typeof(long)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.TahsilatBaglantiSartiIstekDto>(______settings, request, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // Returns TahsilatMakbuzIslemSonucDto, the same result type as the item correction
                // call below.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.TahsilatMakbuzIslemSonucDto, global::MineDor.Api.Client.Dtos.TahsilatMakbuzIslemSonucDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: ______settings.Buffered, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.TahsilatMakbuzIslemSonucDto> TahsilatMakbuzKalemDuzeltAsync(long kalemId, global::MineDor.Api.Client.Dtos.TahsilatMakbuzKalemDuzeltIstekDto request, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for a route whose placeholder name is longer than id.
                var ______settings = _settings;
                // {kalemId} starts after "/pos/tahsilat-makbuz/kalem/", which is 27 characters,
                // and the 9-character placeholder ends exclusive at 36, which gives (27, 36).
                // kalemId is formatted as a long.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/pos/tahsilat-makbuz/kalem/{kalemId}", ______settings.AllowUnmatchedRouteParameters,
                    ((27, 36), _settings.UrlParameterFormatter.Format(kalemId, ______kalemIdAttributeProvider0, typeof(long)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                // The item correction is serialized from request, a
                // TahsilatMakbuzKalemDuzeltIstekDto.
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.TahsilatMakbuzKalemDuzeltIstekDto>(______settings, request, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // Shares its result type with the receipt call above, so both return the same kind
                // of result.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.TahsilatMakbuzIslemSonucDto, global::MineDor.Api.Client.Dtos.TahsilatMakbuzIslemSonucDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: ______settings.Buffered, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.SirketKasaHareketDto> SirketKasaHareketDuzeltAsync(long id, global::MineDor.Api.Client.Dtos.SirketKasaHareketIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for the first of four cash-desk edits, which all follow the
                // same pattern.
                var ______settings = _settings;
                // "/kasa/hareketler/" is 17 characters long, so {id} spans (17, 21).
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/kasa/hareketler/{id}", ______settings.AllowUnmatchedRouteParameters,
                    ((17, 21), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider46, typeof(long)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.SirketKasaHareketIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // Reads the updated SirketKasaHareketDto from the reply, with buffering set by the
                // settings.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.SirketKasaHareketDto, global::MineDor.Api.Client.Dtos.SirketKasaHareketDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: ______settings.Buffered, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.SirketKasaSayimDto> SirketKasaSayimDuzeltAsync(long id, global::MineDor.Api.Client.Dtos.SirketKasaSayimIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for the count edit.
                var ______settings = _settings;
                // "/kasa/sayim/" is 12 characters long, so {id} spans (12, 16), and the id is
                // formatted as a long.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/kasa/sayim/{id}", ______settings.AllowUnmatchedRouteParameters,
                    ((12, 16), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider47, typeof(long)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.SirketKasaSayimIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // Returns SirketKasaSayimDto, and the caller's ct can cancel the send.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.SirketKasaSayimDto, global::MineDor.Api.Client.Dtos.SirketKasaSayimDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: ______settings.Buffered, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.SirketKasaPersonelDto> SirketKasaPersonelDuzeltAsync(int id, global::MineDor.Api.Client.Dtos.SirketKasaPersonelIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for the one cash-desk edit whose id is an int rather than a
                // long.
                var ______settings = _settings;
                // "/kasa/personel/" is 15 characters long, so {id} spans (15, 19). The value goes
                // to the formatter with typeof(int).
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/kasa/personel/{id}", ______settings.AllowUnmatchedRouteParameters,
                    ((15, 19), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider48, typeof(int)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.SirketKasaPersonelIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // Deserializes SirketKasaPersonelDto from the reply.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.SirketKasaPersonelDto, global::MineDor.Api.Client.Dtos.SirketKasaPersonelDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: ______settings.Buffered, ct);
            }

            /// <inheritdoc />
            public Task<global::MineDor.Api.Client.Dtos.SirketKasaPersonelHareketDto> SirketKasaPersonelHareketDuzeltAsync(long id, global::MineDor.Api.Client.Dtos.SirketKasaPersonelHareketIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                // Settings snapshot for the last PUT, which uses a long id again.
                var ______settings = _settings;
                // "/kasa/personel-hareketler/" is 26 characters long, so {id} spans (26, 30). The
                // route shares its start with the one above, so when either template is edited its
                // own span must be recounted.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath(
"/kasa/personel-hareketler/{id}", ______settings.AllowUnmatchedRouteParameters,
                    ((26, 30), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider49, typeof(long)))), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = global::Refit.Implementation.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.SirketKasaPersonelHareketIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(global::MineDor.Api.Client.ILorrelinApi));

                // Reads the reply as SirketKasaPersonelHareketDto, with resultMustBuffer following
                // the settings because a body was sent.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.SirketKasaPersonelHareketDto, global::MineDor.Api.Client.Dtos.SirketKasaPersonelHareketDto>(Client, ______request, ______settings, false, isApiResponse: true, resultMustBuffer: ______settings.Buffered, ct);
            }
        }
    }
}
