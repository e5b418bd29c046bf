/*
 * Holds fixed asset paths, wrapped as PathStr, for the current game prefab and the loading screen
 * image.
 */
using com.beltelor.LORVARELLib.Filesystem;

namespace Assets.Code.BuildTools {
  public static class BuildPaths {
    public static readonly PathStr CURRENT_GAME_PREFAB_PATH = new PathStr("Assets/Prefabs/Game Data/current game.prefab");
    public static readonly PathStr LOADING_SCREEN_PATH = new PathStr("Assets/Textures/Loading/loading.png");
  }
}
