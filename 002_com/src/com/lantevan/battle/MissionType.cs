namespace com.lantevan.battle {
  public enum MissionType {
    KeyMission = 1,
    ActivityMission = 2,
    ChanllengeMission = 3,
    RandomMission = 4,
    EndlessMission = 5,
    MainMission = 6,
    Mission = 7,
    Survival = 8,
    Tutorial = 9,
  }
}
