/*
 * Pans the Mesopotamia timeline camera sideways by mouse or touch drag and keeps the dependent UI
 * in step: epoch labels, three pointers, the year text and a parallax star sky. Each frame, Update
 * raycasts under the pointer. A collider named "mi" plus two digits sets a hand cursor and stores
 * that number, which a click uses to fill and open the info bubble. A drag clamps the camera x to
 * 0..567 and stores it in the static g.camaraSumeria, which Start restores. It then runs the
 * update methods in a fixed order, because later ones read values that earlier ones set or
 * overwrite.
 */
using UnityEngine;
using UnityEngine.UI;

public class desplazarCamaraSumeria : MonoBehaviour {
	/// <summary>
	/// pulsaHInicio is the pointer x that the next drag step is measured from. posCielo is the
	/// sky's local x, captured once in Start as the zero point of the parallax. inc holds the last
	/// sky offset.
	/// </summary>
	private float pulsaHInicio, pulsaHDrag, posCielo, inc;
	private Transform camara;
	/// <summary>
	/// Epoch bounds are chosen by actualizaNombresEpocas and read by actualizaPunteroEpocas. The
	/// civilization pair is fixed at 0..567 in Start and is also the range the drag is clamped to.
	/// </summary>
	private float epocaInicio, epocaFinal, epocaDuracion, epocaDesplaza, civilizacionInicio, civilizacionFinal, civilizacionDuracion, civilizacionDesplaza;
	private float incCivilizacion, incEpoca;
	/// <summary>
	/// Scratch vector shared between methods: after Start or a drag it holds the camera position,
	/// which actualizaAño reads, until actualizaCieloEstrellado reuses it for the sky position.
	/// </summary>
	private Vector3 auxV3;
	public Texture2D cursorMano;
	private CursorMode cursorMode;
	private Vector2 hotSpot = Vector2.zero;
	/// <summary>
	/// Year shown in the tano text, recomputed from the camera x by actualizaAño.
	/// </summary>
	private int anio=3400;
	private GameObject fondotactil;
	/// <summary>
	/// Two-digit number from the name of the clickable under the pointer, or 0 when there is none;
	/// reset every frame by Update and read by OnMouseDown.
	/// </summary>
	private int dispara = 0;
	private GameObject bocadillo;
	/// <summary>
	/// Drag speed factor; although public, Update overwrites it every frame with 1 or 10, so a
	/// value set in the Inspector does not last.
	/// </summary>
	public float desplazamiento;
	private GameObject bocadilloayuda;
	/// <summary>
	/// Tracks whether the hand cursor is set, so the default cursor is restored once on leaving a
	/// clickable instead of every frame.
	/// </summary>
	private bool cursorActivo;

	void Awake(){
		// Cached in Awake because OnMouseDrag deactivates it, and GameObject.Find does not return
		// inactive objects, so it could not be looked up again afterwards.
		bocadilloayuda=GameObject.Find("BocadilloAyuda");
	}//fin de Awake

	// Use this for initialization
	void Start () {
		camara=GameObject.Find("mainCamera").transform;
		fondotactil=GameObject.Find("fondoTactil");
		// Looked up before being hidden, since an inactive object can no longer be found by name;
		// mensajes reactivates it through this reference.
		bocadillo=GameObject.Find("Bocadillo");
		bocadillo.SetActive(false);
		GameObject.Find("tano").GetComponent<Text>().text=anio.ToString(); 
		// Restores the camera x kept in the static g.camaraSumeria, which outlives scene loads;
		// unlike in OnMouseDrag, the value is not clamped here.
		auxV3=camara.position;
		auxV3.x=g.camaraSumeria;
		camara.position=auxV3;
		// The sky is always offset from this fixed base rather than from its current position, so
		// offsets never accumulate.
		posCielo=GameObject.Find("cieloEstrellado").transform.localPosition.x;
		civilizacionInicio=0;
		civilizacionFinal=567;
		civilizacionDuracion=civilizacionFinal-civilizacionInicio;
		incCivilizacion=600/civilizacionDuracion;
		// Same update sequence as OnMouseDrag; auxV3 still holds the camera position at this
		// point, which actualizaAño needs before actualizaCieloEstrellado overwrites it.
		actualizaNombresEpocas();
		actualizaPunteroCivilizaciones();
		actualizaPunteroEpocas();
		actualizaAño();
		actualizaPunteroMetales();
		actualizaCieloEstrellado();
	}//fin de start
	
	// Update is called once per frame
	void Update () {
		// Cleared every frame, so when the ray hits nothing subcadena matches no prefix and
		// dispara stays 0, and a click opens no bubble.
		string subcadena="";
		g.nombre="";
		dispara=0;
		//---------------desplazamiento rápido en pc pulsando shift
        if (Input.GetKey("right shift")||Input.GetKey("left shift")){
				desplazamiento=10f;
		}else{
			desplazamiento=1;
		}
		if(Input.touchCount>1){
			desplazamiento=10f;
		}
		RaycastHit hit;
		// Casts from the main camera through the mouse position; the first two characters of the
		// hit collider's name decide whether it counts as a clickable.
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)){
			g.nombre=hit.collider.name;
			subcadena=g.nombre.Substring(0,2);
		}//fin de if raycast
			//---------fin del control con historial y cursor, si se para en un clickable
			if (subcadena == "mi") {
					// For a collider named mi07, characters 2 and 3 are "07", so dispara becomes 7
					// and selects case 7 in mensajes. The hand cursor is reapplied every frame
					// while hovering.
					subcadena=g.nombre.Substring(2,2);
					dispara=int.Parse(subcadena);
						Cursor.SetCursor (cursorMano, hotSpot, cursorMode);
						cursorActivo = true;
				}else if (cursorActivo) {//fin de if hist
					Cursor.SetCursor (null, Vector2.zero, cursorMode);
					cursorActivo = false;
				} //fin de subcadena!="mi"
		//---------fin del control con el cursor
	}//fin de update

	public void OnMouseDown(){
		// Starting from the press position means the first OnMouseDrag step measures only movement
		// since the press. The press also opens the bubble when the latest Update found a
		// clickable under the pointer.
		pulsaHInicio=Input.mousePosition.x;
		if(dispara!=0){
			mensajes();
		}
	}//fin de onmousedown
	public void OnMouseDrag(){
		// Any drag hides both bubbles, so an open info text closes as soon as the timeline moves.
		bocadillo.SetActive(false);
		bocadilloayuda.SetActive(false);
		pulsaHDrag=Input.mousePosition.x;//en celular o pc/portatil
		// Screen-pixel drag times speed factor times the frame time of the 30 fps that g sets, not
		// the measured one, so it moves as far at any frame rate; e.g. 50 px at factor 1 moves
		// about 1.67 units.
		float otroDesplaza=(pulsaHDrag-pulsaHInicio)*desplazamiento;
		otroDesplaza/=30f;
		// The minus sign makes a rightward drag move the camera left, so the scene follows the
		// pointer.
		camara.Translate(Vector3.right*-otroDesplaza,Space.World);
		auxV3=camara.position;
		// Keeps the camera inside 0..567, the span covered by the epoch branches and the pointer
		// mappings.
		auxV3.x=Mathf.Clamp(auxV3.x,civilizacionInicio,civilizacionFinal);
		camara.position=auxV3;
		// Saved so that Start puts the camera back here the next time the scene loads.
		g.camaraSumeria=camara.position.x;
		// Order matters here: actualizaPunteroEpocas needs the bounds set by
		// actualizaNombresEpocas, and actualizaAño must read auxV3 before actualizaCieloEstrellado
		// replaces it.
		actualizaNombresEpocas();
		actualizaPunteroCivilizaciones();
		actualizaPunteroEpocas();
		actualizaAño();
		actualizaPunteroMetales();
		actualizaCieloEstrellado();
		// Makes each step incremental; without this, every frame would reapply the full distance
		// since the press and the camera would run away.
		pulsaHInicio=pulsaHDrag;//para la siguiente vez
	}//fin onmousedrag
	/// <summary>
	/// Chooses the epoch bounds for the camera x and writes the two epoch headings; e.g. x = 300
	/// falls in 220..310, so epocaInicio = 220 and epocaFinal = 310.
	/// </summary>
	public void actualizaNombresEpocas(){
			// Ranges are half-open and contiguous, and the last one is closed at 567, the clamp
			// maximum, so exactly one branch applies.
			if(camara.position.x<220){//Epoca 1 y 2 a la vez
			epocaInicio=0;	
			epocaFinal=220;
			GameObject.Find("tepocas1").GetComponent<Text>().text="Mesopotamia";
			GameObject.Find("tepocas2").GetComponent<Text>().text="Lehenbiziko kokalekuak, K.a. 6000-3800";	
			
		}//fincamara hasta 220
		
		if(camara.position.x>=220 && camara.position.x<310){//Epoca 3 Y 4 a la vez
			epocaInicio=220;	
			epocaFinal=310;
			epocaDuracion=epocaFinal-epocaInicio;
			// Pointer pixels per camera unit in this epoch: 600 / 90 ≈ 6.67.
			incEpoca=600/epocaDuracion;	
			GameObject.Find("tepocas1").GetComponent<Text>().text="Sumertar Zibilizazioa, K.a. 3800-2334";
			GameObject.Find("tepocas2").GetComponent<Text>().text="Uruk Aroa, K.a. 3800-2900";
		}//fin cámara de 220 a 310 
		
		if(camara.position.x>=310 && camara.position.x<366.6f){//Epoca 3 Y 5 a la vez
			epocaInicio=310;	
			epocaFinal=366.6f;
			epocaDuracion=epocaFinal-epocaInicio;
			incEpoca=600/epocaDuracion;	
			GameObject.Find("tepocas1").GetComponent<Text>().text="Sumertar Zibilizazioa, K.a. 3800-2334";
			GameObject.Find("tepocas2").GetComponent<Text>().text="Aro Protodinastikoa, K.a. 2900-2334";
		}//fin cámara de 310 a 366

		if(camara.position.x>=366.6f && camara.position.x<384.6f){//Epoca 6
			epocaInicio=366.6f;	
			epocaFinal=384.6f;
			epocaDuracion=epocaFinal-epocaInicio;
			incEpoca=600/epocaDuracion;	
			GameObject.Find("tepocas1").GetComponent<Text>().text="Akadtar Inperioa, K.a. 2334-2154";
			GameObject.Find("tepocas2").GetComponent<Text>().text=" ";
		}//fin cámara de 366 a 384

		if(camara.position.x>=384.6f && camara.position.x<410){//Epoca 7
			epocaInicio=384.6f;	
			epocaFinal=410;
			epocaDuracion=epocaFinal-epocaInicio;
			incEpoca=600/epocaDuracion;	
			GameObject.Find("tepocas1").GetComponent<Text>().text="Sumertar Berpizkundea, K.a. 2112-2004";
			GameObject.Find("tepocas2").GetComponent<Text>().text=" ";
		}//fin cámara de 384 a 410
		if(camara.position.x>=410 && camara.position.x<441.3f){//Epoca 8 y 9 a la vez
			epocaInicio=410;	
			epocaFinal=441.3f;
			epocaDuracion=epocaFinal-epocaInicio;
			incEpoca=600/epocaDuracion;	
			GameObject.Find("tepocas1").GetComponent<Text>().text="Babiloniar Inperioa, K.a. 1900-539";
			GameObject.Find("tepocas2").GetComponent<Text>().text="Paleobabiloniar Inperioa, K.a. 1900-1595";
		}//fin cámara de 410 a 441,3
		
		if(camara.position.x>=441.3f && camara.position.x<490.2f){//Epoca 8 y 10 a la vez
			epocaInicio=441.3f;	
			epocaFinal=490.2f;
			epocaDuracion=epocaFinal-epocaInicio;
			incEpoca=600/epocaDuracion;	
			GameObject.Find("tepocas1").GetComponent<Text>().text="Babiloniar Inperioa, K.a. 1900-539";
			GameObject.Find("tepocas2").GetComponent<Text>().text="Mesobabiloniar Inperioa, K.a. 1595-1100";	
		}//fin cámara de 441,3 a 490,2
		
		if(camara.position.x>=490.2f && camara.position.x<537.4f){//Epoca 8 y 11 a la vez
			epocaInicio=490.2f;	
			epocaFinal=537.4f;
			epocaDuracion=epocaFinal-epocaInicio;
			incEpoca=600/epocaDuracion;	
			GameObject.Find("tepocas1").GetComponent<Text>().text="Babiloniar Inperioa, K.a. 1900-539";
			GameObject.Find("tepocas2").GetComponent<Text>().text="Aro Iluna, K.a. 1100-626";
		}//fin cámara de 490,2 a 537,4
			
		if(camara.position.x>=537.4f && camara.position.x<545.15f){//Epoca 8 y 12 a la vez
			epocaInicio=537.4f;	
			epocaFinal=545.15f;
			epocaDuracion=epocaFinal-epocaInicio;
			incEpoca=600/epocaDuracion;	
			GameObject.Find("tepocas1").GetComponent<Text>().text="Babiloniar Inperioa, K.a. 1900-539";
			GameObject.Find("tepocas2").GetComponent<Text>().text="Neobabiloniar Inperioa, K.a. 626-539";
		}//fin cámara de 537,4 a 545,15
		if(camara.position.x>=545.15f && camara.position.x<=567){//Epoca 13
			epocaInicio=545.15f;	
			epocaFinal=567;
			GameObject.Find("tepocas1").GetComponent<Text>().text="Persiar Inperioa, K.a. 550-331";
			GameObject.Find("tepocas2").GetComponent<Text>().text=" ";
		}//fin cámara de 545,15 a 567
	}//fin de actualizanombresepocas

	/// <summary>
	/// Maps the camera x linearly onto a 0..600 local x for puntero1; e.g. x = 283.5 gives 283.5 ×
	/// 600 / 567 = 300. Values outside the range pin the pointer to the nearest end.
	/// </summary>
	public void actualizaPunteroCivilizaciones(){
		float inc;
		Vector3 aux=GameObject.Find("puntero1").transform.localPosition;
		if(camara.position.x>=civilizacionInicio && camara.position.x<=civilizacionFinal){
			inc=600/(civilizacionFinal-civilizacionInicio);
			aux.x=(camara.position.x-civilizacionInicio)*inc;
		}//fin de if
		if(camara.position.x<civilizacionInicio){
			aux.x=0;
		}//fin if <0
		if(camara.position.x>civilizacionFinal){
			aux.x=600;
		}//fin de if >final
		GameObject.Find("puntero1").transform.localPosition=aux;
	}//fin de actualizaPunteroCivilizaciones

	/// <summary>
	/// Applies the same mapping inside the current epoch, so the pointer sweeps 0..600 across each
	/// epoch; e.g. x = 265 in 220..310 gives 45 × 600 / 90 = 300. It relies on
	/// actualizaNombresEpocas having run first, and outside the bounds the pointer goes back to 0.
	/// </summary>
	public void actualizaPunteroEpocas(){
		float inc;
		Vector3 aux=GameObject.Find("puntero2").transform.localPosition;
		if(camara.position.x>=epocaInicio && camara.position.x<=epocaFinal){
			inc=600/(epocaFinal-epocaInicio);
			aux.x=(camara.position.x-epocaInicio)*inc;
		}else{
			aux.x=0;
		}//fin de if
		GameObject.Find("puntero2").transform.localPosition=aux;
	}//fin de actualizaPunteroEpocas

	/// <summary>
	/// Moves puntero3 one local unit per camera world unit, with no scaling.
	/// </summary>
	public void actualizaPunteroMetales(){
		Vector3 aux=GameObject.Find("puntero3").transform.localPosition;
		aux.x=camara.position.x;
		GameObject.Find("puntero3").transform.localPosition=aux;
	}//fin de actualizaPunteroMetales

	/// <summary>
	/// Takes the camera x from auxV3 rather than from the camera, so it must run while auxV3 holds
	/// the camera position. The cast truncates, so the year moves in steps of 10 per unit: x =
	/// 220.7 gives 6000 − 2200 = 3800, and x = 567 gives 330.
	/// </summary>
	public void actualizaAño(){
		anio=6000;
		int aux=(int)auxV3.x;
		anio-=aux*10;//10 años
		GameObject.Find("tano").GetComponent<Text>().text=anio.ToString();
	}//fin de actualizaAño

	public void actualizaCieloEstrellado(){
		// Parallax: the sky moves one unit left per 70 camera units, so x = 567 shifts it 8.1
		// units from posCielo. The method reads auxV3 before overwriting it with the sky position,
		// so it has to be the last call in each update sequence.
		inc=auxV3.x/70;//70 debido a la velocidad para avanzar y retroceder en el tiempo
		auxV3=GameObject.Find("cieloEstrellado").transform.localPosition;
		auxV3.x=posCielo-inc;
		GameObject.Find("cieloEstrellado").transform.localPosition=auxV3;
	}//fin de actualiza puntero cielo
	public void mensajes(){
		string texto ="";
		// Cases run from 1 to 25 with no 15; a number that has no case leaves texto empty, and the
		// bubble opens blank.
		switch(dispara){
			case 1:
				texto="Nomadismotik sedentarismora igarotzea aldaketa garrantzitsuenetako bat izan zen gizakientzat.\n\nNomadak etengabe mugitzen ziren janariaren bila. Lurra lantzen ikasi ondoren, beren uzta eta aletegietatik hurbil geratu behar izan zuten eta, ondorioz, etxeak eraikitzen eta, gero, herrixkak eta hiriak sortzen hasi ziren. Prozesu hori luzea izan zen. K.a. 8000 inguruan hasi zen eta milaka urte iraun zuen.\n\nSedentarismoari esker, gizateria beste jarduera batzuetan aritu ahal izan zen, gurpila, goldea, buztingintza eta abar asmatzen.";
			break;
			case 2:
				texto="Ezagutzen den lehenbiziko hiri-kokalekua eta gizon-emakume guztien ondarea.\n\nHiriak ez zuen kalerik, etxeak elkarren ondoan zeuden, eta teilatuetatik sartzen zen eskaileren bitartez. Hildakoak etxe azpian lurperatzen zituzten.\n\nKokalekua K.a. 5700 inguruan suntsitu zen sute handi baten ondorioz, Adobea egosita zegoen eta, horrexegatik etxeetako hormak zutik geratu ziren.";
			break;
			case 3:
				texto="Lehendabiziko hiri-zibilizazioa sortu zen: sumertar zibilizazioa (30 hiri-estatutan kultura komuna sortzen zen. Hizkuntza bera zeukaten, baina errege, jainko edo labore ezberdinak).";
			break;
			case 4: 
				texto="Metalen erabilera Neolitotik ezagutzen zen, baina mailukatuz moldeatzen ziren.\n\nMetal Aroa kobrearen galdaketaren lehenbiziko aztarnekin hasten da. Denboraren poderioz, aleazioekin esperimentatzen hasi zen eta, honela brontzea aurkitu zen, kobrea baino askoz gogorragoa.\n\nBurdinaren erabilera (naturan oso ugaria) K.a. 1200etik aurrera hedatzen hasi zen, gizakia forjan moldatzen ikasi zuenean.";
			break;
			case 5:
				texto="Idazkera piktografikoa Neolitoan sortzen da, non ideia bakoitza marrazki edo 'piktograma' (gutxi gorabehera) errealista batez irudikatzen den.\n\nSumertarrak idazkera merkantziak kudeatzeko erabiltzen lehenak izan ziren (txerriak, ale zakuak, eta abar). Denboraren poderioz, marrazkiak sinplifikatu egin zituzten, buztinezko plaken gainean makilatxoez idatziz eta idazkera kuneiformea sortuz.\n\nEgiptoarrek, idazkera piktografikotik abiatuta, idazkera hieroglifikoa sortu zuten.";
			break;
			case 6:
				texto="Idazkera kuneiformearen asmakuntzari esker, bai kantitateak bai objektuak adierazi ahal dira, baita ideia eta kontzeptu abstraktuak ere. Mementu honetan, istoriaurrea amaitutzat ematen da eta historia hasten da.\n\nIdazkera horrekin, gertatzen diren gauza guztiak dokumentatuta geratzen dira etorkizunerako eta, gainera, ezagutza transmititzeko tresna gisa balio du.";
			break;
			case 7:
				texto="Garagardoa egiteko lehen errezetak sumertar idazkietatik datoz.\n\nDenboraren poderioz, garagardoa ogiarekin batera, herritarren oinarrizko elikagai bihurtu zen. Energia emateaz gain, alkoholak ura desinfektatzen zuen, kutsadurarik gabeko edaria lortuz eta heste infekzioak murriztuz.";
			break;
			case 8:
				texto="Zigurata, antzinako Mesopotamiako tenplu bat da, piramide mailakatu forma duena. Sumertar, babiloniar eta asiriarrek erabili zituzten.\n\nZigurat sinpleenek oinarri arrunt bat zeukaten eta gailurrean tenplu bat zuten. Jainkoen bizilekutzat hartzen zuten. Apaizek soilik barnean sartzeko baimena zuten, jainkoen beharrei erantzuteko. Honek gizartearen aurrean botere handia ematen zien.\n\nBabelgo Dorrea Babiloniako ziguratari oinarrituta egon liteke.";
			break;
			case 9:
				texto="Sistema numerala eta posizionala, 60 zenbakia oinarritzat hartzen duena.\n\nZergatik erabiltzen zuten 60 zenbakia? Sumeriarrek hatz lodia erabiltzen zuten esku horren gainerako lau behatzen falangeak kontatzeko. Falange guztiak zenbatu zituztenerako(12 guztira), beste eskuko hatz bat altzatu eta berriro kontatzen hasten ziren. Hauxe da sistema honen jatorria, esku bateko 12 falange eta beste eskuko 5 hatz, guztira 60.\n\nGaur egun, sistema sexagesimala erabiltzen jarraitzen dugu denborak(orduak, minutuak eta segundoak), angeluak(graduak), dozenak eta abar neurtzeko. ";
			break;
			case 10:
				texto="Sumertarrek ez zuten egur edo harririk beraz, lokatza erabili behar izan zuten eraikuntzak egiteko(adobezko adreiluak).\n\nAdreiluzko teilatuak egin ahal izateko, erdi-puntuko arkua eta kanoi-ganga asmatu zituzten(arku asko dira, bata bestearen atzetik). Modu horretan, espazio estu eta luzeak sortzeko kapazak izan ziren.\n\nErdi-puntuko arkua, erromatar artean erabili zen, baita bertatik eratorri ziren estilo guztietatik ere, adibidez, arkitektura erromanikoan.";
			break;
			case 11:
				texto = "Antzinako Mesopotamia astronomiaren sorlekutzat hartzen da. Sumertarrek jada Venus, Merkurio, Marte Jupiter eta Saturno ezagutzen zituzten, guztiak begi hutsez ikus daitezkeenak.\n\nAstroen behaketari esker, 12 hilabetetako eguzki egutegi bat eta bi urtaro(uda eta negua) sortu zituzten. Gainera, zodiakoaren 12 konstelazioei izena jarri zieten, astrologiaren jatorria dena.";
			break;
			case 12:
				texto="Poema Gilgamex munduko literatur lanik antzinakoena da.\n\nBertan, Uruk hiriko erregea zen Gilgamex-en abenturak kontatzen dira, hilezkortasunaren bila.\n\nGainera, uholde unibertsalaren gaia agertzen zen, lehenengo aldiz.";
			break;
			case 13:
				texto="Duela 4.500 urte, Lagash eta Umma hiri sumeriarrak gerra batean sartu ziren, mende bat baino gehiago iraun zuena. Idatzizko testigantzak ditugun lehendabiziko guda da.\n\nGerra hau, 'Putreen estela'-n dokumentatua agertzen da, Lagasheko erregeak Ummako erregearen aurka lortutako garaipena gogoratzeko harri grabatua da.Bertan, Lagashen soldaduak, hilotzez beteta dagoen lurzoruan formazioan desfilatzen dira eta haien inguruan, txakurrak eta putreak doaz.";
			break;
			case 14:
				texto="Sargon Akadekoa, Sargon Handia bezala ere ezaguna, historian Inperio bat sortu zuen lehen erregea izan zen. Inperio horretako hiriburua Akad izan zen.\n\nElezaharraren arabera, Sargon jaio zenean, ibaian saski baten barruan abandonatua izan zen eta lorezain batek topatu zuen. Erregearen koparia izanik, boterea lortu eta armada handi bat sortu zuen, bere anbizioa mundu guztia menderatzea baitzen.\n\nMesopotamia osoa konkistatu eta bateratu zuen, bere armadaren nagusitasun militarrari esker, jada arkuak eta geziak erabiltzen zituena.";
			break;
			case 16:
				texto="Botere politikoa erlijiosotik bereizten da.\n\nAurretik, gobernariek, euren pertsonan, botere politiko eta espirituala batzen zituzten. Hemendik aurrera, erregeak deituko dira eta euren boterea soilik politikoa da.\n\nJauregiak sortzen dira, bizileku eta ordezkari papera izanez.";
			break;
			case 17:
				texto="Ur-Nammu jeneral bat izan zen eta berari esker sumertar berpizkundea hasi zen.\n\nBere lorpen handienetako bat lehendabiziko idatzitako lege kodea sortzea izan zen(K.a. 2050 inguruan).\n\nLege kodea ez zegoen zigor fisikoan oinarrituta, kalteen konponketa ekonomikoan baizik.";
			break;
			case 18:
				texto="Hammurabiren Kodea lege multzo zaharrenetako bat da.\n\nLege hauek, K.a. 1750ean idatzi ziren 2,4 metro altuera duen harrizko hilarri batean. Gaur egun, Parisko Louvre Museoan daude.\n\nTalioiaren legearen aplikazioaren oinarrituta dago(begia begi truk). Errugabetasun-presuntzioa ere aurreikusten du, akusatuak eta akusatzaileak frogak aurkeztu ahal dituztelako.";
			break;
			case 19:
				texto="Etxeak eta eraikinak adreiluz, lokatzez eta lastoz(adobez) egiten ziren. Baina euriagaz, lokatza desegiten zen eta hormak berreraiki behar zen.\n\nK.a. 3500 urtetik aurrera, adreiluak egostean harria bezain gogor bihurtzen ziren. Euria jasatzeko kapazak ziren eta, ondorioz, eraikin altuagoak, tenplu eta jauregi handiak eraikitzeko erabiltzen ziren.";
			break;
			case 20:
				texto="Babiloniako lorategi esekiak, antzinako munduko zazpi mirarietako bat ziren. Nabukodonosor II.ak bere emaztearentzat opari gisa eraiki zituen.\n\nMaila ezberdinetako terrazen gainean zeuden eta terrazetatik landaretza hostotsu bat irteten zen. Airean zinzilikatuta zeudela ematen zuten.\n\nHistorialari batzuek lorategi esekiak Ninive hirian kokatzen dituzte.";
			break;
			case 21: 
				texto="Gudu hau erabakigarria izan zen persiarrek Egipto bereganatu ahal izateko.\n\nPelusio hiriaren setioan, Kanbises II.-ei, egiptoar erresistentzia menderatzeko amarru bat bururatu zitzaion. Egipton katuak sakratuak zirenez, soldaduei agindu zien harrapatzeko eta katapultekin hirirantz jaurtitzeko. \n\nAnimaliak hiltzeko arriskuan zeudela ikustean, biztanleek amore eman zuten, erresistentziarik eman gabe.";
			break;
			case 22:
				texto="Herodoto greziar historialariaren arabera, persiarrek festa handiak ospatzen zituzten. Otorduetan janaria eskasa zegoen baina postre asko hartzen zituzten eta ardo asko edaten zuten negozioak egiten zituzten bitartean. \n\nBiharamunean, gaia edo tratua berriro aztertzen zuten, edan gabe.";
			break;
			case 23: 	
				texto="Itsasoko herriak itsasotik ekialdera iritsi zen tribu talde bat da. Bidean aurkitzen zituzten herri guztiak arpilatuz, mizenastarrak eta hititak bezalako zibilizazio eta inperioak desagerrarazi zituzten.\n\nEgiptoarrei ere eraso zieten, baina Deltako guduan menderatuak izan ziren.";
			break;
			case 24: 
				texto="Dario I.a(persiarra) Grezia konkistatzen saiatu zen(K.a. 492-490), baina Maratongo guduan garaitua izan zen.\n\nNagusitasun numerikoa izanda ere, greziarrek persiarrak garaitu zituzten euren diziplina, armadura eta, batez ere, nagusitasun taktikoari esker.\n\nElezaharraren arabera, garaitu ondoren, Miltiades greziar jeneralak Atenasera soldadu bat bidali zuen bere garaipenaren berri emateko. Bera, 42 kilometro korrika egin eta albistea eman ondoren, nekeak jota hil zen.\n\nHortik “maratoi” izena sortu zen.";
			break;
			case 25: 
				texto="Xerxes I.ak(Dario I.aren semea) bere aitaren heriotzagatik mendekatu nahi izan zuen Grezia berriro inbadituz, hamar urte geroago (K.a. 480-478).\n\nTermopiletako gudua, Atenasko arpilaketa eta Salamina eta Platea itsas gudua ospetsuak izan ziren. Azkenean, persiarrak garaituak izan ziren.";
			break;

		}//fin de switch
		// Activated before the lookup below, because GameObject.Find skips inactive objects and
		// would miss textoMasInfo if it sits inside the bubble.
		bocadillo.SetActive(true);
		GameObject.Find("textoMasInfo").GetComponent<Text>().text=texto;
	}//fin mesajes
}//fin de la clase
