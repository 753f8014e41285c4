namespace Refit.Implementation
{
    internal static partial class Generated
    {
        private sealed partial class MineDorApiClientILorrelinApi : MineDor.Api.Client.ILorrelinApi
        {
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.KasaOzetDto?> GetTahsilatKasaAsync(int? kullaniciId, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { kullaniciId, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.KasaOzetDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetTahsilatKasaAsync),
______typeParameters69,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.KapatmaDetayDto?> GetTahsilatKapatmaDetayAsync(long id, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/pos/tahsilat-makbuz/kapatma/{id}", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((29, 33), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider13, typeof(long))) }), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.KapatmaDetayDto, MineDor.Api.Client.Dtos.KapatmaDetayDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.MasrafListeDto?> GetTahsilatMasraflarAsync(int? kullaniciId, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { kullaniciId, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.MasrafListeDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetTahsilatMasraflarAsync),
______typeParameters70,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.KasaDefteriDto?> GetTahsilatKasaDefteriAsync(int? kullaniciId, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { kullaniciId, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.KasaDefteriDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetTahsilatKasaDefteriAsync),
______typeParameters71,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.OnayBildirimListesiDto?> GetBildirimOnaylariAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/bildirimler/onaylar", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.OnayBildirimListesiDto, MineDor.Api.Client.Dtos.OnayBildirimListesiDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.TahsilatBildirimListesiDto?> GetBildirimTahsilatCekSenetAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/bildirimler/tahsilat-cek-senet", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.TahsilatBildirimListesiDto, MineDor.Api.Client.Dtos.TahsilatBildirimListesiDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.KagitBittiListesiDto?> GetBildirimKagitBittiAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/bildirimler/kagit-bitti", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.KagitBittiListesiDto, MineDor.Api.Client.Dtos.KagitBittiListesiDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.NabizDto?> GetGelistiriciNabizAsync(bool? cihazlar, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { cihazlar, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.NabizDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetGelistiriciNabizAsync),
______typeParameters72,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.NabizCihazGrubuDto?> GetGelistiriciNabizCihazlariAsync(string grup, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { grup, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.NabizCihazGrubuDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetGelistiriciNabizCihazlariAsync),
______typeParameters73,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.KdvTakipDto?> GetKdvTakipAsync(int? yil, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { yil, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.KdvTakipDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetKdvTakipAsync),
______typeParameters74,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<MineDor.Api.Client.Dtos.MesajlasilabilirKullaniciDto>?> GetMesajlasilabilirKullanicilarAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/messaging/users", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<System.Collections.Generic.List<MineDor.Api.Client.Dtos.MesajlasilabilirKullaniciDto>, System.Collections.Generic.List<MineDor.Api.Client.Dtos.MesajlasilabilirKullaniciDto>>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<MineDor.Api.Client.Dtos.KonusmaDto>?> GetKonusmalarAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/messaging/conversations", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<System.Collections.Generic.List<MineDor.Api.Client.Dtos.KonusmaDto>, System.Collections.Generic.List<MineDor.Api.Client.Dtos.KonusmaDto>>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.KonusmaDto?> GetKonusmaAsync(long id, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/messaging/conversations/{id}", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((25, 29), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider14, typeof(long))) }), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.KonusmaDto, MineDor.Api.Client.Dtos.KonusmaDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.MesajListResponseDto?> GetMesajlarAsync(long id, long? sinceId, long? beforeId, int? take, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { id, sinceId, beforeId, take, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.MesajListResponseDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetMesajlarAsync),
______typeParameters75,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.PortalHesapOneriDto?> GetPortalHesapOneriAsync(string cariKod, string srmrkKodu, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { cariKod, srmrkKodu, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.PortalHesapOneriDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetPortalHesapOneriAsync),
______typeParameters76,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.PortalHesapDurumDto?> GetPortalHesapDurumAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/portal-hesap/durum", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.PortalHesapDurumDto, MineDor.Api.Client.Dtos.PortalHesapDurumDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapListeSatiriDto>?> GetPortalHesapListeAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/portal-hesap/liste", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapListeSatiriDto>, System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapListeSatiriDto>>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapCariDto>?> GetPortalHesapCarilerAsync(int id, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/portal-hesap/{id}/cariler", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((14, 18), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider15, typeof(int))) }), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapCariDto>, System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapCariDto>>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.PortalTaksitTavaniDto?> GetPortalTaksitTavaniAsync(int id, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/portal-hesap/{id}/taksit-tavani", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((14, 18), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider16, typeof(int))) }), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.PortalTaksitTavaniDto, MineDor.Api.Client.Dtos.PortalTaksitTavaniDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapGrMerkezDto>?> GetPortalHesapGrMerkezleriAsync(int id, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/portal-hesap/{id}/gr-merkezleri", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((14, 18), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider17, typeof(int))) }), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapGrMerkezDto>, System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapGrMerkezDto>>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapVergiNoDto>?> GetPortalHesapVergiNolariAsync(int id, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/portal-hesap/{id}/vergi-nolari", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((14, 18), _settings.UrlParameterFormatter.Format(id, ______idAttributeProvider18, typeof(int))) }), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapVergiNoDto>, System.Collections.Generic.List<MineDor.Api.Client.Dtos.PortalHesapVergiNoDto>>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.CekSenetOzetDto?> GetCekSenetOzetAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/cek-senet/ozet", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.CekSenetOzetDto, MineDor.Api.Client.Dtos.CekSenetOzetDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.BekleyenFiyatlamaSayiDto?> GetOnaylarimSayisiAsync(string tarih, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { tarih, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.BekleyenFiyatlamaSayiDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetOnaylarimSayisiAsync),
______typeParameters77,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.CariTaslakToplamlariYanitiDto?> GetCariTaslakToplamlariAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/gelen-belgeler/cari-toplamlari", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.CariTaslakToplamlariYanitiDto, MineDor.Api.Client.Dtos.CariTaslakToplamlariYanitiDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.GelenBelgeListeYanitiDto?> GetCariGelenTaslakFaturalarAsync(string kod, global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, GeneratedRequestRunner.BuildRequestPath("/cariler/{kod}/gelen-taslak-faturalar", ______settings.AllowUnmatchedRouteParameters, new ((int, int), string)[] { ((9, 14), _settings.UrlParameterFormatter.Format(kod, ______kodAttributeProvider1, typeof(string))) }), ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.GelenBelgeListeYanitiDto, MineDor.Api.Client.Dtos.GelenBelgeListeYanitiDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.EBelgeListeDto?> GetEBelgelerAsync(string baslangic, string bitis, string yon, int? limit, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { baslangic, bitis, yon, limit, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.EBelgeListeDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetEBelgelerAsync),
______typeParameters78,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.StokAcmaSecenekleriDto?> GetStokAcmaSecenekleriAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/stoklar/acma-secenekleri", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.StokAcmaSecenekleriDto, MineDor.Api.Client.Dtos.StokAcmaSecenekleriDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.StokKodMusaitDto?> GetStokKodMusaitAsync(string kod, global::System.Threading.CancellationToken ct)
            {
                object?[] arguments = new object?[] { kod, ct };
                var ______funcResult = await ((global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.StokKodMusaitDto?>)((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)(_requestBuilder ?? throw new global::System.InvalidOperationException("This generated Refit method requires a request builder.")).BuildRestResultFuncForMethod(
nameof(GetStokKodMusaitAsync),
______typeParameters79,
null
))(Client, arguments)).ConfigureAwait(false);

                return ______funcResult;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<MineDor.Api.Client.Dtos.SirketKasaTanimlarDto?> GetSirketKasaTanimlarAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/kasa/tanimlar", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<MineDor.Api.Client.Dtos.SirketKasaTanimlarDto, MineDor.Api.Client.Dtos.SirketKasaTanimlarDto>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<MineDor.Api.Client.Dtos.SirketKasaKategoriDto>?> GetSirketKasaKategorilerAsync(global::System.Threading.CancellationToken ct)
            {
                var ______settings = _settings;
                var ______request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, GeneratedRequestRunner.BuildRelativeUri(Client, "/kasa/kategoriler", ______settings.UrlResolution));
                ______request.Version = ______settings.Version;
                ______request.VersionPolicy = ______settings.VersionPolicy;
                GeneratedRequestRunner.AddConfiguredRequestOptions(______request, ______settings, typeof(MineDor.Api.Client.ILorrelinApi));
                return GeneratedRequestRunner.SendAsync<System.Collections.Generic.List<MineDor.Api.Client.Dtos.SirketKasaKategoriDto>, System.Collections.Generic.List<MineDor.Api.Client.Dtos.SirketKasaKategoriDto>>(Client, ______request, ______settings, fireAndForget: false, deserialize: true, buffered: false, ct);
            }
        }
    }
}
#pragma warning restore
