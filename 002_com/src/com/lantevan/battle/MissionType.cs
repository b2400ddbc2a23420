namespace com.lantevan.battle {
  // A task id is (type + 1) * 100000 + series * 1000 + chapter * 100 + index (MissionData.GetTaskIDByIndex):
  // campaign ids are 1xxxxx, combo (challenge) ids 301xxx, random ids 401xxx.
  public enum MissionType {
    KeyMission = 0,
    ActivityMission = 1,
    ChanllengeMission = 2,
    RandomMission = 3,
    EndlessMission = 4,
    Survival = 5,
    Tutorial = 6,
  }
}
