/*
 * Asks where to save an exported workbook, writes the bytes there and tries to open the file in
 * the default app. Cancelling the picker returns null and writes nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls.Primitives;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace MineDor.Desktop.Services;

/// <summary>Dışa aktarılan .xlsx paketini önce kaydetme yeri sorarak diske
/// yazar, ardından varsayılan uygulamada açar.</summary>
public static class ExcelKaydet
{
    /// <returns>Kaydedilen dosyanın yolu; kullanıcı iptal ederse null.</returns>
    public static async Task<string?> KaydetVeAcAsync(byte[] bytes, string onerilenAd)
    {
        var picker = new FileSavePicker
        {
            SuggestedStartLocation = PickerLocationId.Downloads,
            SuggestedFileName = onerilenAd,
        };
        picker.FileTypeChoices.Add("Excel çalışma kitabı", new List<string> { ".xlsx" });
        // A desktop picker needs an owner window handle before it can be shown.
        InitializeWithWindow.Initialize(picker, App.WindowHandle);

        var dosya = await picker.PickSaveFileAsync();
        if (dosya is null)
        {
            return null;
        }

        await File.WriteAllBytesAsync(dosya.Path, bytes);
        // A failure to open the file is only logged, so a file already written still returns its
        // path.
        try { DosyaAc.VarsayilanUygulamadaAc(dosya.Path); }
        catch (Exception ex) { HataBildir.Sessiz(ex); }
        return dosya.Path;
    }
}
