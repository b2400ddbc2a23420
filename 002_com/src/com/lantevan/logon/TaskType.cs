/*
 * Task kinds numbered from 1, so the enum's default value 0 names no member.
 */
namespace com.lantevan.logon {
  public enum TaskType {
    Kill = 1,
    CompleteMission = 2,
    CostValue = 3,
    Offerwall = 4,
    WatchVideo = 5,
    GetResource = 6,
  }
}
