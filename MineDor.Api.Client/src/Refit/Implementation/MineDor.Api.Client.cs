/*
 * Implements the IOdemePlaniApi, IPatronApi and ILorrelinPdfApi client interfaces on top of an
 * HttpClient using Refit. Methods take one of two paths. Some build an HttpRequestMessage
 * themselves: they set the verb, the relative URI, the HTTP version and, where needed, a
 * serialized body, tag the request with the interface type, and pass it to GeneratedRequestRunner.
 * The others box their arguments into an object[] and invoke the delegate that
 * IRequestBuilder.BuildRestResultFuncForMethod returns for the method name and its static Type[]
 * signature. A client instance keeps one HttpClient and the RefitSettings taken from its request
 * builder, so both paths use the same settings.
 */
using global::System;

namespace Refit.Implementation
{
    [global::System.CodeDom.Compiler.GeneratedCode("InterfaceStubGeneratorV3", "13.0.0.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::RefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude = true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static partial class Generated
    {
        private sealed partial class MineDorApiClientIOdemePlaniApi : global::MineDor.Api.Client.IOdemePlaniApi
        {
            private static readonly global::System.Type[] ______typeParameters = new[] {typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            private static readonly global::System.Type[] ______typeParameters0 = new[] {typeof(int?), typeof(global::System.Threading.CancellationToken)};

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task CikarAsync(global::MineDor.Api.Client.Dtos.PatronOdemeCikarIstekDto istek, global::System.Threading.CancellationToken ct) {
                // The settings are read into a local once. Version, VersionPolicy, UrlResolution
                // and Buffered then come from the same object for this request.
                var global__genSettings = _settings;
                // The request is built in full before it is sent: verb, URI, HTTP version and
                // JSON-style body. Nothing is added to it after the options step below.
                var global__request = new global::System.Net.Http.HttpRequestMessage
                {
                    // POST is used because the argument travels as a serialized request body, not
                    // as route or query values.
                    Method = global::System.Net.Http.HttpMethod.Post,
                    RequestUri = global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, "/patron/odemeler/cikar", global__genSettings.UrlResolution),
                    Version = global__genSettings.Version,
                    VersionPolicy = global__genSettings.VersionPolicy,
                    Content = global::Refit.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.PatronOdemeCikarIstekDto>(_settings, istek, global::Refit.BodySerializationMethod.Default, !global__genSettings.Buffered),
                };
                // Attaches the configured request options and the IOdemePlaniApi type to the
                // request. This has to happen before SendVoidAsync so that handlers in the
                // HttpClient pipeline can see them.
                global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(global__request, _settings, typeof(global::MineDor.Api.Client.IOdemePlaniApi));
                // SendVoidAsync returns a non-generic Task with no response body for the caller.
                // It gets the same Buffered flag whose negation was passed to CreateBodyContent,
                // so body creation and sending follow one buffering setting.
                return global::Refit.GeneratedRequestRunner.SendVoidAsync(
                    Client,
                    global__request,
                    global__genSettings,
                    global__genSettings.Buffered,
                    ct
                );
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task GeriAlAsync(global::MineDor.Api.Client.Dtos.PatronOdemeGeriAlIstekDto istek, global::System.Threading.CancellationToken ct) {
                // Same steps as the method above. Only the DTO type and the route differ, so a
                // change to one of the two methods usually belongs in both.
                var global__genSettings = _settings;
                // The body is serialized from the PatronOdemeGeriAlIstekDto argument by the
                // default body serialization method of the configured settings.
                var global__request = new global::System.Net.Http.HttpRequestMessage
                {
                    // POST to a fixed route. The route has no placeholders, so no path formatting
                    // step is needed.
                    Method = global::System.Net.Http.HttpMethod.Post,
                    RequestUri = global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, "/patron/odemeler/geri-al", global__genSettings.UrlResolution),
                    Version = global__genSettings.Version,
                    VersionPolicy = global__genSettings.VersionPolicy,
                    Content = global::Refit.GeneratedRequestRunner.CreateBodyContent<global::MineDor.Api.Client.Dtos.PatronOdemeGeriAlIstekDto>(_settings, istek, global::Refit.BodySerializationMethod.Default, !global__genSettings.Buffered),
                };
                // This request is tagged with the same interface type as the previous method, so
                // options keyed on IOdemePlaniApi apply to both operations.
                global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(global__request, _settings, typeof(global::MineDor.Api.Client.IOdemePlaniApi));
                // The awaited result only signals completion. Cancellation through ct is handed
                // straight to the runner.
                return global::Refit.GeneratedRequestRunner.SendVoidAsync(
                    Client,
                    global__request,
                    global__genSettings,
                    global__genSettings.Buffered,
                    ct
                );
            }
        }

        /// <inheritdoc />
        [global::System.CodeDom.Compiler.GeneratedCode("InterfaceStubGeneratorV3", "13.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private sealed class MineDorApiClientIPatronApi : global::MineDor.Api.Client.IPatronApi
        {
            /// <summary>
            /// Static signature for PanoAsync: (string, string, bool?, CancellationToken).
            /// BuildRestResultFuncForMethod pairs it with the method name to find the interface
            /// method. It must change together with the parameter list, or the lookup will no
            /// longer match.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new[] {typeof(string), typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for HesapPaneliAsync. It has the same shape as PanoAsync's array, and the
            /// separate name string keeps the two lookups apart.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters0 = new[] {typeof(string), typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for HesapHareketleriAsync: five strings and a CancellationToken. It has no
            /// bool? slot, which makes it the only IPatronApi method without a yenile flag.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters1 = new[] {typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for CekSenetAsync: (string, bool?, CancellationToken).
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters2 = new[] {typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for KrediSozlesmeleriAsync. It has the same shape as CekSenetAsync's
            /// array.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters3 = new[] {typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for KrediTaksitleriAsync: a kod string ahead of the firma string, then
            /// bool? and CancellationToken.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters4 = new[] {typeof(string), typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for CariAsync: (string, bool?, CancellationToken).
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters5 = new[] {typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for VeriDurumuAsync. It has the same shape as CariAsync's array.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters6 = new[] {typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for MasrafAsync: four strings (firma, baslangic, bitis, kirilim), then
            /// bool? and CancellationToken.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters7 = new[] {typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for ProjeAsync: three strings, bool?, CancellationToken.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters8 = new[] {typeof(string), typeof(string), typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for StokAsync. It matches MasrafAsync's shape of four strings and a bool?.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters9 = new[] {typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};
            /// <summary>
            /// Signature for NakitAkisAsync: four strings (firma, kirilim, proje, merkez), bool?,
            /// CancellationToken.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters10 = new[] {typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool?), typeof(global::System.Threading.CancellationToken)};

            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Resolves each interface method into a delegate that builds, sends and deserializes
            /// the request.
            /// </summary>
            private readonly global::Refit.IRequestBuilder _requestBuilder;
            /// <summary>
            /// These are the builder's own settings, captured once in the constructor.
            /// </summary>
            private readonly global::Refit.RefitSettings _settings;

            /// <inheritdoc />
            public MineDorApiClientIPatronApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder) {
                // Every request is sent on this HttpClient. Its base address is what the relative
                // routes resolve against.
                Client = client;
                // The builder is kept so that each call can ask it for that method's request
                // delegate.
                _requestBuilder = requestBuilder;
                // Copying the builder's Settings means any method that builds its request directly
                // uses the same formatters and options as the builder path.
                _settings = requestBuilder.Settings;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronPanoDto> PanoAsync(string firma, string paneller, bool? yenile, global::System.Threading.CancellationToken ct) {
                // Arguments are boxed in declaration order: firma, paneller, yenile, ct. A null
                // bool? boxes to a null reference. The delegate reads the array by position, so
                // the order must match the interface signature.
                object[] arguments = new object[] {firma, paneller, yenile, ct};
                // The delegate returns object. The cast to Task<PatronPanoDto> must match the
                // interface return type, or it throws InvalidCastException. ConfigureAwait(false)
                // keeps the continuation off any captured synchronization context.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronPanoDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "PanoAsync",
                    ______typeParameters
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronHesapPaneliDto> HesapPaneliAsync(string anahtar, string firma, bool? yenile, global::System.Threading.CancellationToken ct) {
                // The order anahtar, firma, yenile, ct follows the HesapPaneliAsync parameter
                // list. Swapping the two strings here would bind them to each other's slots.
                object[] arguments = new object[] {anahtar, firma, yenile, ct};
                // The delegate is fetched by the name "HesapPaneliAsync" plus
                // ______typeParameters0. The string must match the interface method name exactly.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronHesapPaneliDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "HesapPaneliAsync",
                    ______typeParameters0
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronHesapHareketleriDto> HesapHareketleriAsync(string anahtar, string firma, string hesap, string baslangic, string bitis, global::System.Threading.CancellationToken ct) {
                // Six slots: five strings and the token. With no yenile flag, this array is one
                // slot longer than the three-string methods only because of the date range.
                object[] arguments = new object[] {anahtar, firma, hesap, baslangic, bitis, ct};
                // The result is awaited and deserialized into PatronHesapHareketleriDto by the
                // delegate from the builder.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronHesapHareketleriDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "HesapHareketleriAsync",
                    ______typeParameters1
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronCekSenetDto> CekSenetAsync(string firma, bool? yenile, global::System.Threading.CancellationToken ct) {
                // Three slots: firma, yenile, ct. The CancellationToken goes in the array like any
                // other argument and is matched by its position in the signature.
                object[] arguments = new object[] {firma, yenile, ct};
                // The lookup uses ______typeParameters2, which has the same three types as this
                // array.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronCekSenetDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "CekSenetAsync",
                    ______typeParameters2
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronKrediSozlesmeleriDto> KrediSozlesmeleriAsync(string firma, bool? yenile, global::System.Threading.CancellationToken ct) {
                // The argument layout is the same as CekSenetAsync's. Only the method name and the
                // result type differ.
                object[] arguments = new object[] {firma, yenile, ct};
                // The cast target, PatronKrediSozlesmeleriDto, has to agree with the interface
                // declaration.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronKrediSozlesmeleriDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "KrediSozlesmeleriAsync",
                    ______typeParameters3
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronKrediTaksitTablosuDto> KrediTaksitleriAsync(string kod, string firma, bool? yenile, global::System.Threading.CancellationToken ct) {
                // kod comes first, then firma, which follows the parameter order of
                // KrediTaksitleriAsync.
                object[] arguments = new object[] {kod, firma, yenile, ct};
                // The lookup is by "KrediTaksitleriAsync" with a (string, string, bool?,
                // CancellationToken) signature.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronKrediTaksitTablosuDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "KrediTaksitleriAsync",
                    ______typeParameters4
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronCariDto> CariAsync(string firma, bool? yenile, global::System.Threading.CancellationToken ct) {
                // Three slots, in the same layout as CekSenetAsync.
                object[] arguments = new object[] {firma, yenile, ct};
                // Awaits the delegate's Task and returns the PatronCariDto it produces.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronCariDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "CariAsync",
                    ______typeParameters5
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronVeriDurumuDto> VeriDurumuAsync(string firma, bool? yenile, global::System.Threading.CancellationToken ct) {
                // Three slots: firma, yenile, ct.
                object[] arguments = new object[] {firma, yenile, ct};
                // The lookup uses ______typeParameters6, whose types are identical to
                // ______typeParameters5. Only the name string tells the two methods apart.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronVeriDurumuDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "VeriDurumuAsync",
                    ______typeParameters6
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronMasrafDto> MasrafAsync(string firma, string baslangic, string bitis, string kirilim, bool? yenile, global::System.Threading.CancellationToken ct) {
                // Six slots. For example, firma "A", baslangic "2024-01-01", bitis "2024-01-31",
                // kirilim "ay", yenile null and ct give an array of length 6, with null at index
                // 4.
                object[] arguments = new object[] {firma, baslangic, bitis, kirilim, yenile, ct};
                // The signature array ______typeParameters7 lists four strings before bool?, which
                // matches this array's layout.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronMasrafDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "MasrafAsync",
                    ______typeParameters7
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronProjeDto> ProjeAsync(string firma, string baslangic, string bitis, bool? yenile, global::System.Threading.CancellationToken ct) {
                // Five slots: firma, baslangic, bitis, yenile, ct. There is one string fewer than
                // in MasrafAsync, with no kirilim.
                object[] arguments = new object[] {firma, baslangic, bitis, yenile, ct};
                // The cast target is PatronProjeDto.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronProjeDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "ProjeAsync",
                    ______typeParameters8
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronStokDto> StokAsync(string firma, string baslangic, string bitis, string kirilim, bool? yenile, global::System.Threading.CancellationToken ct) {
                // Same layout as MasrafAsync: firma, the two dates, kirilim, yenile, ct.
                object[] arguments = new object[] {firma, baslangic, bitis, kirilim, yenile, ct};
                // The lookup uses ______typeParameters9.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronStokDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "StokAsync",
                    ______typeParameters9
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronNakitAkisDto> NakitAkisAsync(string firma, string kirilim, string proje, string merkez, bool? yenile, global::System.Threading.CancellationToken ct) {
                // The order is firma, kirilim, proje, merkez, yenile, ct. Note that kirilim sits
                // second here, not fourth as in StokAsync.
                object[] arguments = new object[] {firma, kirilim, proje, merkez, yenile, ct};
                // The last IPatronApi method. Its signature array is ______typeParameters10.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.PatronNakitAkisDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "NakitAkisAsync",
                    ______typeParameters10
                )(Client, arguments)).ConfigureAwait(false);
            }
        }

        /// <inheritdoc />
        [global::System.CodeDom.Compiler.GeneratedCode("InterfaceStubGeneratorV3", "13.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private sealed partial class MineDorApiClientILorrelinPdfApi : global::MineDor.Api.Client.ILorrelinPdfApi
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Used by every method in this class except GetFaturaOrijinalAsync and
            /// GetFaturaXmlAsync, which build their requests directly.
            /// </summary>
            private readonly global::Refit.IRequestBuilder _requestBuilder;
            /// <summary>
            /// Supplies the URL parameter formatter, the route matching flag and the HTTP version
            /// settings for the two directly built GET requests.
            /// </summary>
            private readonly global::Refit.RefitSettings _settings;

            /// <inheritdoc />
            public MineDorApiClientILorrelinPdfApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder) {
                // Both the direct path and the builder delegates send on this client.
                Client = client;
                // The builder is kept for the many methods that go through
                // BuildRestResultFuncForMethod.
                _requestBuilder = requestBuilder;
                // Taken from the builder so that both request paths share one settings object.
                _settings = requestBuilder.Settings;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetFaturaOrijinalAsync(string guid, global::System.Threading.CancellationToken ct) {
                // The settings are captured once. The route formatting below still reads
                // _settings, which refers to the same instance.
                var global__genSettings = _settings;
                // A bodyless GET. Only the method, URI and version fields are set.
                var global__request = new global::System.Net.Http.HttpRequestMessage
                {
                    // GET with the guid in the path. The path is built by splicing the formatted
                    // value into the template.
                    Method = global::System.Net.Http.HttpMethod.Get,
                    RequestUri = global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.GeneratedRequestRunner.BuildRequestPath("/faturalar/{guid}/orijinal", _settings.AllowUnmatchedRouteParameters, (11, 17, _settings.UrlParameterFormatter.Format(guid, ______guidAttributeProvider, typeof(string)))), global__genSettings.UrlResolution),
                    Version = global__genSettings.Version,
                    VersionPolicy = global__genSettings.VersionPolicy,
                };
                // Tags the request with the ILorrelinPdfApi type and the configured options before
                // it is sent.
                global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(global__request, _settings, typeof(global::MineDor.Api.Client.ILorrelinPdfApi));
                // Both type arguments are HttpResponseMessage, so the response is returned as it
                // is rather than deserialized into a DTO. The caller reads its content and status.
                // The three flags are fixed false, unlike the Buffered flag the void sends take
                // from settings.
                return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Net.Http.HttpResponseMessage, global::System.Net.Http.HttpResponseMessage>(
                    Client,
                    global__request,
                    global__genSettings,
                    false,
                    false,
                    false,
                    ct
                );
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.TeklifSenkronResponseDto> GetTeklifSenkronAsync(string temsilciKodu, string baslangic, string bilinenZaman, global::System.Threading.CancellationToken ct) {
                // Four slots: temsilciKodu, baslangic, bilinenZaman, ct. This is one of the few
                // methods here that returns a DTO and not a raw response.
                object[] arguments = new object[] {temsilciKodu, baslangic, bilinenZaman, ct};
                // The delegate deserializes into TeklifSenkronResponseDto, so this cast has to
                // agree with the interface.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.TeklifSenkronResponseDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetTeklifSenkronAsync",
                    ______typeParameters
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetTeklifPdfAsync(string seri, int sira, string aciklama, string odemeSekli, bool? resimli, global::System.Threading.CancellationToken ct) {
                // sira is an int and is boxed as Int32. The nullable resimli boxes to null when it
                // has no value.
                object[] arguments = new object[] {seri, sira, aciklama, odemeSekli, resimli, ct};
                // Returns the HttpResponseMessage, which holds the document bytes, without
                // deserializing it.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetTeklifPdfAsync",
                    ______typeParameters0
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetFiyatlandirmaKagitPdfAsync(string seri, int sira, string cari, string tarih, int? revizyon, global::System.Threading.CancellationToken ct) {
                // The order is seri, sira, cari, tarih, revizyon, ct. revizyon is int?, so a
                // missing revision goes into the array as null.
                object[] arguments = new object[] {seri, sira, cari, tarih, revizyon, ct};
                // The lookup uses ______typeParameters1, and its types must line up with this
                // six-slot order.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetFiyatlandirmaKagitPdfAsync",
                    ______typeParameters1
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetFiyatlandirmaGunlukPdfAsync(string tarih, string plasiyer, global::System.Collections.Generic.IEnumerable<string> plasiyerler, global::System.Threading.CancellationToken ct) {
                // Holds both a single plasiyer string and a plasiyerler sequence. The sequence
                // goes into the array as the same object, not yet enumerated.
                object[] arguments = new object[] {tarih, plasiyer, plasiyerler, ct};
                // The delegate turns the argument array into the request and returns the raw
                // response.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetFiyatlandirmaGunlukPdfAsync",
                    ______typeParameters2
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetOnaylarimPdfAsync(string tarih, global::System.Threading.CancellationToken ct) {
                // Two slots: tarih and ct.
                object[] arguments = new object[] {tarih, ct};
                // The signature used for the lookup is ______typeParameters3.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetOnaylarimPdfAsync",
                    ______typeParameters3
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetCariRaporPdfAsync(string plasiyer, bool? sadeceBorc, global::System.Threading.CancellationToken ct) {
                // Three slots: plasiyer, sadeceBorc, ct. A null sadeceBorc stays null in the
                // array.
                object[] arguments = new object[] {plasiyer, sadeceBorc, ct};
                // This is the PDF variant of the report. The Excel variant below takes identical
                // arguments.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetCariRaporPdfAsync",
                    ______typeParameters4
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetCariRaporExcelAsync(string plasiyer, bool? sadeceBorc, global::System.Threading.CancellationToken ct) {
                // Same arguments as GetCariRaporPdfAsync. The two methods differ only in the
                // method name passed to the lookup.
                object[] arguments = new object[] {plasiyer, sadeceBorc, ct};
                // Because the signatures are identical, the "GetCariRaporExcelAsync" string alone
                // selects this method's delegate.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetCariRaporExcelAsync",
                    ______typeParameters5
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SatisAnaliziDto> GetSatisAnaliziAsync(string baslangic, string bitis, string seviye, string plasiyerler, string cari, string anagruplar, string markalar, string stokArama, string stokKodu, string siralama, int? limit, string oncekiBaslangic, string oncekiBitis, global::System.Threading.CancellationToken ct) {
                // Fourteen slots: ten filter strings, limit, oncekiBaslangic, oncekiBitis and ct.
                // For example, a call with only the dates set gives an array whose indexes 2
                // through 12 are null.
                object[] arguments = new object[] {baslangic, bitis, seviye, plasiyerler, cari, anagruplar, markalar, stokArama, stokKodu, siralama, limit, oncekiBaslangic, oncekiBitis, ct};
                // Deserializes the result into SatisAnaliziDto. The Excel and PDF variants below
                // return raw responses.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.SatisAnaliziDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetSatisAnaliziAsync",
                    ______typeParameters6
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetSatisAnaliziExcelAsync(string baslangic, string bitis, string seviye, string plasiyerler, string cari, string anagruplar, string markalar, string stokArama, string stokKodu, string siralama, global::System.Threading.CancellationToken ct) {
                // Eleven slots: the same ten filters as GetSatisAnaliziAsync, in the same order,
                // then ct. There is no limit and no previous period.
                object[] arguments = new object[] {baslangic, bitis, seviye, plasiyerler, cari, anagruplar, markalar, stokArama, stokKodu, siralama, ct};
                // The lookup uses ______typeParameters7 under the Excel method name.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetSatisAnaliziExcelAsync",
                    ______typeParameters7
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetSatisAnaliziPdfAsync(string baslangic, string bitis, string seviye, string plasiyerler, string cari, string anagruplar, string markalar, string stokArama, string stokKodu, string siralama, global::System.Threading.CancellationToken ct) {
                // The argument layout is identical to the Excel variant above.
                object[] arguments = new object[] {baslangic, bitis, seviye, plasiyerler, cari, anagruplar, markalar, stokArama, stokKodu, siralama, ct};
                // Only the name "GetSatisAnaliziPdfAsync" and ______typeParameters8 set this apart
                // from the Excel call.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetSatisAnaliziPdfAsync",
                    ______typeParameters8
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetKasaHareketlerExcelAsync(string baslangic, string bitis, int? kategoriId, bool? belirsiz, int? personelId, string arama, bool? supheli, string donem, global::System.Threading.CancellationToken ct) {
                // Nine slots: baslangic, bitis, kategoriId, belirsiz, personelId, arama, supheli,
                // donem, ct. The int? and bool? values box to null when they are empty.
                object[] arguments = new object[] {baslangic, bitis, kategoriId, belirsiz, personelId, arama, supheli, donem, ct};
                // Returns the raw response for the Excel download.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetKasaHareketlerExcelAsync",
                    ______typeParameters9
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetKasaPersonelExcelAsync(bool? silinmis, string baslangic, string bitis, string donem, global::System.Threading.CancellationToken ct) {
                // silinmis comes first, ahead of the date strings, following the parameter order
                // of GetKasaPersonelExcelAsync.
                object[] arguments = new object[] {silinmis, baslangic, bitis, donem, ct};
                // The lookup uses ______typeParameters10.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetKasaPersonelExcelAsync",
                    ______typeParameters10
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.GelenBelgeListeYanitiDto> GetGelenBelgelerAsync(string tip, global::System.Threading.CancellationToken ct) {
                // Two slots: tip and ct.
                object[] arguments = new object[] {tip, ct};
                // Deserializes into GelenBelgeListeYanitiDto, not a raw response.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.GelenBelgeListeYanitiDto>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetGelenBelgelerAsync",
                    ______typeParameters11
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetGelenFaturaPdfAsync(string uuid, string belgeNo, global::System.Threading.CancellationToken ct) {
                // Three slots: uuid, belgeNo, ct.
                object[] arguments = new object[] {uuid, belgeNo, ct};
                // The signature array is ______typeParameters12. The irsaliye and XML variants
                // below take the same arguments.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetGelenFaturaPdfAsync",
                    ______typeParameters12
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetGelenIrsaliyePdfAsync(string uuid, string belgeNo, global::System.Threading.CancellationToken ct) {
                // Same argument layout as GetGelenFaturaPdfAsync.
                object[] arguments = new object[] {uuid, belgeNo, ct};
                // The method name string is the only thing that selects the irsaliye delegate over
                // the fatura one.
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetGelenIrsaliyePdfAsync",
                    ______typeParameters13
                )(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetFaturaXmlAsync(string guid, global::System.Threading.CancellationToken ct) {
                // This follows the same direct path as GetFaturaOrijinalAsync. Only the route
                // suffix and the attribute provider differ.
                var global__genSettings = _settings;
                // A bodyless GET. The URI, version and options are all set before sending.
                var global__request = new global::System.Net.Http.HttpRequestMessage
                {
                    // "/faturalar/" is 11 characters, so the span (11, 17) covers the 6 characters
                    // of "{guid}". That span is replaced with the formatted guid, for example
                    // giving "/faturalar/abc/xml" for "abc". Changing the template prefix means
                    // changing these offsets too.
                    Method = global::System.Net.Http.HttpMethod.Get,
                    RequestUri = global::Refit.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.GeneratedRequestRunner.BuildRequestPath("/faturalar/{guid}/xml", _settings.AllowUnmatchedRouteParameters, (11, 17, _settings.UrlParameterFormatter.Format(guid, ______guidAttributeProvider0, typeof(string)))), global__genSettings.UrlResolution),
                    Version = global__genSettings.Version,
                    VersionPolicy = global__genSettings.VersionPolicy,
                };
                // The options are tagged with ILorrelinPdfApi, which lets one handler cover every
                // document download.
                global::Refit.GeneratedRequestRunner.AddConfiguredRequestOptions(global__request, _settings, typeof(global::MineDor.Api.Client.ILorrelinPdfApi));
                // The same send as GetFaturaOrijinalAsync: the HttpResponseMessage itself is the
                // result, so the XML body has to be read by the caller.
                return global::Refit.GeneratedRequestRunner.SendAsync<global::System.Net.Http.HttpResponseMessage, global::System.Net.Http.HttpResponseMessage>(
                    Client,
                    global__request,
                    global__genSettings,
                    false,
                    false,
                    false,
                    ct
                );
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetGelenFaturaXmlAsync(string uuid, string belgeNo, global::System.Threading.CancellationToken ct) {
                // Three slots: uuid, belgeNo, ct. This matches the other incoming-document
                // downloads.
                object[] arguments = new object[] {uuid, belgeNo, ct};
                // The final builder lookup in this class, using ______typeParameters14 under
                // "GetGelenFaturaXmlAsync".
                return await ((global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)_requestBuilder.BuildRestResultFuncForMethod(
                    "GetGelenFaturaXmlAsync",
                    ______typeParameters14
                )(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
