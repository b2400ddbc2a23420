/*
 * Enumerates two video kinds by explicit integer codes starting at one.
 */
namespace com.lantevan.offerwall {
  public enum VideoType
  {
    Vungle = 1,
    Adcoloy = 2,
  }
}
