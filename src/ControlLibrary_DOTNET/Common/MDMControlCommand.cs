/*
 * Command kinds carried by a request. The handlers shown branch only on GetValue and SetValue, and
 * Power rejects every other kind.
 */
namespace ControlLibrary_DOTNET.Common
{
    public enum MDMControlCommand
    {
        GetValue = 0,
        SetValue = 1,
        StartDistribution = 2,
        StopDistribution = 3,
        StartUpdate = 4,
        SendFile = 5,
        StartSend = 6,
        UpdateStatus = 7,
        StartSession = 8,
        StopSession = 9,
        RegMACAddress = 10,
        CheckDuplicateMNT = 11,
        UpdateRecoveryList = 12,
        DataCloning = 13,
    }
}
