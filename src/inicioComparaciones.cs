/*
 * Resets the comparison menu when the scene starts: it clears both chosen civilizations and the
 * ten selection flags in the static g, and unticks eight toggles. Each frame it then polls
 * g.necesarioActualizar and loads the 89comparaciones scene once something sets that flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class inicioComparaciones : MonoBehaviour { 
	public GameObject bcomparar;
	// Use this for initialization
	void Start () {
		Application.targetFrameRate=30;
		g.civSel[0]="";
		g.civSel[1]="";
		g.rpulsado=9;
		g.rrpulsado=9;
		g.necesarioActualizar=false;
		bcomparar.SetActive(false);
		g.regreso="13comparaciones";
		for(int i =0;i<10;i++){
			g.seleccion[i]=false;
		}//for deseleccionarlos
		GameObject.Find("0").GetComponent<Toggle>().isOn=false;
		GameObject.Find("1").GetComponent<Toggle>().isOn=false;
		GameObject.Find("2").GetComponent<Toggle>().isOn=false;
		GameObject.Find("3").GetComponent<Toggle>().isOn=false;
		GameObject.Find("4").GetComponent<Toggle>().isOn=false;
		GameObject.Find("5").GetComponent<Toggle>().isOn=false;
		GameObject.Find("6").GetComponent<Toggle>().isOn=false;
		GameObject.Find("7").GetComponent<Toggle>().isOn=false;
	}//fin de start
	public void Update(){//invocado mirando g
		if(g.necesarioActualizar==false){
			return;
		}else{
			SceneManager.LoadScene("89comparaciones");
			// Cleared so that later frames do not request the load again.
			g.necesarioActualizar=false;
		}
	}//fin udate
}//fin de la clase
