/*
 * Contract for a subsystem whose initialisation is attempted through tryInit.
 */
namespace com.beltelor.LORVARELGame.Init {
  public interface ITryInitSubsystem {
    void tryInit();
  }
}
