// Stand-in for the Unity engine, which is not on this machine: a plain replacement that holds
// only the members that the scripts in src/ and the example call. The loaded scene is one list
// of objects; there is no rendering, sound, parenting or physics beyond the ray test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		public static void DontDestroyOnLoad(Object target){
			//el objeto (o el de un componente) sobrevive a la carga de escena
			GameObject objeto = target as GameObject ?? ((Component)target).gameObject;
			objeto.conservar = true;
		}//fin de DontDestroyOnLoad
	}//fin de Object

	public class GameObject : Object {
		internal static readonly List<GameObject> escena = new List<GameObject>();
		private readonly List<Component> componentes = new List<Component>();
		internal bool conservar;

		public GameObject(string name){
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			escena.Add(this);
		}//fin del constructor

		/// <summary>
		/// Objects of the loaded scene in the order they were made, for the example to show.
		/// </summary>
		public static IReadOnlyList<GameObject> objetosEscena => escena;
		public Transform transform { get; }
		public bool activeSelf { get; private set; }

		// Like the engine, skips inactive objects.
		public static GameObject Find(string name) => escena.Find(o => o.activeSelf && o.name == name);

		public void SetActive(bool value){
			activeSelf = value;
		}//fin de SetActive

		public T AddComponent<T>() where T : Component, new() {
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			if (componente is MonoBehaviour) {
				Llamar(componente, "Awake");
			}
			return componente;
		}//fin de AddComponent

		public T GetComponent<T>() where T : Component => componentes.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName){
			foreach (MonoBehaviour guion in componentes.OfType<MonoBehaviour>().ToList()) {
				Llamar(guion, methodName);
			}
		}//fin de SendMessage

		private static void Llamar(Component guion, string metodo){
			// Public or private, with no arguments; a script that lacks the method is skipped.
			MethodInfo m = guion.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			m?.Invoke(guion, BindingFlags.DoNotWrapExceptions, null, null, null);
		}//fin de Llamar
	}//fin de GameObject

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
	}//fin de Component

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		// Runs the routine to its end; a yielded WaitForSeconds waits that long in real time.
		public void StartCoroutine(IEnumerator routine){
			while (routine.MoveNext()) {
				if (routine.Current is WaitForSeconds espera) {
					Thread.Sleep(TimeSpan.FromSeconds(espera.segundos));
				}
			}
		}//fin de StartCoroutine
	}//fin de MonoBehaviour

	public class WaitForSeconds {
		internal readonly float segundos;

		public WaitForSeconds(float seconds){
			segundos = seconds;
		}
	}//fin de WaitForSeconds

	public class Transform : Component {
		public Vector3 position { get; set; }
		// No parenting: the local position is the position.
		public Vector3 localPosition { get => position; set => position = value; }

		public void Translate(Vector3 translation, Space relativeTo){
			// No rotation, so Self and World agree.
			position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}//fin de Translate
	}//fin de Transform

	public class Camera : Behaviour {
		public static Camera main => GameObject.escena.Where(o => o.activeSelf).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Ray ScreenPointToRay(Vector3 pos){
			// Orthographic camera, 1280x720 screen, 72 pixels a world unit (orthographic size 5).
			Vector3 origen = transform.position;
			origen.x += (pos.x - 640f) / 72f;
			origen.y += (pos.y - 360f) / 72f;
			return new Ray(origen, new Vector3(0f, 0f, 1f));
		}//fin de ScreenPointToRay
	}//fin de Camera

	public class Animator : Behaviour {
		public float speed = 1f;
		/// <summary>
		/// State and normalized time of the last Play, for the example to show.
		/// </summary>
		public string estado { get; private set; }
		public float tiempoNormalizado { get; private set; }

		public void Play(string stateName, int layer, float normalizedTime){
			estado = stateName;
			tiempoNormalizado = normalizedTime;
		}//fin de Play
	}//fin de Animator

	// A blank image: the hand cursor's art is not here.
	public class Texture2D : Object {
	}
}
