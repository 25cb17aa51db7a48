// Stand-in for the Unity engine's scene manager: a scene is a name; loading one drops the objects
// of the last.
namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>
		/// Name of the loaded scene, for the example to read.
		/// </summary>
		public static string escenaCargada { get; private set; }

		public static void LoadScene(string sceneName){
			GameObject.escena.RemoveAll(o => !o.conservar);
			escenaCargada = sceneName;
		}//fin de LoadScene
	}
}
