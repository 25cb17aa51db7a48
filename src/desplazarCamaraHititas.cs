/*
 * Scrolls the camera along the Hittite timeline in the same way. Mouse drags move and clamp its X,
 * which is kept in g.camaraHititas and restored in Start. After each move, the era labels, three
 * UI pointers, the year and the star-sky offset are all recomputed from that X. They read the era
 * bounds and the shared auxV3 in the order that Start and OnMouseDrag call them. Update turns a
 * collider name under the mouse into a hotspot number and cursor, and OnMouseDown shows one of
 * three texts for it.
 */
using UnityEngine;
using UnityEngine.UI;

public class desplazarCamaraHititas : MonoBehaviour
{	private float pulsaHInicio, pulsaHDrag, posCielo, inc;
	
	private Transform camara;

	private float epocaInicio, epocaFinal, epocaDuracion, epocaDesplaza, civilizacionInicio, civilizacionFinal, civilizacionDuracion, civilizacionDesplaza, incCivilizacion, incEpoca;
	private Vector3 auxV3;


	public Texture2D cursorMano;
	private CursorMode cursorMode = CursorMode.Auto;
	
	GameObject fondotactil;
	/// <summary>
	/// Hotspot number from the last Update, or 0 when the mouse is over no mi collider; only 1 to 3
	/// have text in mensajes.
	/// </summary>
	int dispara;
	
	private Vector2 hotSpot = Vector2.zero;
	
	GameObject bocadillo;
	public float desplazamiento;
	/// <summary>
	/// Displayed once in Start before actualizaAño replaces it.
	/// </summary>
	int anio=3400;

	GameObject bocadilloayuda;
	
	void Awake () {
		// Found in Awake, before any Start runs, because GameObject.Find skips inactive objects
		// and drags deactivate this bubble.
		bocadilloayuda=GameObject.Find("BocadilloAyuda");
	}
	// Use this for initialization
	void Start () {
		g.menuMesopotamia = false;
		camara = GameObject.Find ("mainCamera").transform;
		fondotactil = GameObject.Find ("fondoTactil");
		bocadillo = GameObject.Find ("Bocadillo");
		// Found first, then hidden, because Find would not return it once it is inactive.
		bocadillo.SetActive (false);
		
		// Cronologia y cielo estrellado
		GameObject.Find ("tano").GetComponent<Text> ().text = anio.ToString();
		
		auxV3 = camara.position;
		// The restored X is not clamped here, so the civilisation pointer's 0 and 600 branches
		// cover a saved value outside 435.1..480.1.
		auxV3.x = g.camaraHititas;
		camara.position = auxV3;
		
		posCielo = GameObject.Find ("cieloEstrellado").transform.localPosition.x;
		
		// A range of 45 units that serves as both the drag clamp and the first pointer's full
		// 0..600 scale.
		civilizacionInicio = 435.1f;	civilizacionFinal = 480.1f;
		civilizacionDuracion = civilizacionFinal - civilizacionInicio;
		incCivilizacion = 600.0f / civilizacionDuracion;
		
		// The era bounds must be set before actualizaPunteroEpocas reads them, and actualizaAño
		// must read auxV3 before actualizaCieloEstrellado overwrites it.
		actualizaNombresEpocas();
		actualizaPunteroCivilizaciones ();
		actualizaPunteroEpocas ();
		actualizaAño ();
		actualizaPunteroMetales ();
		actualizaCieloEstrellado ();
	}
	
	//---------------------------------------------
	// Update is called once per frame
	void Update () {
		
		string quehojitaEs="";
		g.nombre ="";
		
		dispara=0;
		
		if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
		{ desplazamiento = 10.0f;
		}
		else
		{ desplazamiento = 1.0f;
		}
		
		// Two or more touches force the fast speed even without Shift.
		if (Input.touchCount > 1)
		{ desplazamiento = 10.0f;
		}
		
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast ( ray, out hit)) 
		{	g.nombre = hit.collider.name;
			quehojitaEs = g.nombre.Substring (0, 2);
		}
		// A mi name carries its hotspot number in its third and fourth characters: mi03 gives 3.
		// These characters must be digits, or int.Parse throws.
		if (quehojitaEs == "mi") 
		{ quehojitaEs=g.nombre.Substring (2, 2);
			dispara = int.Parse (quehojitaEs);
			
			Cursor.SetCursor (cursorMano, hotSpot, cursorMode);
			cursorActivo = true;
		}
		else
		{ if (cursorActivo) {
				Cursor.SetCursor (null, Vector2.zero, cursorMode);	 
				cursorActivo=false;
			}
		}
	}
	
	//---------------------------------------------
	public void OnMouseDown()
	{
		// Resets the delta origin so that a new drag does not jump by the distance since the last
		// one ended.
		pulsaHInicio = Input.mousePosition.x;
		
		if (dispara != 0)
		{ mensajes();
		}
	}
	
	//---------------------------------------------
	public void OnMouseDrag()
	{	bocadillo.SetActive (false);
		bocadilloayuda.SetActive (false);
		pulsaHDrag = Input.mousePosition.x;
		
		// The multiplier is 10 with Shift or multi-touch. The delta is taken since the previous
		// drag frame, and scaled by the frame time of the 30 fps that g sets, not the measured one,
		// so it moves as far at any frame rate.
		float desplaza = (pulsaHDrag - pulsaHInicio)*desplazamiento;
		desplaza /= 30.0f;
		
		// A 90 pixel drag at multiplier 10 moves the camera 90 × 10 / 30 = 30 units left, which
		// the clamp may cut short.
		camara.Translate (Vector3.right * -desplaza, Space.World);
		
		auxV3 = camara.position;
		// Keeps X in 435.1..480.1, so one of the two era branches always applies.
		auxV3.x = Mathf.Clamp(auxV3.x, civilizacionInicio, civilizacionFinal);
		camara.position= auxV3;
		
		// Written back so that Start can put the camera here again.
		g.camaraHititas = camara.position.x;
		
		actualizaNombresEpocas();
		actualizaPunteroCivilizaciones ();
		actualizaPunteroEpocas ();
		actualizaPunteroMetales ();
		actualizaAño ();
		actualizaCieloEstrellado ();
		
		// The next delta is then measured from this frame.
		pulsaHInicio = pulsaHDrag;
	}
	
	//---------------------------------------------
	public void actualizaNombresEpocas()
	{
		// Half-open ranges, the last one closed at X = 480.1, the clamp maximum.
		if (camara.position.x >= 435.1f && camara.position.x < 457.1f)
		{	epocaInicio = 435.1f;	epocaFinal = 457.1f;
			epocaDuracion = epocaFinal - epocaInicio;
			incEpoca = 600.0f / epocaDuracion;
			
			GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Hititar Inperioa, K.a. 1650-1200";
			GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Erresuma Zaharra, K.a. 1650-1430";
		}
		
		if (camara.position.x >= 457.1f && camara.position.x <= 480.1f)
		{	epocaInicio = 457.1f;	epocaFinal = 480.1f;
			epocaDuracion = epocaFinal - epocaInicio;
			incEpoca = 600.0f / epocaDuracion;
			
			GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Hititar Inperioa, K.a. 1650-1200";
			GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Erresuma Berria, K.a. 1430-1200";
		}
	}	
	
	//---------------------------------------------
	public void actualizaPunteroCivilizaciones()
	{
		float incremento;
		
		// Scale 600 / 45 ≈ 13.33, so X = 450 puts the pointer at 14.9 × 13.33 ≈ 199.
		Vector3 auxVect3 = GameObject.Find ("puntero1").transform.localPosition;
		if (camara.position.x >= civilizacionInicio && camara.position.x <= civilizacionFinal)	
		{ incremento = 600.0f / (civilizacionFinal - civilizacionInicio);	
			auxVect3.x = (camara.position.x - civilizacionInicio) * incremento; 
		}
		if (camara.position.x < civilizacionInicio) { auxVect3.x = 0.0f; }
		if (camara.position.x > civilizacionFinal)  { auxVect3.x = 600.0f; }
		
		GameObject.Find ("puntero1").transform.localPosition = auxVect3;
	}
	
	
	//---------------------------------------------
	public void actualizaPunteroEpocas()
	{
		float incremento;
		
		// The first era spans 22 units, a scale of about 27.27, so X = 450 gives 14.9 × 27.27 ≈
		// 406. The second era spans 23 units. Outside the stored bounds the pointer goes to 0.
		Vector3 auxVect3 = GameObject.Find ("puntero2").transform.localPosition;
		if (camara.position.x >= epocaInicio && camara.position.x <= epocaFinal)	
		{ incremento = 600.0f / (epocaFinal - epocaInicio);	
			auxVect3.x = (camara.position.x - epocaInicio) * incremento; 
		}
		
		else { auxVect3.x = 0.0f; }
		
		GameObject.Find ("puntero2").transform.localPosition = auxVect3;
	}
	
	//---------------------------------------------
	public void actualizaPunteroMetales()
	{
		Vector3 auxVect3 = GameObject.Find ("puntero3").transform.localPosition;
		// Uses the raw camera X as the pointer's local X.
		auxVect3.x = camara.position.x;
		GameObject.Find ("puntero3").transform.localPosition = auxVect3;
	}
	//---------------------------------------------
	public void actualizaAño()
	{	anio = 6000;
		// X = 457.9 truncates to 457, giving 6000 − 4570 = 1430. The clamp range yields 1650 down
		// to 1200.
		int aux = (int)auxV3.x;
		anio -= (aux * 10);
		GameObject.Find ("tano").GetComponent<Text> ().text = anio.ToString ();
		
	}
	//---------------------------------------------
	public void actualizaCieloEstrellado()
	{
		// X = 455 shifts the sky 6.5 units left of the position captured in Start. auxV3 is read
		// here before being overwritten, which is why actualizaAño comes first.
		inc = auxV3.x / 70.0f;
		auxV3 = 	GameObject.Find ("cieloEstrellado").transform.localPosition;
		auxV3.x = posCielo - inc;
		
		GameObject.Find ("cieloEstrellado").transform.localPosition = auxV3;
	}
	//-------------------------------
	public void mensajes()
	{ string mens = "";
		
		// Only 1 to 3 have text; any other number opens the bubble with an empty text.
		switch (dispara)
		{
		case 1:	mens ="Haien murru eta ateek harrizko bloke handietan zizelkatutako irudi erraldoiak aldamenean zituzten, arkitektura eta eskultura batuz, arte hititaren ezaugarririk nabarmena, neurritasun eta handitasunaren irudi.";
			break;
		case 2:	mens ="Borroka-orga arina hobetu zuten eta armak egiteko burdinaren lehenengo erabilpenetariko bat leporatzen zaie.\n\nHonek nagusitasun militarra eman zien, haien eragina Egipto eta Babiloniara zabaltzeko erabiliko zutena.";
			break;
		case 3:	mens ="Han, berdindu egin zuten eta, ondorioz, bake itun bat sinatu zuten. \n\nGerrako berriemailekin lehenbiziko gudua izan zen eta gerra-gurdi kopururik handiena mugitu zen (5000 baino gehiago).";
			break;
		}
		
		
		bocadillo.SetActive (true);
		GameObject.Find ("textoMasInfo").GetComponent<Text> ().text = mens;	
	}
	//---------------------------------------------
	bool cursorActivo;
}
