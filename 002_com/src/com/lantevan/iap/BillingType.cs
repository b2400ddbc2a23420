/*
 * Billing type codes, written to the wire as integers by RequestVerifyIAP; GOOGLE is 1.
 */
namespace com.lantevan.iap {
  public enum BillingType {
    GOOGLE = 1,
  }
}
