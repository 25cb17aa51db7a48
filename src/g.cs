using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class g:MonoBehaviour{

	/// <summary>
	/// Static state shared between scenes, since these values survive scene loads.
	/// </summary>
	public static int pantalla;
	public static string nombre;
	/// <summary>
	/// Remembered camera x per civilization timeline; Sumeria starts at the beginning of its 0..567
	/// range.
	/// </summary>
	public static float camaraSumeria=0;
	public static float camaraAsiria=414.6f;
	public static float camaraEgipto=100.1f;
	public static float camaraMinoico=323f;
	public static float camaraRoma=520.3f;
	public static float camaraGrecia=440.1f;
	public static float camaraHititas=435.2f;
	public static float camaraFenicia=450.8f;
	public static float camaraReponer;
	/// <summary>
	/// Two slots for the first and second chosen civilization, empty string meaning none.
	/// </summary>
	public static string[] civSel = new string[]{"",""};//opcion 1: seleccion de primera y segunda civilzacion
	public static bool[] seleccion = new bool[10];
	public static bool menuMesopotamia;
	public static bool arrancarMusica=false;
	public static bool musica=true;
	public static int rpulsado;
	public static int rrpulsado;
	public static bool necesarioActualizar;
	public static float iniciocam;
	public static float finalcam;
	public static string regreso;


	public virtual void  Awake (){
		// 30 fps with vSync off caps CPU use; with vSync on, targetFrameRate would be ignored.
		Application.targetFrameRate=30;//el pc usa mucho cpu porque podia hacer hasta 300fps hay que poner unas restricciones de fps
		QualitySettings.vSyncCount=0;
		// Keeps the music object alive across the scene load below so playback continues.
		DontDestroyOnLoad(GameObject.Find("MUSICA"));
		StartCoroutine(retrasoDosSegundos());
	}//fin de awake

	public virtual IEnumerator retrasoDosSegundos(){
		// Holds the startup scene 2.5 seconds before the main menu.
		yield return new WaitForSeconds (2.50f);
		SceneManager.LoadScene ("11menuIni");
	}//fin de retrasodossegudos
}//fin de la clase
