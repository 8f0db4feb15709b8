/*
 * Contract for reading the device's id, name and FCM token as strings.
 */
namespace KSP.MobileApp.Services
{
    public interface IDeviceInfoProviderService
    {
        string GetDeviceId();
        string GetDeviceName();
        string GetFCMToken();
    }
}
