/*
 * Social networks for SocialLike.Type, sent over Thrift as their int values; none is 0.
 */
namespace com.lantevan.common {
  public enum SocialType {
    Facebook = 1,
    GooglePlus = 2,
  }
}
