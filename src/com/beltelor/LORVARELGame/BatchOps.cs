/*
 * Contract for redeeming a batch code given as a string.
 */
namespace com.beltelor.LORVARELGame {
  public interface BatchOps {
    void redeemCode(string code);
  }
}
