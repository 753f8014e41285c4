/*
 * Registers concrete Refit clients for several API interfaces when the module loads, and
 * implements ILorrelinApi over a shared HttpClient. Initialize maps each interface to a factory
 * lambda, so a later RestService request for that interface constructs the matching class here.
 * Most ILorrelinApi methods build an HttpRequestMessage themselves: they fill route placeholders,
 * copy HTTP version settings, attach configured request options and hand the message to
 * GeneratedRequestRunner. The other methods pack their arguments into an object array, ask the
 * stored request builder for a delegate keyed by method name, and await its task. Both paths
 * depend on the RefitSettings read from the request builder in the constructor.
 */
namespace Refit.Implementation
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("InterfaceStubGeneratorV3", "13.0.0.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::RefitInternalGenerated.PreserveAttribute]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static partial class Generated
    {
        /// <summary>
        /// The runtime runs this module initializer when the module loads, before other code in the
        /// module, so the factories are registered before any client for these interfaces is
        /// requested. DynamicDependency tells the trimmer to keep all members of Generated.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializerAttribute]
        [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.All, typeof(global::Refit.Implementation.Generated))]
        internal static void Initialize()
        {
            // The lambda builds the stub directly from the HttpClient and request builder. Refit
            // then hands out this concrete class for ILorrelinApi instead of producing one at
            // runtime.
            global::Refit.RestService.RegisterGeneratedFactory<global::MineDor.Api.Client.ILorrelinApi>((client, requestBuilder) => new MineDorApiClientILorrelinApi(client, requestBuilder));
            // The next five interfaces are registered the same way, each paired with its own
            // client class, and each factory receives the HttpClient and IRequestBuilder that
            // Refit passes in.
            global::Refit.RestService.RegisterGeneratedFactory<global::MineDor.Api.Client.ILorrelinYazmaApi>((client, requestBuilder) => new MineDorApiClientILorrelinYazmaApi(client, requestBuilder));
            global::Refit.RestService.RegisterGeneratedFactory<global::MineDor.Api.Client.IOdemePlaniApi>((client, requestBuilder) => new MineDorApiClientIOdemePlaniApi(client, requestBuilder));
            global::Refit.RestService.RegisterGeneratedFactory<global::MineDor.Api.Client.IPatronApi>((client, requestBuilder) => new MineDorApiClientIPatronApi(client, requestBuilder));
            global::Refit.RestService.RegisterGeneratedFactory<global::MineDor.Api.Client.ILorrelinPdfApi>((client, requestBuilder) => new MineDorApiClientILorrelinPdfApi(client, requestBuilder));
            global::Refit.RestService.RegisterGeneratedFactory<global::MineDor.Api.Client.ILorrelinPosApi>((client, requestBuilder) => new MineDorApiClientILorrelinPosApi(client, requestBuilder));
            // Only ILorrelinPosApi also gets a factory that takes RefitSettings and no request
            // builder. The other interfaces here can be built only through the request-builder
            // overload above.
            global::Refit.RestService.RegisterGeneratedSettingsFactory<global::MineDor.Api.Client.ILorrelinPosApi>((client, settings) => new MineDorApiClientILorrelinPosApi(client, settings));
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("InterfaceStubGeneratorV3", "13.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        sealed partial class MineDorApiClientILorrelinApi : global::MineDor.Api.Client.ILorrelinApi
        {
            /// <summary>
            /// Used only by the methods that pass their arguments to the builder by method name;
            /// the methods that build their own message use __settings instead.
            /// </summary>
            readonly global::Refit.IRequestBuilder __requestBuilder;
            /// <summary>
            /// Read once from the request builder in the constructor. The direct methods take URL
            /// formatting, URL resolution, HTTP version, version policy and request options from
            /// it.
            /// </summary>
            readonly global::Refit.RefitSettings __settings;

            /// <summary>
            /// Every request of this class is sent through this client, and it is also passed to
            /// BuildRelativeUri together with the path and the UrlResolution setting.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// requestBuilder.Settings is read right away, so a null requestBuilder throws
            /// NullReferenceException here rather than on the first call.
            /// </summary>
            public MineDorApiClientILorrelinApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                __requestBuilder = requestBuilder;
                __settings = requestBuilder.Settings;
            }

            /// <summary>
            /// Sends DELETE with id in the route and completes without a result value.
            /// </summary>
            public global::System.Threading.Tasks.Task DeleteMuadilGrupAsync(int id, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // Each tuple pairs a character span of the template with the formatted value for
                // that placeholder. In "/muadil-gruplar/{id}", '{' sits at index 16 and the span
                // ends before index 20, covering exactly "{id}". The spans are offsets into the
                // literal, so any edit to the template text must come with recalculated spans.
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/muadil-gruplar/{id}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((16, 20), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider, typeof(global::System.Int32))) }), __rs.UrlResolution));
                // Every message carries the HTTP version and version policy from the settings, so
                // changing them in RefitSettings affects all calls of this class.
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                // Options configured for ILorrelinApi are attached here. This has to happen before
                // sending, because the message is handed straight to the runner on the next line.
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                // The task is returned without being awaited. Exceptions thrown while building the
                // message, for example by the URL formatter, therefore reach the caller directly
                // instead of through the task.
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, __rm, __rs, false, ct);
            }

            /// <summary>
            /// Same DELETE pattern as the method above, with a card token that goes in a request
            /// header and not in the path.
            /// </summary>
            public global::System.Threading.Tasks.Task KrediKartiSilAsync(int id, global::System.String kartToken, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "/kredi-kartlari" is as long as "/muadil-gruplar", so '{' again falls at index
                // 16 and the span is (16, 20).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/kredi-kartlari/{id}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((16, 20), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider0, typeof(global::System.Int32))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                // For a non-null token, Convert.ToString with the invariant culture returns the
                // string unchanged. A null token reaches SetHeader as null. The header is set
                // before the configured options are added and before the send.
                global::Refit.Implementation.GeneratedRequestRunner.SetHeader(__rm, "X-Card-Token", kartToken != null ? global::System.Convert.ToString(kartToken, global::System.Globalization.CultureInfo.InvariantCulture) : null);
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, __rm, __rs, false, ct);
            }

            /// <summary>
            /// DELETE with id in the route and no result value.
            /// </summary>
            public global::System.Threading.Tasks.Task PosBankaSilAsync(int id, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "/pos/bankalar/" is 14 characters long, so "{id}" spans (14, 18).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/pos/bankalar/{id}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((14, 18), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider1, typeof(global::System.Int32))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, __rm, __rs, false, ct);
            }

            /// <summary>
            /// DELETE that returns TahsilatMakbuzIslemSonucDto. The kalemId is a long and is
            /// formatted with typeof(Int64).
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.TahsilatMakbuzIslemSonucDto> TahsilatMakbuzKalemSilAsync(long kalemId, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "/pos/tahsilat-makbuz/" covers indices 0 to 20 and "kalem/" runs to index 26.
                // That puts '{' at 27, and "{kalemId}" (nine characters) spans (27, 36).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/pos/tahsilat-makbuz/kalem/{kalemId}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((27, 36), __rs.UrlParameterFormatter.Format(kalemId, ______kalemIdAttributeProvider, typeof(global::System.Int64))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                // SendAsync gets the DTO as both type arguments and its task is returned as is.
                // The boolean arguments are the same as in the other methods of this class that
                // return a result.
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.TahsilatMakbuzIslemSonucDto, global::MineDor.Api.Client.Dtos.TahsilatMakbuzIslemSonucDto>(Client, __rm, __rs, false, true, false, ct);
            }

            /// <summary>
            /// DELETE with a long id and no result value.
            /// </summary>
            public global::System.Threading.Tasks.Task TahsilatMasrafSilAsync(long id, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "/pos/tahsilat-makbuz/masraf/" ends at index 27, so "{id}" spans (28, 32).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/pos/tahsilat-makbuz/masraf/{id}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((28, 32), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider2, typeof(global::System.Int64))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, __rm, __rs, false, ct);
            }

            /// <summary>
            /// DELETE on the teslim segment with a long id and no result value.
            /// </summary>
            public global::System.Threading.Tasks.Task TahsilatTeslimSilAsync(long id, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "teslim" has the same length as "masraf", so the span is again (28, 32).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/pos/tahsilat-makbuz/teslim/{id}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((28, 32), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider3, typeof(global::System.Int64))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, __rm, __rs, false, ct);
            }

            /// <summary>
            /// DELETE on the devir segment with a long id and no result value.
            /// </summary>
            public global::System.Threading.Tasks.Task TahsilatDevirSilAsync(long id, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "devir" is one character shorter than "masraf", which shifts the placeholder to
                // (27, 31).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/pos/tahsilat-makbuz/devir/{id}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((27, 31), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider4, typeof(global::System.Int64))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, __rm, __rs, false, ct);
            }

            /// <summary>
            /// DELETE with two route values, the conversation id and the message id, returning
            /// BasitBasariResponseDto.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.BasitBasariResponseDto> MesajSilAsync(long id, long mesajId, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // The two placeholders are listed in template order. "{id}" starts at 25 after
                // "/messaging/conversations/" and ends before 29. "/messages/" follows, so
                // "{mesajId}" spans (39, 48).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/messaging/conversations/{id}/messages/{mesajId}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((25, 29), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider5, typeof(global::System.Int64))), ((39, 48), __rs.UrlParameterFormatter.Format(mesajId, ______mesajIdAttributeProvider, typeof(global::System.Int64))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.BasitBasariResponseDto, global::MineDor.Api.Client.Dtos.BasitBasariResponseDto>(Client, __rm, __rs, false, true, false, ct);
            }

            /// <summary>
            /// Instead of building the message here, this method hands its arguments to the request
            /// builder by method name.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.CihazTokenKayitResponseDto> CihazTokenSilAsync(global::System.String token, global::System.Threading.CancellationToken ct)
            {
                // The array holds the arguments in declaration order with ct last, and the
                // delegate returned below receives it as is.
                global::System.Object[] __args = [token, ct];
                // The builder returns a delegate for "CihazTokenSilAsync" together with
                // ______typeParameters. Calling the delegate with Client and the arguments yields
                // an object that is cast to the task type, so a different return type throws
                // InvalidCastException at this cast. ConfigureAwait(false) resumes without
                // capturing the caller's synchronization context.
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.CihazTokenKayitResponseDto>)(__requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("CihazTokenSilAsync", ______typeParameters, null)(Client, __args)).ConfigureAwait(false);
            }

            /// <summary>
            /// Removes an entry and returns a list. Like CihazTokenSilAsync, it passes its
            /// arguments to the request builder.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PortalHesapGrMerkezDto>> PortalHesapGrMerkezKaldirAsync(global::System.Int32 id, global::System.String cariKod, global::System.String srmrkKodu, global::System.Threading.CancellationToken ct)
            {
                // The int id is boxed into the array. Null strings stay null entries.
                global::System.Object[] __args = [id, cariKod, srmrkKodu, ct];
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PortalHesapGrMerkezDto>>)(__requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("PortalHesapGrMerkezKaldirAsync", ______typeParameters0, null)(Client, __args)).ConfigureAwait(false);
            }

            /// <summary>
            /// Same delegation pattern, with id and vergiNo as the arguments and a list as the
            /// result.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PortalHesapVergiNoDto>> PortalHesapVergiNoKaldirAsync(global::System.Int32 id, global::System.String vergiNo, global::System.Threading.CancellationToken ct)
            {
                global::System.Object[] __args = [id, vergiNo, ct];
                // The method name string must match the interface method name, because that name
                // is what the builder looks up.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.PortalHesapVergiNoDto>>)(__requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("PortalHesapVergiNoKaldirAsync", ______typeParameters1, null)(Client, __args)).ConfigureAwait(false);
            }

            /// <summary>
            /// DELETE with a long id in the route and no result value.
            /// </summary>
            public global::System.Threading.Tasks.Task SirketKasaHareketSilAsync(long id, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "/kasa/hareketler/" ends at index 16, so "{id}" spans (17, 21).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/kasa/hareketler/{id}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((17, 21), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider6, typeof(global::System.Int64))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, __rm, __rs, false, ct);
            }

            /// <summary>
            /// DELETE with a long id and no result value.
            /// </summary>
            public global::System.Threading.Tasks.Task SirketKasaSayimSilAsync(long id, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "/kasa/sayim/" is 12 characters long, so the span is (12, 16).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/kasa/sayim/{id}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((12, 16), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider7, typeof(global::System.Int64))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, __rm, __rs, false, ct);
            }

            /// <summary>
            /// Unlike its neighbours, this id is an int and is formatted with typeof(Int32).
            /// </summary>
            public global::System.Threading.Tasks.Task SirketKasaPersonelSilAsync(int id, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "/kasa/personel/" ends at index 14, giving (15, 19).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/kasa/personel/{id}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((15, 19), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider8, typeof(global::System.Int32))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, __rm, __rs, false, ct);
            }

            /// <summary>
            /// DELETE with a long id and no result value.
            /// </summary>
            public global::System.Threading.Tasks.Task SirketKasaPersonelHareketSilAsync(long id, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "personel-hareketler" is 19 characters long, so '{' lands at index 26 and the
                // span is (26, 30).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/kasa/personel-hareketler/{id}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((26, 30), __rs.UrlParameterFormatter.Format(id, ______idAttributeProvider9, typeof(global::System.Int64))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendVoidAsync(Client, __rm, __rs, false, ct);
            }

            /// <summary>
            /// Sends DELETE with both the role and the key as string route values, and returns
            /// YetkiDegistirmeYanitiDto.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.YetkiDegistirmeYanitiDto> RolYetkiAcAsync(string rol, string anahtar, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "{rol}" spans (21, 26) after "/kullanicilar/roller/". After "/yetkiler/",
                // "{anahtar}" spans (36, 45). Both strings go through UrlParameterFormatter with
                // typeof(String).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Delete, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/kullanicilar/roller/{rol}/yetkiler/{anahtar}", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((21, 26), __rs.UrlParameterFormatter.Format(rol, ______rolAttributeProvider, typeof(global::System.String))), ((36, 45), __rs.UrlParameterFormatter.Format(anahtar, ______anahtarAttributeProvider, typeof(global::System.String))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.YetkiDegistirmeYanitiDto, global::MineDor.Api.Client.Dtos.YetkiDegistirmeYanitiDto>(Client, __rm, __rs, false, true, false, ct);
            }

            /// <summary>
            /// GET with no parameters other than the cancellation token.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.YerelApiDto> YerelApiAdresiGetirAsync(global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // The path has no placeholders, so it goes straight to BuildRelativeUri without
                // BuildRequestPath.
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, "/yerel-api", __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.YerelApiDto, global::MineDor.Api.Client.Dtos.YerelApiDto>(Client, __rm, __rs, false, true, false, ct);
            }

            /// <summary>
            /// Returns a list of CariDto. The request is built by the request builder from the
            /// arguments below.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CariDto>> GetCarilerAsync(global::System.String temsilciKodu, global::System.Boolean? bekleyenIrsaliyeler, global::System.Threading.CancellationToken ct)
            {
                // A null bekleyenIrsaliyeler boxes to a null reference in the array, and a value
                // boxes to a bool.
                global::System.Object[] __args = [temsilciKodu, bekleyenIrsaliyeler, ct];
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CariDto>>)(__requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetCarilerAsync", ______typeParameters2, null)(Client, __args)).ConfigureAwait(false);
            }

            /// <summary>
            /// limit is a non-nullable int, so it is always boxed as a value, even when it is zero.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CariDto>> GetCariAraAsync(global::System.String metin, global::System.Int32 limit, global::System.Threading.CancellationToken ct)
            {
                global::System.Object[] __args = [metin, limit, ct];
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.CariDto>>)(__requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetCariAraAsync", ______typeParameters3, null)(Client, __args)).ConfigureAwait(false);
            }

            /// <summary>
            /// Five arguments, ct last. gun is boxed as an int, and bosGrupDahil is boxed as null
            /// when it has no value.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.CariTrendDto> GetCariOzetTrendAsync(global::System.Int32 gun, global::System.String temsilciKodu, global::System.String grupKodlari, global::System.Boolean? bosGrupDahil, global::System.Threading.CancellationToken ct)
            {
                global::System.Object[] __args = [gun, temsilciKodu, grupKodlari, bosGrupDahil, ct];
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.CariTrendDto>)(__requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetCariOzetTrendAsync", ______typeParameters4, null)(Client, __args)).ConfigureAwait(false);
            }

            /// <summary>
            /// Both limit and bekleyenIrsaliyeler are nullable and enter the array as null when
            /// unset.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.HareketDto>> GetHareketlerAsync(global::System.String kod, global::System.Int32? limit, global::System.Boolean? bekleyenIrsaliyeler, global::System.Threading.CancellationToken ct)
            {
                global::System.Object[] __args = [kod, limit, bekleyenIrsaliyeler, ct];
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::MineDor.Api.Client.Dtos.HareketDto>>)(__requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetHareketlerAsync", ______typeParameters5, null)(Client, __args)).ConfigureAwait(false);
            }

            /// <summary>
            /// GET with the account code as the only route value.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.CariIletisimDto> GetCariIletisimAsync(string kod, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                // "/cariler/" is nine characters long, so "{kod}" spans (9, 14).
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/cariler/{kod}/iletisim", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((9, 14), __rs.UrlParameterFormatter.Format(kod, ______kodAttributeProvider, typeof(global::System.String))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.CariIletisimDto, global::MineDor.Api.Client.Dtos.CariIletisimDto>(Client, __rm, __rs, false, true, false, ct);
            }

            /// <summary>
            /// GET with the same "/cariler/{kod}" prefix, so the span is again (9, 14). Only the
            /// suffix after the placeholder differs.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.CariBaglantiSartiEkleyenDto> GetCariBaglantiSartiEkleyenAsync(string kod, global::System.Threading.CancellationToken ct)
            {
                var __rs = __settings;
                var __rm = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, global::Refit.Implementation.GeneratedRequestRunner.BuildRelativeUri(Client, global::Refit.Implementation.GeneratedRequestRunner.BuildRequestPath("/cariler/{kod}/baglanti-sarti/ekleyen", __rs.AllowUnmatchedRouteParameters, new global::System.ValueTuple<global::System.ValueTuple<int, int>, string>[] { ((9, 14), __rs.UrlParameterFormatter.Format(kod, ______kodAttributeProvider0, typeof(global::System.String))) }), __rs.UrlResolution));
                __rm.Version = __rs.Version;
                __rm.VersionPolicy = __rs.VersionPolicy;
                global::Refit.Implementation.GeneratedRequestRunner.AddConfiguredRequestOptions(__rm, __rs, typeof(global::MineDor.Api.Client.ILorrelinApi));
                return global::Refit.Implementation.GeneratedRequestRunner.SendAsync<global::MineDor.Api.Client.Dtos.CariBaglantiSartiEkleyenDto, global::MineDor.Api.Client.Dtos.CariBaglantiSartiEkleyenDto>(Client, __rm, __rs, false, true, false, ct);
            }

            /// <summary>
            /// Passes vkn and ct to the request builder and awaits a VknSorguDto.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.VknSorguDto> GetCariVknSorguAsync(global::System.String vkn, global::System.Threading.CancellationToken ct)
            {
                global::System.Object[] __args = [vkn, ct];
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.VknSorguDto>)(__requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetCariVknSorguAsync", ______typeParameters6, null)(Client, __args)).ConfigureAwait(false);
            }

            /// <summary>
            /// Same arguments as GetCariVknSorguAsync, but it is looked up by its own method name
            /// and returns MukellefSorguDto.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.MukellefSorguDto> GetCariMukellefSorguAsync(global::System.String vkn, global::System.Threading.CancellationToken ct)
            {
                global::System.Object[] __args = [vkn, ct];
                return await ((global::System.Threading.Tasks.Task<global::MineDor.Api.Client.Dtos.MukellefSorguDto>)(__requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod("GetCariMukellefSorguAsync", ______typeParameters7, null)(Client, __args)).ConfigureAwait(false);
            }
        }
    }
}
