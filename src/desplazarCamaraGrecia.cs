/*
 * Scrolls the camera sideways along a Greek timeline as the mouse is dragged, and keeps a set of
 * UI readouts in step with its X position. Start restores the X kept in g.camaraGrecia and draws
 * every readout once. Each OnMouseDrag frame moves and clamps the camera, writes X back, then
 * recomputes the era labels, three pointers, the year and the star-sky offset from that X. Update
 * raycasts under the mouse every frame to pick a hotspot number and swap the cursor, and
 * OnMouseDown uses that number to fill the info bubble. The shared auxV3 carries the camera
 * position into the year and sky methods, so their call order matters.
 */
using UnityEngine;
using UnityEngine.UI;

public class desplazarCamaraGrecia : MonoBehaviour
{	private float pulsaHInicio, pulsaHDrag, posCielo, inc;

	/// <summary>
	/// Transform of the object named mainCamera; its world X is the one input every update method
	/// reads.
	/// </summary>
	private Transform camara;

	/// <summary>
	/// epocaInicio and epocaFinal hold the bounds of the era the camera was last found in:
	/// actualizaNombresEpocas writes them and actualizaPunteroEpocas reads them. civilizacionInicio
	/// and civilizacionFinal are the whole scroll range and also the drag clamp limits.
	/// </summary>
	private float epocaInicio, epocaFinal, epocaDuracion, epocaDesplaza, civilizacionInicio, civilizacionFinal, civilizacionDuracion, civilizacionDesplaza, incCivilizacion, incEpoca;
	/// <summary>
	/// Scratch vector shared between methods. After Start or a drag it holds the camera position,
	/// which actualizaAño and actualizaCieloEstrellado read. actualizaCieloEstrellado then
	/// overwrites it with the sky's local position.
	/// </summary>
	private Vector3 auxV3;


	/// <summary>
	/// Cursor image shown while the pointer is over a hotspot collider; with hotSpot at zero the
	/// click point is the image's top-left corner.
	/// </summary>
	public Texture2D cursorMano;
	private CursorMode cursorMode = CursorMode.Auto;

	GameObject fondotactil;
	/// <summary>
	/// Hotspot number under the mouse, reset to 0 every Update; 0 means none and stops OnMouseDown
	/// from opening the bubble.
	/// </summary>
	int dispara;

	private Vector2 hotSpot = Vector2.zero;

	GameObject bocadillo;
	public float desplazamiento;
	/// <summary>
	/// Shown once in Start, then replaced there by the value actualizaAño derives from the camera
	/// X.
	/// </summary>
	int anio=3400;
	GameObject bocadilloayuda;

	void Awake () {
		// Looked up in Awake, before any Start runs, because GameObject.Find does not return
		// inactive objects and every drag frame deactivates this bubble.
		bocadilloayuda=GameObject.Find("BocadilloAyuda");
	}

	// Use this for initialization
	void Start () {
		g.menuMesopotamia = false;
		camara = GameObject.Find ("mainCamera").transform;
		fondotactil = GameObject.Find ("fondoTactil");
		// Bocadillo is found before it is deactivated because Find could not locate it afterwards;
		// mensajes and OnMouseDrag use this kept reference.
		bocadillo = GameObject.Find ("Bocadillo");
		bocadillo.SetActive (false);

		// Cronologia y cielo estrellado
		GameObject.Find ("tano").GetComponent<Text> ().text = anio.ToString();

		// Restores the saved X without clamping, so a saved value outside 440.1..585.4 shows as is
		// until the first drag clamps it; the 0 and 600 branches in actualizaPunteroCivilizaciones
		// cover that case.
		auxV3 = camara.position;
		auxV3.x = g.camaraGrecia;
		camara.position = auxV3;

		posCielo = GameObject.Find ("cieloEstrellado").transform.localPosition.x;

		// These two values are both the drag clamp limits and the ends of the first pointer's
		// 0..600 scale.
		civilizacionInicio = 440.1f;	civilizacionFinal = 585.4f;
		civilizacionDuracion = civilizacionFinal - civilizacionInicio;
		incCivilizacion = 600.0f / civilizacionDuracion;

		// actualizaNombresEpocas runs first because it sets the era bounds that
		// actualizaPunteroEpocas reads. actualizaAño must run before actualizaCieloEstrellado,
		// which overwrites auxV3.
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
	
		// Both are cleared each frame, so a frame with no raycast hit leaves no stale name or
		// hotspot number.
		string quehojitaEs="";
		g.nombre ="";

		dispara=0;

		// Speed multiplier read by OnMouseDrag: 1 normally, 10 while either Shift key is held.
		if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
		{ desplazamiento = 10.0f;
		}
		else
		{ desplazamiento = 1.0f;
		}

		// Two or more touches also select the fast speed, whatever the Shift keys say.
		if (Input.touchCount > 1)
		{ desplazamiento = 10.0f;
		}

		RaycastHit hit;
		// Casts from Camera.main, not the camara field, through the current mouse position; the
		// closest collider hit gives its name.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast ( ray, out hit)) 
		{	g.nombre = hit.collider.name;
			// Any collider name hit here needs at least two characters, or Substring throws.
			quehojitaEs = g.nombre.Substring (0, 2);
		}
		// A name starting with mi marks a hotspot, and its next two characters are its number:
		// mi07 gives 7. Such names need four characters with digits in those places, or Substring
		// or int.Parse throws.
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
		// Sets the start of the first drag delta. Without it, the first OnMouseDrag frame would
		// measure from where the previous drag ended.
		pulsaHInicio = Input.mousePosition.x;
			
		// dispara is the value Update last wrote, so a click opens the bubble only over a hotspot
		// collider.
		if (dispara != 0)
		{ mensajes();
		}
	}

	//---------------------------------------------
	public void OnMouseDrag()
	{	bocadillo.SetActive (false);
		// Every drag frame hides both the info bubble and the help bubble.
		bocadilloayuda.SetActive (false);
		pulsaHDrag = Input.mousePosition.x;

		// Speed is the horizontal mouse delta since the last drag frame, times the multiplier from
		// Update (1, or 10 with Shift or two or more touches), scaled by the frame time of the 30 fps
		// that g sets, not the measured one, so it moves as far at any frame rate.
		float desplaza = (pulsaHDrag - pulsaHInicio)*desplazamiento;
		desplaza /= 30.0f;

		// The sign is negative, so dragging right moves the camera left. A 60 pixel drag at
		// multiplier 1 gives 60 / 30 = 2 units; at multiplier 10 it gives 20.
		camara.Translate (Vector3.right * -desplaza, Space.World);

		auxV3 = camara.position;
		// Keeps X in 440.1..585.4, so exactly one era branch in actualizaNombresEpocas matches
		// after any drag.
		auxV3.x = Mathf.Clamp(auxV3.x, civilizacionInicio, civilizacionFinal);
		camara.position= auxV3;

		// Written back so that Start restores this position the next time it runs.
		g.camaraGrecia = camara.position.x;

		actualizaNombresEpocas();
		actualizaPunteroCivilizaciones ();
		actualizaPunteroEpocas ();
		actualizaPunteroMetales ();
		actualizaAño ();
		actualizaCieloEstrellado ();

		// Makes the next frame's delta relative to this frame instead of to the press point.
		pulsaHInicio = pulsaHDrag;
	}

	//---------------------------------------------
	public void actualizaNombresEpocas()
	{
		// The ranges are half-open and touch end to end; the last one also holds X equal to 585.4,
		// the clamp maximum.
		if (camara.position.x >= 440.1f && camara.position.x < 485.0f)
		{	epocaInicio = 440.1f;	epocaFinal = 485.0f;
			epocaDuracion = epocaFinal - epocaInicio;
			incEpoca = 600.0f / epocaDuracion;
			
			GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Mizenastar Zibilizazioa, K.a. 1600-1150";
			GameObject.Find ("tepocas2").GetComponent<Text> ().text = " ";
		}
		
		if (camara.position.x >= 485.0f && camara.position.x < 522.6f)
		{	epocaInicio = 485.0f;	epocaFinal = 522.6f;
			epocaDuracion = epocaFinal - epocaInicio;
			incEpoca = 600.0f / epocaDuracion;
			
			GameObject.Find ("tepocas1").GetComponent<Text> ().text = " " ;
			GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Aro Iluna, K.a. 1150-776";
		}

		// From this era on both labels are filled: tepocas1 with the shared period and tepocas2
		// with the sub-period.
		if (camara.position.x >= 522.6f && camara.position.x < 550.1f)
		{	epocaInicio = 522.6f;	epocaFinal = 550.1f;
			epocaDuracion = epocaFinal - epocaInicio;
			incEpoca = 600.0f / epocaDuracion;
			
			GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Antzinako Grezia, K.a. 776-146";
			GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Aro Arkaikoa, K.a. 776-500";
		}

		if (camara.position.x >= 550.1f && camara.position.x < 567.7f)
		{	epocaInicio = 550.1f;	epocaFinal = 567.7f;
			epocaDuracion = epocaFinal - epocaInicio;
			incEpoca = 600.0f / epocaDuracion;
			
			GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Antzinako Grezia, K.a. 776-146";
			GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Aro Klasikoa, K.a. 500-323";
		}

		if (camara.position.x >= 567.7f && camara.position.x <= 585.4f)
		{	epocaInicio = 567.7f;	epocaFinal = 585.4f;
			epocaDuracion = epocaFinal - epocaInicio;
			incEpoca = 600.0f / epocaDuracion;
			
			GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Antzinako Grezia, K.a. 776-146";
			GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Garai Helenistokoa, K.a. 323-146";
		}
	}	

	//---------------------------------------------
	public void actualizaPunteroCivilizaciones()
	{
		float incremento;

		// Maps camera X linearly onto local X 0..600. The scale is 600 / 145.3 ≈ 4.13, so X = 500
		// puts the pointer at 59.9 × 4.13 ≈ 247.
		Vector3 auxVect3 = GameObject.Find ("puntero1").transform.localPosition;
		if (camara.position.x >= civilizacionInicio && camara.position.x <= civilizacionFinal)	
		{ incremento = 600.0f / (civilizacionFinal - civilizacionInicio);	
		  auxVect3.x = (camara.position.x - civilizacionInicio) * incremento; 
		}
		// X outside the range pins the pointer to an end; only an unclamped X restored in Start
		// can reach these branches.
		if (camara.position.x < civilizacionInicio) { auxVect3.x = 0.0f; }
		if (camara.position.x > civilizacionFinal)  { auxVect3.x = 600.0f; }
		
		GameObject.Find ("puntero1").transform.localPosition = auxVect3;
	}


	//---------------------------------------------
	public void actualizaPunteroEpocas()
	{
		float incremento;

		// Same mapping inside the current era. For X = 500 the era is 485..522.6, the scale is 600
		// / 37.6 ≈ 15.96, and the pointer sits at 15 × 15.96 ≈ 239. If X lies outside the stored
		// era bounds, the pointer goes to 0.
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
		// Copies the camera's world X straight into the pointer's local X, with no scaling.
		Vector3 auxVect3 = GameObject.Find ("puntero3").transform.localPosition;
		auxVect3.x = camara.position.x;
		GameObject.Find ("puntero3").transform.localPosition = auxVect3;
	}
	//---------------------------------------------
	public void actualizaAño()
	{	anio = 6000;
		// Reads auxV3 rather than camara, so the caller must just have copied the camera position
		// into it. The cast truncates X, then ten years per unit are taken from 6000. For example,
		// X = 500.7 gives 500 and 6000 − 5000 = 1000. Across the clamp range 440.1..585.4 the year
		// runs from 1600 down to 150.
		int aux = (int)auxV3.x;
		anio -= (aux * 10);
		GameObject.Find ("tano").GetComponent<Text> ().text = anio.ToString ();
		
	}
	//---------------------------------------------
	public void actualizaCieloEstrellado()
	{
		// The sky's offset is measured from the X captured in Start, so it is absolute, not
		// cumulative. X = 490 moves the sky 7 units left of posCielo. This is the last read of the
		// camera position in auxV3 before the next line replaces it.
		inc = auxV3.x / 70.0f;
		auxV3 = 	GameObject.Find ("cieloEstrellado").transform.localPosition;
		auxV3.x = posCielo - inc;
		
		GameObject.Find ("cieloEstrellado").transform.localPosition = auxV3;
	}
	//-------------------------------
	public void mensajes()
	{ string mens = "";
		
		// dispara picks one of ten texts. Any other value leaves mens empty, and the bubble still
		// opens with no text.
		switch (dispara)
		{
		case 1:	mens ="Iparraldeko herriak, oso gerrazaleak, Grezian kokatzen dira. \n\nMizenas hiria fundatu zuten (haien izena hortik doa) eta hiri guztia harresiz inguratua egoteagatik bereizten zen.";
			break;
		case 2:	mens ="Troiako gerra gatazka belikoa izan zen non greziar armadek Troia (Asia Txikian) hiriaren aurka borrokatu zuten.\n\nGerra hau, Iliadan eta Odisean kontatua izan zen (Homero ustezko egilea da) eta, beraz, ez dago ziur benetan gertatu zen edo mitologiaren zati bat besterik ez den.\n\nTroiako gerrak hamar urte iraun zuen eta greziarrak egurrezko zaldi erraldoi baten barruan ezkutatu ziren, hirian sartzeko. Estrategia honekin gatazka amaitu zen.";
			break;
		case 3:	mens ="Doriarrek (iparraldetik datoz) greziar hiriak arpilatzen dituzte eta, ondorioz, mizenastar zibilizazioarekin bukatuz. \n\nEsparta eta Atenas hiriak fundatzen dituzte.\n\nHaiekin batera Aro Iluna heltzen da, 500 urteko garaia, ez dago erregistro idatzirik . B lineala idazkera galtzen da.";
			break;
		case 4:	mens ="Historiako lehendabiziko joko olinpikoek zibilizazio grekoaren hasiera markatzen dute.\n\nUdan ospatzen ziren eta lau urtean behin Olinpia hirian egiten ziren. Bost egun irauten zuten eta gizonak bakarrik lehia zitezkeen (biluzik parte hartzen zuten). Emakumeek ezin zuten parte hartu, ezta ikusleak izan ere.\n\nJoko olinpikoetan Bake Olinpikoa (edo su-etena) zegoen (gerra edo gatazka guztiak atzeratzen ziren). Saria, ohore eta loriaz gain, sagar bat zen. Urte batzuk geroago, olibondo koro bat izan zen.";
			break;
		case 5:	mens ="Zirraren (edo Krisaren) aurkako Lehen Gerra Sakratua izan zen, Delfoseko Santutegira joateko bidesaria kobratzeagatik. \n\nHiriko ur horniketa pozoitzeko otsababa erabili zen, arma kimikoak erabili zen lehendabiziko aldia izan zen.";
			break;
		case 6:	mens ="Dario I.a (persiarra) Grezia konkistatzen saiatu zen (K.a. 492-490), baina Maratongo guduan garaitua izan zen.\n\nNagusitasun numerikoa izanda ere, greziarrek persiarrak garaitu zituzten euren diziplina, armadura eta, batez ere, nagusitasun taktikoari esker.\n\nElezaharraren arabera, garaitu ondoren, Miltiades greziar jeneralak Atenasera soldadu bat bidali zuen bere garaipenaren berri emateko. Bera, 42 kilometro korrika egin eta albistea eman ondoren, nekeak jota hil zen.\n\nHortik “maratoi” izena sortu zen.";
			break;
		case 7:	mens ="Xerxes I.ak (Dario I.aren semea) bere aitaren heriotzagatik mendekatu nahi izan zuen Grezia berriro inbadituz, hamar urte geroago (K.a. 480-478).\n\nTermopiletako gudua, Atenasko arpilaketa eta Salamina eta Platea itsas gudua ospetsuak izan ziren. Azkenean, persiarrak garaituak izan ziren.";
			break;
		case 8:	mens ="Periklesen agintaldiaren zehar, Greziak goraldi kultural eta artistiko handiena lortu zuen.\n\n * ESKULTURA: Fidias, Miron.\n\n * ANTZERKIA: Eskilo (mitologia-tragedia), Sofokles (politika-erlijioa), Euripides (bere lanetan emakumeak agertzen ziren), Aristofanes (komedia). Antzerki-lanen lehiaketak egiten ziren.\n\n * FILOSOFIA: Sokrates, Platon, Anaxagoras.\n\n * HISTORIA: Herodoto (Mediar Gerrak deskribatu zituen), Tuzidides (Peloponesoko Gerra), Xenofonte (Hamar Milen atzera-egitea).\n\n * MEDIKUNTZA: Hipokrates (medikuntza modernoaren aita).";
			break;
		case 9:	mens ="Peloponesoko Gerra (k.a. 431etik k.a. 404ra) Delos-eko Liga (Atenas buru) osatzen zuten hirien eta Peloponesoko Liga (Esparta buru) osatzen zuten arteko hirien gatazka militarra izan zen.\n\nAtenas menderatua izan zen eta ez zuen inoiz bere oparotasuna berreskuratu. Txirotasun egoera zabaldu zen Grezia osoan zehar.";
			break;
		case 10:mens ="Greziar mitologiaren arabera, Pandora, jainkoek buztinez egindako lehen emakumea izan zen. Ordura arte, gizonak neke eta gaixotasunik gabe bizi izan ziren, baina Pandorak anfora edo kutxa bat ireki zuen eta giza zoritxar guztiak askatu zituen. Kutxan geratu zen gauza bakarra itxaropena izan zen.\n\nErlijio judeokristaueko Evarekin gertatzen den moduan, bi mitoek emakumearekiko ezinikusia adierazten dute. Horrek gizartean eduki dituzten bigarren mailako papera eta eskubide eza adierazten ditu.";
			break;
		}
		
		
		// The bubble stays open until the next drag frame hides it.
		bocadillo.SetActive (true);
		GameObject.Find ("textoMasInfo").GetComponent<Text> ().text = mens;	
	}
//---------------------------------------------
	bool cursorActivo;
}
