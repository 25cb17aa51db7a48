using UnityEngine;
using UnityEngine.SceneManagement;

public class iniciaMenuIni : MonoBehaviour {
	private GameObject panelintroduccion, panelmenu;

	public virtual void  Awake (){
		Application.targetFrameRate=30;//el pc usa mucho cpu porque podia hacer hasta 300fps hay que poner unas restricciones de fps
		panelmenu=GameObject.Find("panelMenu");
		panelintroduccion=GameObject.Find("panelIntroduccion");
	}//fin de awake

	// Use this for initialization
	void Start () {
		// Menu shown and introduction hidden at start; both were found in Awake while active,
		// since Find does not return inactive objects.
		panelmenu.SetActive(true);
		panelintroduccion.SetActive(false);
		g.menuMesopotamia=false;//activar los paneles de menu e introduccion del menu principal, lo he desactivado porque no me permite pasar por las capas
	}//fin de start
}//fin dde la clase
