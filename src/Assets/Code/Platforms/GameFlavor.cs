namespace Assets.Code.Platforms {
  public enum GameFlavor { }
}
