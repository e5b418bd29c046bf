namespace Assets.Code.Screens.Events {
  public class ScreenEvent { }
}
