/*
 * Declares one friend operation code, AddFriend, numbered 1.
 */
namespace com.lantevan.common {
  public enum FriendOperation {
    AddFriend = 1,
  }
}
