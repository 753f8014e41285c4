/*
 * Code-behind for the pricing sheet surface, handling keyboard shortcuts, cell-to-cell focus
 * movement, highlighting of unpriced rows, click handlers, PDF opening and dialog sections built
 * in code. Row cells are found by walking the visual tree under a row's container and matching
 * each element's Tag string, so the navigation, focus and highlight helpers depend on the XAML
 * templates setting those tags. Every handler reads or writes shared state on Vm, such as
 * Satirlar, AcikSatirGuid and BilgiMesaji. The other code only passes the clicked element's
 * DataContext to a Vm method. Rows that are not realized have no container, so the focus and
 * highlight helpers skip them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using MineDor.Api.Client;
using MineDor.Core.Fiyatlama;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using MineDor.Data;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    /// Odaktaki öğenin bağlı olduğu satırın KDV'sini ayırır; satır buna uygun değilse false döner.
    private bool KdvAyirKisayolu()
    {
        // Acts only when the focused element is a FrameworkElement bound to a FiyatlamaSatirGirdi
        // row; in any other case the method returns false and does nothing.
        if (FocusManager.GetFocusedElement(XamlRoot) is not FrameworkElement { DataContext: FiyatlamaSatirGirdi s })
            return false;
        if (!s.KdvAyirGoster)
            return false;
        Vm.KdvAyir(s);
        return true;
    }

    /// Hücre zincirinde (HucreZinciri, kutular Tag ile bulunur) bir sonraki ya da önceki kutuya geçer;
    /// zincirin sonunda komşu satıra atlar, odak alamayan kutuları geçer. Listenin dışına çıkılırsa false döner.
    private bool OdakZincirdeIlerlet(TextBox kaynak, string etiket, bool geri)
    {
        if (((FrameworkElement)kaynak).DataContext is not FiyatlamaSatirGirdi satir)
            return false;
        // A "tutar" tag that is not in the chain is placed one past its end. With a chain of five,
        // it becomes index 5: moving forward gives 6, which wraps to cell 0 of the next row, and
        // moving back gives 4, the last cell of the same row.
        var zincirSirasi = Array.IndexOf(HucreZinciri, etiket);
        if (zincirSirasi < 0 && etiket == "tutar")
            zincirSirasi = HucreZinciri.Length;
        if (zincirSirasi < 0)
            return false;
        var satirNo = Vm.Satirlar.IndexOf(satir);
        if (satirNo < 0)
            return false;

        // Steps one cell at a time until some box accepts keyboard focus. Rows without a container
        // and boxes that refuse focus are passed over, and the loop still ends because every pass
        // moves the position and leaving the list returns.
        while (true)
        {
            if (geri)
            {
                zincirSirasi--;
                if (zincirSirasi < 0)
                {
                    satirNo--;
                    zincirSirasi = HucreZinciri.Length - 1;
                }
            }
            else
            {
                zincirSirasi++;
                if (zincirSirasi >= HucreZinciri.Length)
                {
                    satirNo++;
                    zincirSirasi = 0;
                }
            }
            // Running off either end of the list returns false with focus left on the source box.
            if (satirNo < 0 || satirNo >= Vm.Satirlar.Count)
                return false;

            var satirDugum = SatirKapsayici(satirNo);
            var kutu = satirDugum is not null ? HucreKutusu(satirDugum, HucreZinciri[zincirSirasi]) : null;
            if (kutu is not null && kutu.Focus(FocusState.Keyboard))
                break;
        }
        // True is reached only after a box has taken keyboard focus.
        return true;
    }

    /// Listedeki n. satırın kapsayıcısı; ContainerFromIndex null dönerse panelin n. çocuğu, o da yoksa null.
    private DependencyObject SatirKapsayici(int sira)
    {
        // Out-of-range indexes return null before the list is asked for a container.
        if (sira < 0 || sira >= Vm.Satirlar.Count)
            return null;
        var konteyner = SatirListesi.ContainerFromIndex(sira);
        if (konteyner is not null)
            return konteyner;
        // This fallback uses the panel's n-th child only when it belongs to the n-th item. If the
        // row is not realized, the result is null and callers skip the row.
        var panel = SatirListesi.ItemsPanelRoot;
        var aday = panel is not null && sira < panel.Children.Count ? panel.Children[sira] : null;
        return aday is not null && SatirListesi.IndexFromContainer(aday) == sira ? aday : null;
    }

    /// <summary>
    /// Depth-first search that checks each child before its descendants, in child order, and
    /// returns the first TextBox whose Tag string equals etiket, or null.
    /// </summary>
    private static TextBox HucreKutusu(DependencyObject kok, string etiket)
    {
        var cocuk = VisualTreeHelper.GetChildrenCount(kok);
        for (var i = 0; i < cocuk; i++)
        {
            var dugum = VisualTreeHelper.GetChild(kok, i);
            if (dugum is TextBox kutu && kutu.Tag as string == etiket)
                return kutu;
            if (HucreKutusu(dugum, etiket) is { } alt)
                return alt;
        }
        return null;
    }

    /// Verilen öğeden yukarı doğru ilk Border'a çıkar ve onun içindeki "ok" etiketli butonu döndürür.
    private static Button SatirBaslikButonu(DependencyObject dugum)
    {
        // The start element counts too, so if it is itself a Border the search for the "ok" button
        // starts there.
        while (dugum is not null && dugum is not Border)
            dugum = VisualTreeHelper.GetParent(dugum);
        return dugum is not null ? OkButonu(dugum) : null;
    }

    /// <summary>
    /// Same depth-first walk as HucreKutusu, matching a Button whose Tag is the string "ok".
    /// </summary>
    private static Button OkButonu(DependencyObject kok)
    {
        var cocuk = VisualTreeHelper.GetChildrenCount(kok);
        for (var i = 0; i < cocuk; i++)
        {
            var dugum = VisualTreeHelper.GetChild(kok, i);
            if (dugum is Button buton && buton.Tag is string etiket && etiket == "ok")
                return buton;
            if (OkButonu(dugum) is { } alt)
                return alt;
        }
        return null;
    }

    /// İlk fiyatsız satırın fiyat kutusuna gider; ardından fiyatı sıfır olan her satırın fiyat hücresini
    /// sallar ve vurgusunu yakıp söndürür.
    private void FiyatsizlariVurgula()
    {
        // Focusing and scrolling to the first unpriced row is requested right away; the animation
        // is built later.
        if (IlkFiyatsiz(0) is { } ilk)
            FiyatHucresineGit(ilk);
        // The animation is queued at low priority on the UI thread, so it is built after this call
        // returns rather than inside it.
        DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
        {
            // Stops any earlier highlight so two storyboards never drive the same cells at once.
            _fiyatsizVurgu?.Stop();
            var hikaye = new Storyboard();
            for (var i = 0; i < Vm.Satirlar.Count; i++)
            {
                if (!Vm.Satirlar[i].FiyatSifir)
                    continue;
                var satirDugum = SatirKapsayici(i);
                if (satirDugum is null)
                    continue;
                var hucre = EtiketliOge(satirDugum, "bfHucre");
                if (hucre is null)
                    continue;
                var vurgu = EtiketliOge(hucre, "fiyatsizVurgu");
                if (vurgu is not null)
                    hikaye.Children.Add(Kareler(vurgu, "Opacity",
                        (0, 0d), (120, 1d), (320, 0.15), (520, 1d), (720, 0.15), (920, 1d), (1400, 0d)));
                // An existing TranslateTransform is reused; any other RenderTransform, or none, is
                // replaced with a new one.
                if (hucre.RenderTransform is not TranslateTransform kaydirma)
                {
                    kaydirma = new TranslateTransform();
                    hucre.RenderTransform = kaydirma;
                }
                // The shake offsets shrink through ±6, ±5, ±3 and −1 pixels and settle at 0 at 480
                // ms.
                hikaye.Children.Add(Kareler(kaydirma, "X",
                    (0, 0d), (50, -6d), (110, 6d), (170, -5d), (230, 5d), (290, -3d), (350, 3d), (410, -1d), (480, 0d)));
            }
            // If no unpriced row is realized, nothing starts and the earlier, now stopped
            // storyboard stays stored.
            if (hikaye.Children.Count == 0)
                return;
            _fiyatsizVurgu = hikaye;
            hikaye.Begin();
        });
    }

    /// <summary>
    /// Each tuple is (milliseconds from start, value), added as a linear keyframe in the order
    /// given; the target and property name are set through the Storyboard attached properties.
    /// </summary>
    private static DoubleAnimationUsingKeyFrames Kareler(DependencyObject hedef, string ozellik, params (int Ms, double Deger)[] kareler)
    {
        var animasyon = new DoubleAnimationUsingKeyFrames();
        foreach (var (ms, deger) in kareler)
        {
            animasyon.KeyFrames.Add(new LinearDoubleKeyFrame
            {
                KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(ms)),
                Value = deger,
            });
        }
        Storyboard.SetTarget(animasyon, hedef);
        Storyboard.SetTargetProperty(animasyon, ozellik);
        return animasyon;
    }

    /// <summary>
    /// Depth-first search for any FrameworkElement whose Tag string equals etiket.
    /// </summary>
    private static FrameworkElement EtiketliOge(DependencyObject kok, string etiket)
    {
        var cocuk = VisualTreeHelper.GetChildrenCount(kok);
        for (var i = 0; i < cocuk; i++)
        {
            var dugum = VisualTreeHelper.GetChild(kok, i);
            if (dugum is FrameworkElement oge && oge.Tag is string t && t == etiket)
                return oge;
            if (EtiketliOge(dugum, etiket) is { } alt)
                return alt;
        }
        return null;
    }

    /// <summary>
    /// A negative start is clamped to 0; returns the index of the first row at or after it with
    /// FiyatSifir set, or null if there is none.
    /// </summary>
    private int? IlkFiyatsiz(int baslangic)
    {
        for (var i = Math.Max(baslangic, 0); i < Vm.Satirlar.Count; i++)
        {
            if (Vm.Satirlar[i].FiyatSifir)
                return i;
        }
        return null;
    }

    /// Satırın fiyat kutusuna odaklanır ve onu (kutu yoksa satırı) ekranın ortasına kaydırır.
    private void FiyatHucresineGit(int sira)
    {
        var satirDugum = SatirKapsayici(sira);
        // An unrealized row gives no container, so nothing is focused or scrolled.
        if (satirDugum is null)
            return;
        FrameworkElement hedef = HucreKutusu(satirDugum, "bf");
        hedef?.Focus(FocusState.Keyboard);
        // With no "bf" box, nothing takes focus and the row container itself is scrolled; a ratio
        // of 0.5 places the target in the vertical middle.
        hedef ??= satirDugum as FrameworkElement;
        hedef?.StartBringIntoView(new BringIntoViewOptions { VerticalAlignmentRatio = 0.5, AnimationDesired = true });
    }

    private void GeriAl_Click(object sender, RoutedEventArgs e) => Vm.GeriAl();

    /// Satırdaki liste seçicisi — seçilince o satırın fiyatı seçilen listeden yazılır, seçim hemen temizlenir.
    private void Liste_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Resetting SelectedIndex to -1 raises this handler again, but SelectedItem is then null
        // and the guard returns. The reset also lets the same list be picked again later.
        if (sender is not ComboBox { SelectedItem: StokFiyatListe secildi, DataContext: FiyatlamaSatirGirdi satir })
            return;
        Vm.ListeFiyatUygula(satir, secildi);
        ((ComboBox)sender).SelectedIndex = -1;
    }

    /// Tıklanan satırın bağlantı şartını uygular.
    private void BaglantiUygula_Click(object sender, RoutedEventArgs e)
    {
        // Does nothing when the note row carries no Sart.
        if (sender is FrameworkElement { DataContext: CariNotSatiri { Sart: { } sart } })
            Vm.BaglantiSartiUygula(sart);
    }

    private void MesajKapat_Click(object sender, RoutedEventArgs e) => Vm.BilgiMesaji = null;

    /// <summary>
    /// Exceptions are caught here because an async void handler would otherwise let them escape;
    /// the failure text goes to BilgiMesaji.
    /// </summary>
    private async void IadeReferans_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            if (!Vm.IadeReferansDuzenlenebilir)
                return;
            await IadeReferansDialog.GosterAsync(XamlRoot, Vm);
        }
        catch (Exception ex)
        {
            Vm.BilgiMesaji = "İade edilen fatura açılamadı: " + HataBildir.Mesaj(ex);
        }
    }

    private void OncekiFiyatNokta_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: FiyatlamaSatirGirdi satir })
            Vm.OncekiFiyatNoktasi(satir);
    }

    private void OncekiFiyatUygula_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement { DataContext: OncekiFiyatGorunum secilen })
            return;
        // The previous price applies to the row whose SthGuid equals AcikSatirGuid, not to a row
        // taken from the sender. If no row matches, nothing happens.
        var satir = Vm.Satirlar.FirstOrDefault(s => s.SthGuid == Vm.AcikSatirGuid);
        if (satir is null)
            return;
        Vm.OncekiFiyatUygula(satir, secilen.Kayit);
    }

    /// <summary>
    /// A null revision is passed through to KagitPdfAsync and PdfDosyaAdi.
    /// </summary>
    private async void Pdf_Click(object sender, RoutedEventArgs e) => await PdfAcAsync(revizyon: null);

    private async Task PdfAcAsync(int? revizyon)
    {
        var pdf = await Vm.KagitPdfAsync(revizyon);
        // A null or empty PDF result means no navigation happens.
        if (pdf is null || pdf.Length == 0)
            return;
        // The viewer title is KartUnvan when it is non-empty, otherwise "Beyaz Kağıt".
        var args = new PdfViewArg(Vm.KartUnvan is { Length: > 0 } u ? u : "Beyaz Kağıt", pdf,
            Filename: Vm.PdfDosyaAdi(revizyon));
        App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(args);
    }

    /// Toplu iskonto diyaloğundaki fiyat listesi bölümünü çizer: fiyat listesi bekleyen kalem varsa yalnız
    /// durum metni, yoksa "Liste değişmesin" ile listeleri sunan bir seçici ve seçilen listede fiyatı
    /// olmayan kalem sayısını gösteren uyarı.
    private void TopluListeBolumunuCiz(StackPanel bolum, TopluIskontoListe.Durum durum, int? seciliNo, Action<int?> secildi)
    {
        // The section is cleared first, so it can be rebuilt each time the state changes.
        bolum.Children.Clear();
        bolum.Visibility = durum.BolumVar ? Visibility.Visible : Visibility.Collapsed;
        if (!durum.BolumVar)
            return;

        bolum.Children.Add(new TextBlock
        {
            Text = "Fiyat listesi:",
            FontSize = 12,
            Opacity = 0.75,
        });
        // While any item is still waiting for its price lists, only a status line is shown and no
        // selector is built; the wording depends on FiyatListesiYukleniyor.
        if (durum.Bekleyen > 0)
        {
            bolum.Children.Add(new TextBlock
            {
                Text = Vm.FiyatListesiYukleniyor
                    ? "Fiyat listeleri yükleniyor…"
                    : $"{durum.Bekleyen} kalemin fiyat listesi alınamadı — diyaloğu kapatıp yeniden açın.",
                FontSize = 12,
                Opacity = 0.75,
                TextWrapping = TextWrapping.Wrap,
            });
            return;
        }

        var sablon = (DataTemplate)Resources["TopluListeSecenekSablonu"];
        var kutu = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch };
        AutomationProperties.SetName(kutu, "Fiyat listesi");
        // The first entry has a null ListeNo, so choosing it reports null to secildi.
        kutu.Items.Add(TopluListeOgesi(sablon, new TopluListeSecenekGoruntu(null, "Liste değişmesin", durum.MevcutOzeti ?? "fiyatlar olduğu gibi kalır", 0)));
        // Insert listeleri kendi bloğunda; ilk insert listesinden önce seçilemez bir ayırıcı eklenir.
        for (var i = 0; i < durum.Secenekler.Count; i++)
        {
            var s = durum.Secenekler[i];
            // The disabled separator goes before an insert list only when the option before it is
            // not an insert list. For A, B(insert), C(insert) the order is A, separator, B, C; a
            // leading insert option gets no separator. The separator has no Tag, so it never
            // matches a selection.
            if (s.InsertMi && i > 0 && !durum.Secenekler[i - 1].InsertMi)
                kutu.Items.Add(new ComboBoxItem { IsEnabled = false, Padding = new Thickness(12, 2, 12, 2), FontSize = 11, Content = "insert listeleri" });
            kutu.Items.Add(TopluListeOgesi(sablon, new TopluListeSecenekGoruntu(s.ListeNo, s.ListeAdi, string.Empty, durum.Eksik(s), s.Mevcut > 0)));
        }
        // A null seciliNo, or a number that no item carries, falls back to the first entry.
        kutu.SelectedItem = kutu.Items.OfType<ComboBoxItem>().FirstOrDefault(o => o.Tag is int n && n == seciliNo) ?? kutu.Items[0];
        var eksikUyarisi = new TextBlock
        {
            FontSize = 11,
            TextWrapping = TextWrapping.Wrap,
            Foreground = (Brush)Microsoft.UI.Xaml.Application.Current.Resources["LorrelinAmber"],
        };

        void UyariyiGuncelle(int? listeNo)
        {
            // The missing count comes from the first option with that list number; with no list
            // chosen it is 0, which hides the warning.
            var eksik = listeNo is int no
                ? durum.Secenekler.Where(s => s.ListeNo == no).Select(s => durum.Eksik(s)).FirstOrDefault()
                : 0;
            eksikUyarisi.Text = eksik > 0 ? $"{eksik} kalemin bu listede fiyatı yok" : string.Empty;
            eksikUyarisi.Visibility = eksik > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        // The handler is attached after the initial selection is set, so secildi is not called for
        // that selection; the warning is filled directly below instead.
        kutu.SelectionChanged += (_, _) =>
        {
            // The first entry's Tag is null, so the cast yields null rather than a list number.
            var listeNo = (kutu.SelectedItem as ComboBoxItem)?.Tag as int?;
            UyariyiGuncelle(listeNo);
            secildi(listeNo);
        };
        UyariyiGuncelle(seciliNo);
        bolum.Children.Add(kutu);
        bolum.Children.Add(eksikUyarisi);
    }

    private static ComboBoxItem TopluListeOgesi(DataTemplate sablon, TopluListeSecenekGoruntu secenek)
    {
        var eleman = new ComboBoxItem { Tag = secenek.ListeNo, Content = secenek, ContentTemplate = sablon };
        AutomationProperties.SetName(eleman, secenek.Baslik);
        return eleman;
    }

    /// Kollektör önizlemesindeki bir satır: stok kodu ve adı, altında ağız sayısıyla hesaplanan fiyat;
    /// ağız sayısı okunamadıysa satırın atlanacağını bildiren uyarı.
    private static StackPanel KollektorOnizlemeSatiri(KollektorSatiri k, KollektorFiyatKarari karar)
    {
        var panel = new StackPanel { Spacing = 1, Margin = new Microsoft.UI.Xaml.Thickness(0, 3, 0, 3) };
        // Rows with no ağız count are dimmed to 0.6 opacity.
        panel.Children.Add(new TextBlock { Text = k.StokKod + "  ·  " + k.StokIsim, FontSize = 12, MaxLines = 2, TextTrimming = TextTrimming.CharacterEllipsis, TextWrapping = TextWrapping.Wrap, Opacity = k.AgizSayisi == null ? 0.6 : 1 });
        var etiket = new TextBlock { FontSize = 12, FontWeight = Microsoft.UI.Text.FontWeights.Medium };
        if (k.AgizSayisi is not { } agizSayisi)
        {
            etiket.Text = "ağız sayısı okunamadı — atlanacak, elle fiyatla";
            // The amber brush is applied only if the resource exists and is a Brush; otherwise the
            // default foreground stays.
            if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("LorrelinAmber", out object amberObj) && amberObj is Microsoft.UI.Xaml.Media.Brush amber)
                etiket.Foreground = amber;
        }
        else
        {
            var metin = $"{agizSayisi} ağız";
            // Price parts appear only when the per-ağız price is positive. For 4 ağız at 250 each
            // the total is 1000, shown as "4 ağız × 250 = 1000" with both amounts passed through
            // Tl.
            if (karar.AgizBasiFiyat > 0)
            {
                var toplam = karar.AgizBasiFiyat * agizSayisi;
                metin += " × " + FiyatlandirmaViewModel.Tl(karar.AgizBasiFiyat) + "  =  " + FiyatlandirmaViewModel.Tl(toplam);
                // For KDV-inclusive prices, a KDV-exclusive unit price from
                // KollektorAgiz.BirimFiyat is added, using the row's KdvOrani.
                if (karar.KdvDahil)
                    metin += "  ·  KDV hariç " + FiyatlandirmaViewModel.Tl(MineDor.Core.Util.KollektorAgiz.BirimFiyat(karar, agizSayisi, k.KdvOrani));
            }
            etiket.Text = metin;
            if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("LorrelinGreen", out object yesilObj) && yesilObj is Microsoft.UI.Xaml.Media.Brush yesil)
                etiket.Foreground = yesil;
        }
        panel.Children.Add(etiket);
        return panel;
    }
}
