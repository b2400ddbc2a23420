namespace com.lantevan.common {
  public enum SocialType {
  }
}
