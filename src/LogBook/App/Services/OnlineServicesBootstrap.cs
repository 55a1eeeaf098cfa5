using LogBook.Core.Domain;

namespace LogBook.App.Services;

/// <summary>Which online services are switched on in the upload settings.</summary>
public static class OnlineServicesBootstrap
{
    public static bool IsEnabled(ConfirmationService service) => UploadController.SettingFor(service).Enabled;
}
