#pragma warning disable
namespace Refit.Implementation
{
    internal static partial class Generated
    {
        sealed partial class MineDorApiClientILorrelinYazmaApi
            : MineDor.Api.Client.ILorrelinYazmaApi
        {
            /// <summary>
            /// Parameter types for the delegate lookup in FaturaGibKuyruktanCikarAsync, in
            /// declaration order: string, int, CancellationToken. The builder uses this order,
            /// together with the method name, to pick the interface method, so it must match the
            /// signature exactly. The array is static, so it is built once per type rather than on
            /// every call.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string), typeof(int), typeof(global::System.Threading.CancellationToken) };

            /// <summary>
            /// Goes through the builder's reflected path rather than building the request inline.
            /// The returned Task carries no value, so only completion or an exception reaches the
            /// caller.
            /// </summary>
            public async global::System.Threading.Tasks.Task FaturaGibKuyruktanCikarAsync(string seri, int sira, global::System.Threading.CancellationToken ct)
            {
                // The values are boxed in the same order as the type array above. The delegate
                // maps the array back to parameters by position, so swapping seri and sira would
                // bind the wrong values.
                object[] ____params = new object[] { seri, sira, ct };
                // If _requestBuilder is null, this throws InvalidOperationException before any
                // request is made. Otherwise the builder returns a delegate that is cast to
                // Func<HttpClient, object[], object> and called with Client. Its result is cast to
                // Task and awaited with ConfigureAwait(false), so the continuation does not resume
                // on the caller's captured context.
                await ((global::System.Threading.Tasks.Task)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
                "FaturaGibKuyruktanCikarAsync",
                ______typeParameters
                ))(Client, ____params)).ConfigureAwait(false);
            }

            /// <summary>
            /// Type list for CekGorselEkleAsync: string, ByteArrayPart, CancellationToken. It has
            /// its own name because every member of the class shares one scope, and the builder
            /// needs the ByteArrayPart entry to resolve the upload overload.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string), typeof(ByteArrayPart), typeof(global::System.Threading.CancellationToken) };
 
            /// <summary>
            /// Uploads the file as a Refit ByteArrayPart through the reflected delegate, and
            /// returns the CekGorselDto it produces. The @ prefix only lets the identifier file be
            /// written as a parameter name.
            /// </summary>
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.CekGorselDto> CekGorselEkleAsync(string guid, global::Refit.ByteArrayPart @file, global::System.Threading.CancellationToken ct)
            {
                object[] ____params = new object[] { guid, @file, ct };
                // Same null check, cast and await as the void variant above. The delegate's object
                // result is cast to Task<CekGorselDto>, so a delegate built for any other result
                // type would fail this cast with InvalidCastException.
                return await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.CekGorselDto>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
                "CekGorselEkleAsync",
                ______typeParameters0
                ))(Client, ____params)).ConfigureAwait(false);
            }

            /// <summary>
            /// Attribute providers for the guid and id route values. Each wraps an empty attribute
            /// dictionary, so the URL formatter sees no attributes on either parameter and formats
            /// each value only by its declared type.
            /// </summary>
            static readonly global::Refit.GeneratedParameterAttributeProvider ______guidAttributeProvider = new global::Refit.GeneratedParameterAttributeProvider(new global::System.Collections.Generic.Dictionary<global::System.Type, object[]>());
            static readonly global::Refit.GeneratedParameterAttributeProvider ______idAttributeProvider = new global::Refit.GeneratedParameterAttributeProvider(new global::System.Collections.Generic.Dictionary<global::System.Type, object[]>());
            /// <summary>
            /// Sends DELETE to /cek-senet/{guid}/gorseller/{id}. The returned task is not awaited
            /// here, so any exception surfaces only when the caller awaits it.
            /// </summary>
            public global::System.Threading.Tasks.Task CekGorselSilAsync(string guid, string id, global::System.Threading.CancellationToken ct)
            {
                // The settings field is read once into a local, and that snapshot then supplies
                // the version, URL resolution and buffering values for this request.
                var ______settings = _settings;
                // Each tuple gives a placeholder's start index and its exclusive end index in the
                // template, plus the formatted value that replaces it. For
                // "/cek-senet/{guid}/gorseller/{id}", '{' of guid sits at 11 and its '}' at 16,
                // giving (11, 17). "{id}" starts at 28 and ends at 31, giving (28, 32). Any edit
                // to the template text shifts these numbers, so they must be recounted.
                var ______path = GeneratedRequestRunner.BuildRequestPath("/cek-senet/{guid}/gorseller/{id}", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[]
                {
                    ((11, 17), _settings.UrlParameterFormatter.Format(guid, ______guidAttributeProvider, typeof(string))),
                    ((28, 32), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider, typeof(string)))
                });
                // The resolved path is joined to Client's base address according to
                // settings.UrlResolution, and the resulting relative URI becomes the DELETE
                // target.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution));
                // The HTTP version and version policy come from the settings, so every request
                // sent through this client negotiates the protocol the same way.
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                // Passing the interface type lets the configured request options be applied per
                // API interface, not just globally.
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                // Delegates sending and response handling to the runner without reading a body.
                // The fourth argument here is the literal false, whereas
                // TeklifEvrakNotuKaydetAsync passes settings.Buffered in the same position.
                return GeneratedRequestRunner.SendVoidAsync(Client, ______request, ______settings, false, ct);
            }

            /// <summary>
            /// POSTs a FiyatlaIstekDto to /irsaliyeler/fiyatlandirma/onayla and reads the reply as
            /// a FiyatlamaIslemYanitDto. The masraf-onayla and onay-iptal methods below take the
            /// same request and response types and differ only in path.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.FiyatlamaIslemYanitDto> FiyatlandirmaOnaylaAsync(MineDor.Api.Client.Dtos.FiyatlaIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                // The path is a fixed literal with no placeholders, so no route formatting step is
                // needed before resolving the URI.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/irsaliyeler/fiyatlandirma/onayla", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                // The body is serialized with the settings' default method. The last argument is
                // the negation of Buffered, so a client configured as unbuffered builds streamed
                // content, and a buffered one builds content that is fully prepared up front.
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.FiyatlaIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                // Both type arguments are the same DTO, so the reply body is deserialized directly
                // into FiyatlamaIslemYanitDto. The Buffered flag used for the body is passed again
                // here, keeping the body handling and the send handling in agreement.
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.FiyatlamaIslemYanitDto, MineDor.Api.Client.Dtos.FiyatlamaIslemYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// Same request flow as FiyatlandirmaOnaylaAsync, but the POST goes to
            /// /irsaliyeler/fiyatlandirma/masraf-onayla.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.FiyatlamaIslemYanitDto> FiyatlandirmaMasrafOnaylaAsync(MineDor.Api.Client.Dtos.FiyatlaIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/irsaliyeler/fiyatlandirma/masraf-onayla", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.FiyatlaIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.FiyatlamaIslemYanitDto, MineDor.Api.Client.Dtos.FiyatlamaIslemYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// POSTs a FaturaGibGonderIstekDto to /faturalar/gib/gonder and returns a
            /// FaturaGibGonderSonucDto. FaturaGibKuyrugaAlAsync and FaturaGibNumaraOnaylaAsync send
            /// the same request type to other paths and return different DTOs.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.FaturaGibGonderSonucDto> FaturaGibGonderAsync(MineDor.Api.Client.Dtos.FaturaGibGonderIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/faturalar/gib/gonder", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.FaturaGibGonderIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.FaturaGibGonderSonucDto, MineDor.Api.Client.Dtos.FaturaGibGonderSonucDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// Posts the same FiyatlaIstekDto as the approval calls to
            /// /irsaliyeler/fiyatlandirma/onay-iptal and expects the same response shape.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.FiyatlamaIslemYanitDto> IrsaliyeOnayIptalAsync(MineDor.Api.Client.Dtos.FiyatlaIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/irsaliyeler/fiyatlandirma/onay-iptal", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.FiyatlaIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.FiyatlamaIslemYanitDto, MineDor.Api.Client.Dtos.FiyatlamaIslemYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// POSTs an IadeReferansIstekDto under the fiyatlandirma path group and returns an
            /// IadeReferansYanitDto.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.IadeReferansYanitDto> IadeReferansYazAsync(MineDor.Api.Client.Dtos.IadeReferansIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/irsaliyeler/fiyatlandirma/iade-referans", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.IadeReferansIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.IadeReferansYanitDto, MineDor.Api.Client.Dtos.IadeReferansYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// POSTs a TeklifBaglaIstekDto to /irsaliyeler/fiyatlandirma/teklife-bagla and returns
            /// a TeklifBaglaYanitDto. The flow is the same as for the other fiyatlandirma calls.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.TeklifBaglaYanitDto> TeklifeBaglaAsync(MineDor.Api.Client.Dtos.TeklifBaglaIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/irsaliyeler/fiyatlandirma/teklife-bagla", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.TeklifBaglaIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.TeklifBaglaYanitDto, MineDor.Api.Client.Dtos.TeklifBaglaYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// Sends the invoice request to /faturalar/gib/kuyruk and returns a single
            /// FaturaKuyrukSatirDto describing the resulting row.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.FaturaKuyrukSatirDto> FaturaGibKuyrugaAlAsync(MineDor.Api.Client.Dtos.FaturaGibGonderIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/faturalar/gib/kuyruk", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.FaturaGibGonderIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.FaturaKuyrukSatirDto, MineDor.Api.Client.Dtos.FaturaKuyrukSatirDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// POSTs the invoice request to /faturalar/gib/numara-onay and returns a
            /// FaturaGibDurumDto.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.FaturaGibDurumDto> FaturaGibNumaraOnaylaAsync(MineDor.Api.Client.Dtos.FaturaGibGonderIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/faturalar/gib/numara-onay", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.FaturaGibGonderIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.FaturaGibDurumDto, MineDor.Api.Client.Dtos.FaturaGibDurumDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// POSTs a CariAcIstekDto to /cariler and returns a CariAcYanitDto.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.CariAcYanitDto> PostCariAcAsync(MineDor.Api.Client.Dtos.CariAcIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/cariler", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.CariAcIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.CariAcYanitDto, MineDor.Api.Client.Dtos.CariAcYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// POSTs a StokAcIstekDto to /stoklar and returns a StokAcYanitDto.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.StokAcYanitDto> PostStokAcAsync(MineDor.Api.Client.Dtos.StokAcIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/stoklar", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.StokAcIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.StokAcYanitDto, MineDor.Api.Client.Dtos.StokAcYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// POSTs to /irsaliyeler with the parameter named request. That name is distinct from
            /// the local ______request, which holds the HttpRequestMessage, so the two do not
            /// collide.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.IrsaliyeOlusturYanitDto> IrsaliyeOlusturAsync(MineDor.Api.Client.Dtos.IrsaliyeOlusturIstekDto request, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/irsaliyeler", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.IrsaliyeOlusturIstekDto>(______settings, request, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.IrsaliyeOlusturYanitDto, MineDor.Api.Client.Dtos.IrsaliyeOlusturYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// POSTs a TeklifOlusturIstekDto to /teklifler. TeklifDuzenleAsync below sends the same
            /// DTO with PUT to an addressed path and returns the same response type.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.TeklifOlusturYanitDto> TeklifOlusturAsync(MineDor.Api.Client.Dtos.TeklifOlusturIstekDto request, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/teklifler", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.TeklifOlusturIstekDto>(______settings, request, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.TeklifOlusturYanitDto, MineDor.Api.Client.Dtos.TeklifOlusturYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// POST with no body: the only input is the cancellation token, so no Content is set on
            /// the request.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.IadeSupurmeSonucDto> IadeFiyatlamaSupurAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/irsaliyeler/iade-fiyatlama/supur", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                // Without a body there is no serialization to match, so the last flag is the
                // literal false instead of settings.Buffered.
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.IadeSupurmeSonucDto, MineDor.Api.Client.Dtos.IadeSupurmeSonucDto>(Client, ______request, ______settings, false, true, false, ct);
            }

            /// <summary>
            /// Attribute provider for the int route value sira, built the same way as the guid and
            /// id providers, with an empty attribute dictionary.
            /// </summary>
            static readonly global::Refit.GeneratedParameterAttributeProvider ______siraAttributeProvider = new global::Refit.GeneratedParameterAttributeProvider(new global::System.Collections.Generic.Dictionary<global::System.Type, object[]>());
            /// <summary>
            /// PUTs an IrsaliyeOlusturIstekDto to /irsaliyeler/{sira}, replacing the record
            /// addressed by sira, and returns the same response type as creation.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.IrsaliyeOlusturYanitDto> IrsaliyeDuzenleAsync(int sira, MineDor.Api.Client.Dtos.IrsaliyeOlusturIstekDto request, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                // In "/irsaliyeler/{sira}", '{' is at index 13 and '}' at 18, so the span is (13,
                // 19). The int is formatted with typeof(int) before it is placed in the path.
                var ______path = GeneratedRequestRunner.BuildRequestPath("/irsaliyeler/{sira}", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[]
                {
                    ((13, 19), _settings.UrlParameterFormatter.Format(sira, ______siraAttributeProvider, typeof(int)))
                });
                // PUT rather than POST distinguishes this edit call from IrsaliyeOlusturAsync. The
                // resolved path still goes through URL resolution against Client.
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.IrsaliyeOlusturIstekDto>(______settings, request, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.IrsaliyeOlusturYanitDto, MineDor.Api.Client.Dtos.IrsaliyeOlusturYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// The providers for seri and sira carry numeric suffixes only because every member of
            /// the class shares one scope, and the earlier sira provider already holds the
            /// unsuffixed name.
            /// </summary>
            static readonly global::Refit.GeneratedParameterAttributeProvider ______seriAttributeProvider = new global::Refit.GeneratedParameterAttributeProvider(new global::System.Collections.Generic.Dictionary<global::System.Type, object[]>());
            static readonly global::Refit.GeneratedParameterAttributeProvider ______siraAttributeProvider0 = new global::Refit.GeneratedParameterAttributeProvider(new global::System.Collections.Generic.Dictionary<global::System.Type, object[]>());
            /// <summary>
            /// PUTs a TeklifOlusturIstekDto to /teklifler/{seri}/{sira} and returns the
            /// TeklifOlusturYanitDto for the addressed offer.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.TeklifOlusturYanitDto> TeklifDuzenleAsync(string seri, int sira, MineDor.Api.Client.Dtos.TeklifOlusturIstekDto request, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                // "{seri}" spans 11 to 16, giving (11, 17), and "{sira}" spans 18 to 23, giving
                // (18, 24). The '/' at index 17 between them stays as literal text.
                var ______path = GeneratedRequestRunner.BuildRequestPath("/teklifler/{seri}/{sira}", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[]
                {
                    ((11, 17), _settings.UrlParameterFormatter.Format(seri, ______seriAttributeProvider, typeof(string))),
                    ((18, 24), _settings.UrlParameterFormatter.Format(sira, ______siraAttributeProvider0, typeof(int)))
                });
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.TeklifOlusturIstekDto>(______settings, request, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.TeklifOlusturYanitDto, MineDor.Api.Client.Dtos.TeklifOlusturYanitDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }

            /// <summary>
            /// A separate pair of empty-attribute providers for the evrak-notu call's seri and sira
            /// parameters.
            /// </summary>
            static readonly global::Refit.GeneratedParameterAttributeProvider ______seriAttributeProvider0 = new global::Refit.GeneratedParameterAttributeProvider(new global::System.Collections.Generic.Dictionary<global::System.Type, object[]>());
            static readonly global::Refit.GeneratedParameterAttributeProvider ______siraAttributeProvider1 = new global::Refit.GeneratedParameterAttributeProvider(new global::System.Collections.Generic.Dictionary<global::System.Type, object[]>());
            /// <summary>
            /// PUTs a note DTO for the offer addressed by seri and sira. The returned Task carries
            /// no response value.
            /// </summary>
            public global::System.Threading.Tasks.Task TeklifEvrakNotuKaydetAsync(string seri, int sira, MineDor.Api.Client.Dtos.TeklifEvrakNotuIstekDto request, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                // The spans match TeklifDuzenleAsync because the template shares the
                // "/teklifler/{seri}/{sira}" prefix. The "/evrak-notu" suffix after index 24 is
                // copied unchanged.
                var ______path = GeneratedRequestRunner.BuildRequestPath("/teklifler/{seri}/{sira}/evrak-notu", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[]
                {
                    ((11, 17), _settings.UrlParameterFormatter.Format(seri, ______seriAttributeProvider0, typeof(string))),
                    ((18, 24), _settings.UrlParameterFormatter.Format(sira, ______siraAttributeProvider1, typeof(int)))
                });
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Put, GeneratedRequestRunner.BuildRelativeUri(Client, ______path, ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.TeklifEvrakNotuIstekDto>(______settings, request, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinYazmaApi));
                // The void send receives settings.Buffered in the position where CekGorselSilAsync
                // passes false, so this call's handling follows the client's buffering setting.
                return GeneratedRequestRunner.SendVoidAsync(Client, ______request, ______settings, ______settings.Buffered, ct);
            }
        }
    
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("InterfaceStubGeneratorV3", "13.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        sealed partial class MineDorApiClientIOdemePlaniApi
            : MineDor.Api.Client.IOdemePlaniApi
        {
            /// <summary>
            /// The request builder is kept only for the reflected calls OdemelerAsync and
            /// CikarilanlarAsync. The direct-build methods use _settings and Client.
            /// </summary>
            readonly global::Refit.IRequestBuilder _requestBuilder;
            /// <summary>
            /// Settings are captured once in the constructor, so every call on this instance uses
            /// the same RefitSettings object.
            /// </summary>
            readonly global::Refit.RefitSettings _settings;

            /// <summary>
            /// The HttpClient every request is sent through. Its base address is what relative
            /// paths are resolved against.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Both dependencies are stored as given. Reading requestBuilder.Settings means a null
            /// builder throws NullReferenceException here, at construction, instead of at the first
            /// call.
            /// </summary>
            public MineDorApiClientIOdemePlaniApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                _requestBuilder = requestBuilder;
                _settings = requestBuilder.Settings;
            }

            /// <summary>
            /// GETs /patron/odemeler/erisim with no body and returns a PatronOdemeErisimDto.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.PatronOdemeErisimDto> ErisimAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/patron/odemeler/erisim", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.IOdemePlaniApi));
                // As with the other bodyless request, the last flag is false rather than
                // settings.Buffered.
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.PatronOdemeErisimDto, MineDor.Api.Client.Dtos.PatronOdemeErisimDto>(Client, ______request, ______settings, false, true, false, ct);
            }

            /// <summary>
            /// The nullable bool is boxed into the argument array. A null yenile is stored as a
            /// null reference, and the builder's delegate decides how that is sent.
            /// </summary>
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.PatronOdemelerDto> OdemelerAsync(bool? yenile, global::System.Threading.CancellationToken ct)
            {
                // Order must follow the method's parameters, yenile then ct, because the delegate
                // binds the array by position.
                object[] ____params = new object[] { yenile, ct };
                // Looks up the delegate by "OdemelerAsync" and the class's ______typeParameters
                // array, then casts the result to Task<PatronOdemelerDto>. A null builder throws
                // InvalidOperationException before the lookup.
                return await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.PatronOdemelerDto>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
                "OdemelerAsync",
                ______typeParameters
                ))(Client, ____params)).ConfigureAwait(false);
            }

            /// <summary>
            /// Reflected call with an optional int? gun. As in OdemelerAsync, a null value is boxed
            /// as a null reference in the argument array.
            /// </summary>
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.PatronOdemeCikarilanlarDto> CikarilanlarAsync(int? gun, global::System.Threading.CancellationToken ct)
            {
                object[] ____params = new object[] { gun, ct };
                return await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.PatronOdemeCikarilanlarDto>)((global::System.Func<global::System.Net.Http.HttpClient, object[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
                "CikarilanlarAsync",
                ______typeParameters0
                ))(Client, ____params)).ConfigureAwait(false);
            }

            /// <summary>
            /// POSTs a PatronOdemeEkleIstekDto to /patron/odemeler and returns the resulting
            /// PatronOdemeKalemiDto.
            /// </summary>
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.PatronOdemeKalemiDto> EkleAsync(MineDor.Api.Client.Dtos.PatronOdemeEkleIstekDto istek, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, GeneratedRequestRunner.BuildRelativeUri(Client, "/patron/odemeler", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                // The body follows the same buffering rule as the other POSTs: content is streamed
                // when Buffered is false and fully prepared when it is true.
                ______request.Content = GeneratedRequestRunner.CreateBodyContent<MineDor.Api.Client.Dtos.PatronOdemeEkleIstekDto>(______settings, istek, global::Refit.BodySerializationMethod.Default, !______settings.Buffered);
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.IOdemePlaniApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.PatronOdemeKalemiDto, MineDor.Api.Client.Dtos.PatronOdemeKalemiDto>(Client, ______request, ______settings, false, true, ______settings.Buffered, ct);
            }
        }
    }
}
#pragma warning restore
