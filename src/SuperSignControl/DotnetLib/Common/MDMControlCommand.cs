/*
 * Names the command kinds a request can carry; the shown features branch only on SetValue and
 * GetValue.
 */
namespace SuperSignControl.DotnetLib.Common
{
  public enum MDMControlCommand
  {
    GetValue,
    SetValue,
    StartDistribution,
    StopDistribution,
    StartUpdate,
    SendFile,
    StartSend,
    UpdateStatus,
    StartSession,
    StopSession,
    RegMACAddress,
    CheckDuplicateMNT,
    UpdateRecoveryList,
    DataCloning
  }
}
