using System.IO.Compression;
using LogBook.Core.Diagnostics;
using LogBook.Core.Dxcc;

namespace LogBook.App.Services;

public static partial class ResourceService
{
    /// <summary>
    /// Scarica la banca dati Club Log (cty.xml, compresso gzip) con la chiave API dei segreti,
    /// la salva nella cartella delle risorse e la applica.
    /// </summary>
    public static async Task<ResourceResult> UpdateClubLogAsync(CancellationToken ct = default)
    {
        var loc = AppServices.Loc;
        var key = AppServices.Secrets.Get("ClubLog.api");
        if (string.IsNullOrWhiteSpace(key)) return new ResourceResult("Club Log", false, loc["res.clubLogNoKey"]);
        try
        {
            using var http = Http();
            var bytes = await http.GetByteArrayAsync(ClubLogUrl + Uri.EscapeDataString(key.Trim()), ct);
            // Il file arriva compresso: 1F 8B apre un flusso gzip.
            if (bytes is [0x1f, 0x8b, ..])
            {
                using var unzip = new MemoryStream();
                await new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress).CopyToAsync(unzip, ct);
                bytes = unzip.ToArray();
            }
            // Si prova la lettura prima di sostituire il file buono.
            var fresh = ClubLogPath + ".new";
            await WriteAsync(fresh, bytes, ct);
            ClubLogCty cty;
            try { cty = ClubLogCty.LoadFile(fresh); }
            catch (Exception) { File.Delete(fresh); return new ResourceResult("Club Log", false, loc["res.notAList"]); }
            File.Move(fresh, ClubLogPath, true);
            ClubLog = cty;
            ApplyClubLog();
            Changed?.Invoke(null, EventArgs.Empty);
            return new ResourceResult("Club Log", true, loc.Format("res.clubLogLoaded",
                ClubLog?.ExceptionCount ?? 0, ClubLog?.InvalidCount ?? 0, ClubLogDate?.ToString("g") ?? ""));
        }
        catch (Exception ex) when (ct.IsCancellationRequested == false)
        {
            Diag.Error("Risorse", "Club Log: aggiornamento non riuscito", ex);
            return new ResourceResult("Club Log", false, loc.Format("res.failed", Reason(ex)));
        }
    }
}
