/*
 * Builds a scrollable, Monday-first date picker from the week rows that TakvimIzgarasi.Haftalar
 * returns. Each row has a month-label column followed by seven day cells. Every cell is recorded
 * in _hucreler along with whether it can be selected. A tap on a selectable cell goes through Sec,
 * which repaints every recorded cell and rewrites the header text. On Loaded the scroller jumps to
 * its bottom, so earlier weeks sit above the visible area.
 */
using MineDor.Core.Util;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Kaydırmalı haftalık tarih seçici: her satır bir hafta, ayın 1'ini içeren satırın solunda
/// ayın kısaltması yazar. Seçilebilir güne tek dokunuş o günü seçer; başlık seçili günü gösterir.
/// </summary>
internal sealed class GunTakvimi : UserControl
{
    /// <summary>
    /// The scroller height is this times the number of visible rows; with the defaults of 5 visible
    /// rows and 18 weeks, that is 44 × min(5, 18) = 220.
    /// </summary>
    private const int HaftaSatirYukseklik = 44;              // 36 daire + 4+4 pay
    private const int AySutunGenislik = 30;
    private const int HucreCap = 36;

    /// <summary>
    /// Selectability is worked out once per cell when the cell is built. Sec reuses the stored
    /// value instead of asking TakvimIzgarasi again.
    /// </summary>
    private readonly List<(DateOnly Gun, Border Hucre, TextBlock Yazi, bool Secilebilir)> _hucreler = new();
    private readonly TextBlock _baslik;
    private readonly ScrollViewer _kaydirici;
    private readonly DateOnly _bugun;
    private readonly DateOnly? _enErken;
    private readonly string _baslikOnEki;

    /// <summary>Seçili gün (varsayılan: bugün). Seçim değiştiğinde <see cref="SeciliIso"/> de değişir.</summary>
    public DateOnly Secili { get; private set; }

    /// <summary>Seçili gün, bağlı özelliklerde uzlaşsın diye ISO ("yyyy-MM-dd") metin olarak.</summary>
    public string SeciliIso => Secili.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

    /// <param name="bugun">Cihaz saatindeki "bugün" — test edilebilir kalsın diye dışarıdan gelir.</param>
    /// <param name="enErken">En geriye gidilebilecek tarih (örn. dün). Boşsa sınır yok.</param>
    /// <param name="secili">Açılışta seçili gün; boşsa bugün.</param>
    /// <param name="baslikOnEki">"Fiş tarihi" gibi üstte okunur etiket (başlık: önek + gün ay yıl + "  ·  " + gün adı).</param>
    /// <param name="gorunenHafta">Açılışta kapakta görünen satır sayısı.</param>
    /// <param name="haftaSayisi">Toplam hafta sayısı.</param>
    public GunTakvimi(DateOnly bugun, DateOnly? enErken = null, DateOnly? secili = null, string baslikOnEki = "", int gorunenHafta = 5, int haftaSayisi = 18)
    {
        _bugun = bugun;
        _enErken = enErken;
        _baslikOnEki = baslikOnEki;
        // Secili must be set before BaslikYaz and before the cells are built, because both compare
        // against it.
        Secili = secili ?? bugun;

        var haftalar = TakvimIzgarasi.Haftalar(bugun, enErken, haftaSayisi);

        _baslik = new TextBlock
        {
            FontSize = 15,
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
        };
        BaslikYaz();

        // The header grid repeats the row layout (a fixed AySutunGenislik column plus seven star
        // columns), so the weekday labels line up over the day cells.
        var bas = new Grid { Margin = new Thickness(0, 0, 0, 4) };
        bas.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(AySutunGenislik) });
        for (var i = 0; i < 7; i++)
            bas.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        for (var i = 0; i < 7; i++)
        {
            var b = new TextBlock
            {
                Text = GunBasliklari[i],
                FontSize = 11,
                HorizontalAlignment = HorizontalAlignment.Center,
                Foreground = Firca("TextFillColorSecondaryBrush"),
            };
            // Column 0 is the month-label column, so weekday i goes in column i + 1.
            Grid.SetColumn(b, i + 1);
            bas.Children.Add(b);
        }

        var icerik = new StackPanel();
        for (var i = 0; i < haftalar.Count; i++)
            icerik.Children.Add(HaftaSatiri(haftalar[i], ilkSatir: i == 0));

        _kaydirici = new ScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
            HorizontalScrollMode = ScrollMode.Disabled,
            Height = HaftaSatirYukseklik * Math.Min(gorunenHafta, haftalar.Count),
            Content = icerik,
        };
        // UpdateLayout forces a measure first; otherwise ScrollableHeight may still be 0 and
        // ChangeView would not scroll. The bool that ChangeView returns is discarded.
        Loaded += (_, _) =>
        {
            // kapağın dibi = seçili ay (bugün): geçmiş ayların üstü kırpık, el kaydırınca görünür
            _kaydirici.UpdateLayout();
            _ = _kaydirici.ChangeView(null, _kaydirici.ScrollableHeight, null, disableAnimation: true);
        };

        Content = new StackPanel
        {
            Spacing = 6,
            Children = { _baslik, bas, _kaydirici },
        };
    }

    private Grid HaftaSatiri(IReadOnlyList<DateOnly> hafta, bool ilkSatir)
    {
        var satir = new Grid { Height = HaftaSatirYukseklik };
        satir.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(AySutunGenislik) });
        for (var i = 0; i < 7; i++)
            satir.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // ayın 1'ini içeren haftaya o ayın kısaltması yazılır; ilk satıra ilk günün ayı
        DateOnly? birinci = null;
        foreach (var g in hafta)
            if (g.Day == 1) { birinci = g; break; }
        // A day 1 in the week takes priority. For example, a row holding the 1st of March shows
        // "Mar". The first row shows the month of its first day even if it has no 1st. Any other
        // row without a 1st gets an empty label.
        var navMetni = birinci is { } b ? AyKisa[b.Month - 1]
            : ilkSatir ? AyKisa[hafta[0].Month - 1]
            : string.Empty;
        var nav = new TextBlock
        {
            Text = navMetni,
            FontSize = 10,
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Firca("TextFillColorSecondaryBrush"),
        };
        satir.Children.Add(nav);

        for (var i = 0; i < 7; i++)
        {
            var hucre = GunHucresi(hafta[i]);
            Grid.SetColumn(hucre, i + 1);
            satir.Children.Add(hucre);
        }
        return satir;
    }

    private Border GunHucresi(DateOnly gun)
    {
        // Cells that are not selectable get no handlers below, so they can never become Secili by
        // tapping.
        var secilebilir = TakvimIzgarasi.Secilebilir(gun, _bugun, _enErken);
        var yazi = new TextBlock
        {
            Text = gun.Day.ToString(System.Globalization.CultureInfo.InvariantCulture),
            FontSize = 14,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };
        var hucre = new Border
        {
            Width = 36,
            Height = 36,
            CornerRadius = new CornerRadius(18),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Child = yazi,
            // kendi zeminim yoksa işaretçi olayı isabet testinden düşüyordu
            Background = new SolidColorBrush(Colors.Transparent),
        };
        // The tuple keeps the cell's brush targets so a later Sec can repaint this cell without
        // rebuilding the row.
        _hucreler.Add((gun, hucre, yazi, secilebilir));

        if (secilebilir)
        {
            // dokunuş burada işlendi sayılır; kaydırıcıya yürümez
            hucre.Tapped += (_, e) => { e.Handled = true; Sec(gun); };
            // The hover fill is skipped on the selected cell so it does not overwrite the
            // selection colour. If the theme brush is missing, the fill falls back to transparent.
            hucre.PointerEntered += (_, _) => { if (gun != Secili) hucre.Background = Firca("SubtleFillColorSecondaryBrush") ?? new SolidColorBrush(Colors.Transparent); };
            // Leaving a cell resets it to transparent, which is the same unselected fill
            // HucreyiBoya uses.
            hucre.PointerExited += (_, _) => { if (gun != Secili) hucre.Background = new SolidColorBrush(Colors.Transparent); };
        }

        HucreyiBoya(gun, hucre, yazi, secilebilir);
        return hucre;
    }

    private void HucreyiBoya(DateOnly gun, Border hucre, TextBlock yazi, bool secilebilir)
    {
        // Selected cells get a filled circle with white text. Today, when not selected, gets a
        // 1-pixel ring. Both are bold. Non-selectable days use the disabled text brush.
        var secili = gun == Secili;
        // Without the LorrelinGreen resource the selected fill falls back to plain green.
        hucre.Background = secili ? (Firca("LorrelinGreen") ?? new SolidColorBrush(Colors.Green)) : new SolidColorBrush(Colors.Transparent);
        var bugun = gun == _bugun;
        hucre.BorderThickness = new Thickness(bugun && !secili ? 1 : 0);
        hucre.BorderBrush = Firca("ControlStrokeColorDefaultBrush");
        yazi.FontWeight = secili || bugun ? Microsoft.UI.Text.FontWeights.SemiBold : Microsoft.UI.Text.FontWeights.Normal;
        yazi.Foreground = secili
            ? new SolidColorBrush(Colors.White)
            : Firca(secilebilir ? "TextFillColorPrimaryBrush" : "TextFillColorDisabledBrush");
    }

    private void Sec(DateOnly gun)
    {
        // Tapping the day that is already selected does nothing, so there is no repaint.
        if (gun == Secili) return;
        Secili = gun;
        // Every cell is repainted, because the previously selected cell has to lose its fill and
        // the new one has to gain it. With 18 weeks that is 126 cells.
        foreach (var (g, hucre, yazi, secilebilir) in _hucreler)
            HucreyiBoya(g, hucre, yazi, secilebilir);
        BaslikYaz();
    }

    private void BaslikYaz()
    {
        // DayOfWeek counts from Sunday = 0. Adding 6 and taking mod 7 shifts it: Sunday gives (0 +
        // 6) % 7 = 6 and Monday gives (1 + 6) % 7 = 0.
        var gunAd = GunTam[((int)Secili.DayOfWeek + 6) % 7]; // Pazartesi=0 … Pazar=6
        _baslik.Text = $"{_baslikOnEki}{Secili.Day} {AyTam[Secili.Month - 1]} {Secili.Year}  ·  {gunAd}";
    }

    /// <summary>
    /// Returns null when the key is absent from the application resources or holds something that
    /// is not a Brush. Callers that need a brush supply their own fallback with ??.
    /// </summary>
    private static Microsoft.UI.Xaml.Media.Brush? Firca(string anahtar) => anahtar switch
    {
        // tema fırçaları paletten; diğer anahtarlar uygulama kaynaklarından
        "TextFillColorPrimaryBrush" => TemaFircalari.YaziBirincil,
        "TextFillColorSecondaryBrush" => TemaFircalari.YaziIkincil,
        "TextFillColorDisabledBrush" => TemaFircalari.YaziPasif,
        "SubtleFillColorSecondaryBrush" => TemaFircalari.IncelikliZemin,
        "ControlStrokeColorDefaultBrush" => TemaFircalari.DenetimKenar,
        _ => Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(anahtar, out var v) ? v as Microsoft.UI.Xaml.Media.Brush : null,
    };

    /// <summary>
    /// The order is Monday-first, which matches the column order of the header and the index
    /// computed in BaslikYaz.
    /// </summary>
    private static readonly string[] GunBasliklari = ["Pt", "Sa", "Ça", "Pe", "Cu", "Ct", "Pa"];
    /// <summary>
    /// Indexed by Month - 1, so January is 0 and December is 11.
    /// </summary>
    private static readonly string[] AyKisa = ["Oca", "Şub", "Mar", "Nis", "May", "Haz", "Tem", "Ağu", "Eyl", "Eki", "Kas", "Ara"];
    private static readonly string[] AyTam = ["Ocak", "Şubat", "Mart", "Nisan", "Mayıs", "Haziran", "Temmuz", "Ağustos", "Eylül", "Ekim", "Kasım", "Aralık"];
    private static readonly string[] GunTam = ["Pazartesi", "Salı", "Çarşamba", "Perşembe", "Cuma", "Cumartesi", "Pazar"];
}
