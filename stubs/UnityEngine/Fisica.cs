// Stand-in for the Unity engine: values, colliders and the ray test that the scripts use.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right => new Vector3(1f, 0f, 0f);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}//fin de Vector3

	public struct Vector2 {
		public static Vector2 zero => new Vector2();
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}//fin de Color

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction){
			this.origin = origin;
			this.direction = direction;
		}
	}//fin de Ray

	public struct RaycastHit {
		public Collider collider;
	}

	public class Collider : Component {
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public static class Physics {
		// The nearest active BoxCollider whose box, centred on its object's position, the ray
		// passes through ahead of its origin.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo){
			hitInfo = new RaycastHit();
			float masCerca = float.PositiveInfinity;
			foreach (GameObject objeto in GameObject.escena) {
				BoxCollider caja = objeto.GetComponent<BoxCollider>();
				if (!objeto.activeSelf || caja == null) {
					continue;
				}
				Vector3 centro = objeto.transform.position;
				float entra = 0f, sale = float.PositiveInfinity;
				if (Franja(ray.origin.x, ray.direction.x, centro.x, caja.size.x, ref entra, ref sale)
					&& Franja(ray.origin.y, ray.direction.y, centro.y, caja.size.y, ref entra, ref sale)
					&& Franja(ray.origin.z, ray.direction.z, centro.z, caja.size.z, ref entra, ref sale)
					&& entra < masCerca) {
					masCerca = entra;
					hitInfo.collider = caja;
				}
			}//fin de foreach
			return hitInfo.collider != null;
		}//fin de Raycast

		// Narrows the ray's stretch [entra, sale] to one axis' slab of the box; false once it is
		// empty.
		private static bool Franja(float origen, float direccion, float centro, float tamaño, ref float entra, ref float sale){
			float desde = centro - tamaño / 2f - origen;
			float hasta = centro + tamaño / 2f - origen;
			if (direccion == 0f) {
				return desde <= 0f && hasta >= 0f;
			}
			float t1 = desde / direccion, t2 = hasta / direccion;
			entra = Math.Max(entra, Math.Min(t1, t2));
			sale = Math.Min(sale, Math.Max(t1, t2));
			return entra <= sale;
		}//fin de Franja
	}//fin de Physics

	public static class Mathf {
		public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
	}
}
