/*
 * Keeps the controls of one offer-row template in step with a TeklifSatirGirdi by writing its
 * property values into them from code. Bagla detaches from the previously bound row, fills the
 * fixed values once, runs a full refresh and only then subscribes to PropertyChanged. Each later
 * change event refreshes only the controls tied to the changed property name. All public control
 * fields must be assigned before the first Bagla call. The partial methods
 * KalanTekSeferlikGuncelle and KalanGuncelle let other parts of the class extend both passes.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class TeklifOlusturPage : Page
{
    /// <summary>
    /// Teklif satırı şablonundaki öğeleri satırın verisine bağlar. Stok bilgileri, birim ve boş
    /// satir durumu bir kez; diğer alanlar satır her değiştiğinde yenilenir.
    /// </summary>
    private sealed partial class TeklifSatirBaglari
    {
        /// <summary>
        /// Template controls start as null! placeholders; any field still unassigned when Bagla
        /// runs throws a NullReferenceException during the first refresh.
        /// </summary>
        public Border UygulandiZemini = null!;
        public UIElement UygulandiRozetiOgesi = null!;
        public UIElement AltAksiyonPaneli = null!;
        public UIElement AcikPanel = null!;
        public TextBlock OncekiFiyatDurumText = null!;
        public UIElement OncekiFiyatPaneli = null!;
        public ItemsControl OncekiFiyatListesi = null!;
        public DependencyObject StokHareketOgesi = null!;
        public Run StokKodRun = null!;
        public Run KdvOraniRun = null!;
        public Run BirimMaliyetRun = null!;
        public Run ToplamMaliyetRun = null!;
        public Run IskontoTutarRun = null!;
        public Run NetRun = null!;
        public Run KarZararRun = null!;
        public TextBlock EkIskontoText = null!;
        public UIElement KdvAyirCipi = null!;
        public ContentControl Birim2Cipi = null!;
        public ContentControl Birim3Cipi = null!;
        public TextBlock StokKodText = null!;
        public TextBox MiktarBox = null!;
        public TextBlock BirimText = null!;
        public ComboBox ListeSecici = null!;
        public TextBlock EslesmeText = null!;
        public TextBox BirimFiyatBox = null!;
        public TextBox Iskonto1Box = null!;
        public TextBox Iskonto2Box = null!;
        public TextBox Iskonto3Box = null!;
        public TextBlock NetBlok = null!;
        public TextBlock MaliyetTutarBlok = null!;
        public ProgressRing YukleniyorHalkasi = null!;
        public UIElement FiyatHatasiIsareti = null!;
        public UIElement StokDoluPaneli = null!;
        public UIElement BosSatirPaneli = null!;

        /// <summary>
        /// Row currently bound, kept so its handler can be removed when another row (or null) is
        /// bound.
        /// </summary>
        private TeklifSatirGirdi? _satir;

        /// <summary>
        /// Can be called repeatedly, as when a template element is reused for a different row;
        /// passing null only unbinds and leaves the controls showing the previous row's values.
        /// </summary>
        public void Bagla(TeklifSatirGirdi? satir)
        {
            // Unsubscribing first stops the old row's changes from writing into controls that now
            // show another row. Rebinding the same row therefore still ends with exactly one
            // subscription.
            if (_satir != null)
                _satir.PropertyChanged -= Satir_PropertyChanged;
            _satir = satir;
            if (satir == null) return;

            // Both passes run before subscribing, so the controls are fully filled before any
            // change event can reach them.
            TekSeferlikGuncelle(satir);
            Guncelle(satir, null);
            satir.PropertyChanged += Satir_PropertyChanged;
        }

        /// <summary>
        /// Reads _satir rather than sender; since the handler is removed on every rebind, only the
        /// bound row can reach here.
        /// </summary>
        private void Satir_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (_satir != null)
                Guncelle(_satir, e.PropertyName);
        }

        /// <summary>
        /// False maps to Collapsed, so hidden elements take no layout space.
        /// </summary>
        private static Visibility Gorunum(bool deger) => deger ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// These values are not refreshed on PropertyChanged. A later change to StokKod, Birim,
        /// BosSatir or StokHareketIpucu shows only after Bagla is called again.
        /// </summary>
        private void TekSeferlikGuncelle(TeklifSatirGirdi s)
        {
            ToolTipService.SetToolTip(StokHareketOgesi, s.StokHareketIpucu);
            ToolTipService.SetToolTip(StokDoluPaneli, s.StokHareketIpucu);
            StokKodRun.Text = s.StokKod ?? string.Empty;
            StokKodText.Text = s.StokKod ?? string.Empty;
            ToolTipService.SetToolTip(StokKodText, s.StokKod);
            BirimText.Text = s.Birim ?? string.Empty;
            // The two panels take opposite visibility from the same BosSatir flag, so a filled row
            // and an empty row never show both.
            StokDoluPaneli.Visibility = XamlHelpers.InverseBoolToVisibility(s.BosSatir);
            BosSatirPaneli.Visibility = XamlHelpers.BoolToVisibility(s.BosSatir);
            KalanTekSeferlikGuncelle(s);
        }

        private void Guncelle(TeklifSatirGirdi s, string? ad)
        {
            // A null or empty name, either from the initial pass or from an event raised for all
            // properties, refreshes every control.
            bool hepsi = string.IsNullOrEmpty(ad);
            // True for every field when hepsi is set, otherwise only for the one matching property
            // name; for example ad == "NetText" updates only NetRun and NetBlok, then the
            // extension hook.
            bool Degisti(string alan) => hepsi || ad == alan;

            if (Degisti(nameof(TeklifSatirGirdi.UygulandiRozeti)))
            {
                UygulandiRozetiOgesi.Visibility = Gorunum(s.UygulandiRozeti);
                UygulandiZemini.Background = XamlHelpers.UygulandiZemin(s.UygulandiRozeti);
            }
            if (Degisti(nameof(TeklifSatirGirdi.AltAksiyonGoster)))
                AltAksiyonPaneli.Visibility = Gorunum(s.AltAksiyonGoster);
            if (Degisti(nameof(TeklifSatirGirdi.Acik)))
                AcikPanel.Visibility = Gorunum(s.Acik);
            if (Degisti(nameof(TeklifSatirGirdi.OncekiFiyatDurum)))
                OncekiFiyatDurumText.Text = s.OncekiFiyatDurum ?? string.Empty;
            if (Degisti(nameof(TeklifSatirGirdi.OncekiFiyatDurumVar)))
                OncekiFiyatDurumText.Visibility = Gorunum(s.OncekiFiyatDurumVar);
            if (Degisti(nameof(TeklifSatirGirdi.OncekiFiyatVar)))
                OncekiFiyatPaneli.Visibility = Gorunum(s.OncekiFiyatVar);
            if (Degisti(nameof(TeklifSatirGirdi.OncekiFiyatlar)))
                OncekiFiyatListesi.ItemsSource = s.OncekiFiyatlar;

            if (Degisti(nameof(TeklifSatirGirdi.KdvOraniText)))
                KdvOraniRun.Text = s.KdvOraniText ?? string.Empty;
            if (Degisti(nameof(TeklifSatirGirdi.BirimMaliyetText)))
                BirimMaliyetRun.Text = s.BirimMaliyetText ?? string.Empty;
            if (Degisti(nameof(TeklifSatirGirdi.ToplamMaliyetText)))
                ToplamMaliyetRun.Text = s.ToplamMaliyetText ?? string.Empty;
            if (Degisti(nameof(TeklifSatirGirdi.IskontoTutarText)))
                IskontoTutarRun.Text = s.IskontoTutarText ?? string.Empty;
            // The same net text feeds two controls, so both are kept together under one property
            // name.
            if (Degisti(nameof(TeklifSatirGirdi.NetText)))
            {
                NetRun.Text = s.NetText ?? string.Empty;
                NetBlok.Text = s.NetText ?? string.Empty;
            }
            if (Degisti(nameof(TeklifSatirGirdi.KarZararOzet)))
                KarZararRun.Text = s.KarZararOzet ?? string.Empty;
            // Colour and text of KarZararRun come from separate properties and are updated
            // independently.
            if (Degisti(nameof(TeklifSatirGirdi.KarVar)))
                KarZararRun.Foreground = XamlHelpers.KarRengi(s.KarVar);

            if (Degisti(nameof(TeklifSatirGirdi.EkIskontoGosterimi)))
                EkIskontoText.Text = s.EkIskontoGosterimi ?? string.Empty;
            if (Degisti(nameof(TeklifSatirGirdi.EkIskontoVar)))
                EkIskontoText.Visibility = Gorunum(s.EkIskontoVar);
            if (Degisti(nameof(TeklifSatirGirdi.KdvAyirCipGoster)))
                KdvAyirCipi.Visibility = Gorunum(s.KdvAyirCipGoster);
            if (Degisti(nameof(TeklifSatirGirdi.Birim2Etiket)))
                Birim2Cipi.Content = s.Birim2Etiket;
            if (Degisti(nameof(TeklifSatirGirdi.Birim2CipGoster)))
                Birim2Cipi.Visibility = Gorunum(s.Birim2CipGoster);
            if (Degisti(nameof(TeklifSatirGirdi.Birim3Etiket)))
                Birim3Cipi.Content = s.Birim3Etiket;
            if (Degisti(nameof(TeklifSatirGirdi.Birim3CipGoster)))
                Birim3Cipi.Visibility = Gorunum(s.Birim3CipGoster);

            if (Degisti(nameof(TeklifSatirGirdi.MiktarText)))
                MiktarBox.Text = s.MiktarText ?? string.Empty;

            // One value serves as the combo box placeholder, the label text and the label tooltip.
            if (Degisti(nameof(TeklifSatirGirdi.EslesmeMetni)))
            {
                ListeSecici.PlaceholderText = s.EslesmeMetni ?? string.Empty;
                EslesmeText.Text = s.EslesmeMetni ?? string.Empty;
                ToolTipService.SetToolTip(EslesmeText, s.EslesmeMetni);
            }
            if (Degisti(nameof(TeklifSatirGirdi.SecilebilirListeler)))
                ListeSecici.ItemsSource = s.SecilebilirListeler;
            if (Degisti(nameof(TeklifSatirGirdi.ListeSeciciGoster)))
                ListeSecici.Visibility = XamlHelpers.BoolToVisibility(s.ListeSeciciGoster);
            // EslesmeText's visibility is computed from two flags, so it is recomputed when either
            // one changes. Otherwise a change to ListeSeciciGoster alone would leave it stale.
            if (Degisti(nameof(TeklifSatirGirdi.EslesmeGoster)) || Degisti(nameof(TeklifSatirGirdi.ListeSeciciGoster)))
                EslesmeText.Visibility = XamlHelpers.BoolAndNotToVisibility(s.EslesmeGoster, s.ListeSeciciGoster);

            // Only the price box's foreground depends on MaliyetAltinda; its text is set
            // separately from BirimFiyatText.
            if (Degisti(nameof(TeklifSatirGirdi.MaliyetAltinda)))
                BirimFiyatBox.Foreground = XamlHelpers.MaliyetAltiBrush(s.MaliyetAltinda);
            if (Degisti(nameof(TeklifSatirGirdi.BirimFiyatText)))
                BirimFiyatBox.Text = s.BirimFiyatText ?? string.Empty;
            if (Degisti(nameof(TeklifSatirGirdi.Iskonto1Text)))
                Iskonto1Box.Text = s.Iskonto1Text ?? string.Empty;
            if (Degisti(nameof(TeklifSatirGirdi.Iskonto2Text)))
                Iskonto2Box.Text = s.Iskonto2Text ?? string.Empty;
            if (Degisti(nameof(TeklifSatirGirdi.Iskonto3Text)))
                Iskonto3Box.Text = s.Iskonto3Text ?? string.Empty;
            if (Degisti(nameof(TeklifSatirGirdi.MaliyetTutarText)))
                MaliyetTutarBlok.Text = s.MaliyetTutarText ?? string.Empty;

            // Setting both Visibility and IsActive hides the ring and also stops its animation
            // when loading ends.
            if (Degisti(nameof(TeklifSatirGirdi.Yukleniyor)))
            {
                YukleniyorHalkasi.Visibility = XamlHelpers.BoolToVisibility(s.Yukleniyor);
                YukleniyorHalkasi.IsActive = s.Yukleniyor;
            }
            if (Degisti(nameof(TeklifSatirGirdi.FiyatHatasi)))
                FiyatHatasiIsareti.Visibility = XamlHelpers.BoolToVisibility(s.FiyatHatasi);

            // Called last with the same name, so the extension can apply the same per-property
            // filtering after the built-in controls are updated.
            KalanGuncelle(s, ad);
        }

        /// <summary>
        /// Partial hooks. If no other part of the class implements them, the compiler drops both
        /// calls.
        /// </summary>
        partial void KalanTekSeferlikGuncelle(TeklifSatirGirdi satir);

        partial void KalanGuncelle(TeklifSatirGirdi satir, string? ad);
    }
}
