// Plays the Unity engine's part for the scripts in src/, through the stand-in in stubs/UnityEngine:
// builds a script's scene from the objects that it names, adds the script and sends it the
// engine's calls (Start, Update, OnMouseDown, OnMouseDrag, the buttons' clicks). No art, no layout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Ejecutor {
	private static readonly Dictionary<string, Func<GameObject, MonoBehaviour>> guiones = new Dictionary<string, Func<GameObject, MonoBehaviour>> {
		{"g", o => o.AddComponent<g>()},
		{"iniciaMenuIni", o => o.AddComponent<iniciaMenuIni>()},
		{"inicioComparaciones", o => o.AddComponent<inicioComparaciones>()},
		{"desplazarCamaraSumeria", o => o.AddComponent<desplazarCamaraSumeria>()},
		{"desplazarCamaraEgipto", o => o.AddComponent<desplazarCamaraEgipto>()},
		{"desplazarCamaraFenicia", o => o.AddComponent<desplazarCamaraFenicia>()},
		{"desplazarCamaraGrecia", o => o.AddComponent<desplazarCamaraGrecia>()},
		{"desplazarCamaraHititas", o => o.AddComponent<desplazarCamaraHititas>()},
		{"desplazarCamaraMinoico", o => o.AddComponent<desplazarCamaraMinoico>()},
		{"desplazarCamaraRoma", o => o.AddComponent<desplazarCamaraRoma>()},
		{"desplazarCamaraResumen2D", o => o.AddComponent<desplazarCamaraResumen2D>()},
	};
	// The scenes that the scripts load by name; any other script's scene is named after it.
	private static readonly Dictionary<string, string> escenas = new Dictionary<string, string> {
		{"11menuIni", "iniciaMenuIni"},
		{"13comparaciones", "inicioComparaciones"},
	};
	private string escenaConstruida;
	private MonoBehaviour guion;

	public Ejecutor(){
		Input.mousePosition = new Vector3(640f, 360f, 0f);
		Input.touchCount = 0;
		Input.teclasPulsadas.Clear();
		Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
	}//fin del constructor

	/// <summary>
	/// Carries out one step (a script's name, or drag:PX, over:NAME, click, shift, noshift,
	/// touches:N, map:100|50|0, refresh) and returns the scene's state.
	/// </summary>
	public string Paso(string paso){
		string[] partes = paso.Split(':');
		switch (partes[0]) {
			case "drag":
				Fotograma();
				Enviar("OnMouseDown");
				Input.mousePosition.x += float.Parse(partes[1], CultureInfo.InvariantCulture);
				Fotograma();
				Enviar("OnMouseDrag");
				break;
			case "over":
				// A 1x1x1 box under the pointer, in front of the camera.
				Ray rayo = Camera.main.ScreenPointToRay(Input.mousePosition);
				rayo.origin.z += 10f;
				new GameObject(partes[1]).AddComponent<BoxCollider>().transform.position = rayo.origin;
				Fotograma();
				break;
			case "click":
				Fotograma();
				Enviar("OnMouseDown");
				break;
			case "shift":
				Input.teclasPulsadas.Add(KeyCode.LeftShift);
				break;
			case "noshift":
				Input.teclasPulsadas.Remove(KeyCode.LeftShift);
				break;
			case "touches":
				Input.touchCount = int.Parse(partes[1]);
				break;
			case "map":
				Enviar("mapaAl" + partes[1]);
				break;
			case "refresh":
				// What the comparisons scene's toggles set.
				g.necesarioActualizar = true;
				Fotograma();
				break;
			default:
				if (!guiones.ContainsKey(paso)) {
					throw new ArgumentException("unknown step: " + paso);
				}
				escenaConstruida = null;
				SceneManager.LoadScene(escenas.FirstOrDefault(e => e.Value == paso).Key ?? paso);
				break;
		}//fin de switch
		// Builds each scene loaded by this step, or by the scripts while it ran.
		while (escenaConstruida != SceneManager.escenaCargada) {
			escenaConstruida = SceneManager.escenaCargada;
			string nombre;
			guion = null;
			if (guiones.ContainsKey(escenaConstruida)) {
				Construir(escenaConstruida);
			} else if (escenas.TryGetValue(escenaConstruida, out nombre)) {
				Construir(nombre);
			}
		}//fin de while
		return Estado();
	}//fin de Paso

	private void Construir(string nombre){
		List<string> objetos = new List<string>();
		switch (nombre) {
			case "g":
				objetos.Add("MUSICA");
				break;
			case "iniciaMenuIni":
				objetos.AddRange(new[] {"panelMenu", "panelIntroduccion"});
				break;
			case "inicioComparaciones":
				objetos.AddRange(new[] {"0", "1", "2", "3", "4", "5", "6", "7", "bcomparar"});
				break;
			case "desplazarCamaraResumen2D":
				objetos.AddRange(new[] {"mainCamera", "fondoTactil", "PanelMapa", "tano", "puntero3", "panelresumen", "bmapa50", "bmapa100", "bresumen"});
				break;
			default:
				objetos.AddRange(new[] {"mainCamera", "fondoTactil", "BocadilloAyuda", "Bocadillo", "textoMasInfo", "tano", "tepocas1", "tepocas2", "puntero1", "puntero2", "puntero3", "cieloEstrellado"});
				break;
		}//fin de switch
		foreach (string n in objetos) {
			GameObject o = new GameObject(n);
			switch (n) {
				case "mainCamera":
					o.AddComponent<Camera>();
					o.transform.position = new Vector3(0f, 0f, -10f);
					break;
				case "PanelMapa":
					o.AddComponent<Image>();
					o.AddComponent<Animator>();
					break;
				case "tano": case "tepocas1": case "tepocas2": case "textoMasInfo":
					o.AddComponent<Text>();
					break;
				default:
					if (n.Length == 1) {
						o.AddComponent<Toggle>();
					}
					break;
			}//fin de switch
		}//fin de foreach
		// The pointer presses fondoTactil; a scene without one holds its script in an object of
		// its own.
		GameObject anfitrion = GameObject.Find("fondoTactil") ?? new GameObject(nombre);
		guion = guiones[nombre](anfitrion);
		// The public fields that the scene would fill: the hand cursor and the objects of that
		// name (panelmapa is PanelMapa).
		foreach (FieldInfo campo in guion.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (campo.FieldType == typeof(Texture2D)) {
				campo.SetValue(guion, new Texture2D());
			} else if (campo.FieldType == typeof(GameObject)) {
				campo.SetValue(guion, GameObject.objetosEscena.First(o => string.Equals(o.name, campo.Name, StringComparison.OrdinalIgnoreCase)));
			}
		}//fin de foreach
		Enviar("Start");
	}//fin de Construir

	private void Fotograma(){
		Enviar("Update");
	}//fin de Fotograma

	private void Enviar(string mensaje){
		guion?.gameObject.SendMessage(mensaje);
	}//fin de Enviar

	/// <summary>
	/// The scene, the cursor, and a line for each object of the scene in the order they were made.
	/// </summary>
	public string Estado(){
		StringBuilder s = new StringBuilder();
		s.Append("scene=" + SceneManager.escenaCargada + " cursor=" + (Cursor.actual != null ? "hand" : "default") + "\n");
		foreach (GameObject o in GameObject.objetosEscena) {
			s.Append(o.name + (o.activeSelf ? " active" : " inactive") + " x=" + Numero(o.transform.position.x, "F2"));
			if (o.GetComponent<Text>() is Text texto) {
				s.Append(" text=\"" + (texto.text ?? "").Replace("\n", "\\n") + "\"");
			}
			if (o.GetComponent<Toggle>() is Toggle interruptor) {
				s.Append(" isOn=" + interruptor.isOn);
			}
			if (o.GetComponent<Image>() is Image imagen) {
				s.Append(" alpha=" + Numero(imagen.color.a, "F2"));
			}
			if (o.GetComponent<Animator>() is Animator animacion) {
				s.Append(" anim=" + animacion.estado + "@" + Numero(animacion.tiempoNormalizado, "F3"));
			}
			s.Append("\n");
		}//fin de foreach
		return s.ToString();
	}//fin de Estado

	private static string Numero(float valor, string formato) => valor.ToString(formato, CultureInfo.InvariantCulture);
}
