/*
 * Lets the player drag horizontally to pan the main camera along the Rome timeline, and keeps the
 * epoch names, three pointer bars, the year label and a parallax star sky in step with the camera
 * x. Each frame, Update raycasts under the pointer, sets the speed for Shift or a two-finger
 * touch, and flags colliders whose names begin with "mi" as message points; a click on one then
 * shows its text through mensajes. OnMouseDrag moves and clamps the camera, saves its x in
 * g.camaraRoma for Start to restore, and reruns the update chain. auxV3 carries the camera x into
 * actualizaAño before actualizaCieloEstrellado overwrites it, so their order matters.
 */
using UnityEngine;
using UnityEngine.UI;

public class desplazarCamaraRoma : MonoBehaviour {
    private float pulsaHInicio;
    private float pulsaHDrag;
    private float posCielo;
    private float inc;
    private Transform camara;
    private float epocaInicio;
    private float epocaFinal;
    private float epocaDuracion;
    private float epocaDesplaza;
    private float civilizacionInicio;
    private float civilizacionFinal;
    private float civilizacionDuracion;
    private float civilizacionDesplaza;
    private float incCivilizacion;
    private float incEpoca;
    private Vector3 auxV3;
    public Texture2D cursorMano;
    private CursorMode cursorMode;
    private GameObject fondotactil;
    private GameObject bocadillo;
    private int dispara;
    private float desplazamiento;
    private Vector2 hotSpot = Vector2.zero;
    private GameObject bocadilloayuda;
    private bool cursorActivo;
    private int anio = 3400;

    void Awake() {
      // Looked up in Awake because GameObject.Find only returns active objects; the drag later
      // hides this bubble through the stored reference.
      bocadilloayuda = GameObject.Find ("BocadilloAyuda");
      // Starts cleared, so Update does not reset the cursor until a clickable object has set the
      // hand.
      cursorActivo = false;
    }

    // Use this for initialization
    void Start () {
      g.menuMesopotamia = false;
      camara = GameObject.Find ("mainCamera").transform;
      fondotactil = GameObject.Find ("fondoTactil");
      bocadillo = GameObject.Find ("Bocadillo");
      // Hidden only after its reference is taken, since Find could not locate it once inactive;
      // mensajes shows it again through this reference.
      bocadillo.SetActive (false);
      GameObject.Find ("tano").GetComponent<Text> ().text = anio.ToString();

      auxV3 = camara.position;
      // Restores the camera x that OnMouseDrag last saved in g, so the scene resumes where the
      // player left it.
      auxV3.x = g.camaraRoma;
      camara.position = auxV3;
      // Base x of the star sky; actualizaCieloEstrellado always offsets from this stored value, so
      // the shift does not accumulate.
      posCielo = GameObject.Find ("cieloEstrellado").transform.localPosition.x;

      civilizacionInicio = 525f;
      civilizacionFinal  = 647.6f;

      civilizacionDuracion = civilizacionFinal - civilizacionInicio;
      // A span of 122.6 gives about 4.894 pointer units per camera unit.
      incCivilizacion = 600.0f / civilizacionDuracion;
      // actualizaNombresEpocas sets the epoch range that actualizaPunteroEpocas reads, so it goes
      // first; actualizaAño must run before actualizaCieloEstrellado, which replaces the camera x
      // held in auxV3.
      actualizaNombresEpocas ();
      actualizaPunteroCivilizaciones ();
      actualizaPunteroEpocas ();
      actualizaAño ();
      actualizaPunteroMetales ();
      actualizaCieloEstrellado ();
    }

    // Update is called once per frame
    void Update () {
      string texto = "";
      g.nombre = "";
      // Cleared every frame so a target found in an earlier frame cannot open a message after the
      // pointer has moved off it.
      dispara = 0;
      if (Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift)) {
        desplazamiento = 10.0f;
      } else {
        desplazamiento = 1.0f;
      }
      // Two or more touches give the same tenfold speed as holding Shift.
      if (Input.touchCount > 1) {
        desplazamiento = 10.0f;
      }
      RaycastHit hit;
      if ( Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) ) {
        g.nombre = hit.collider.name;  // objeto pulsado
        // Substring needs collider names of at least two characters, and four for names starting
        // with mi.
        texto = g.nombre.Substring (0, 2);
      }

      if (texto == "mi") {  // mensajes informativos
        // Characters three and four hold the message number, so a collider named mi09 gives
        // dispara 9, the last case in mensajes.
        texto = g.nombre.Substring (2, 2);
        dispara = int.Parse(texto);
        Cursor.SetCursor (cursorMano, hotSpot, cursorMode);
        cursorActivo = true;
      } else {
        // cursorActivo makes the cursor reset happen once, when the pointer leaves a clickable
        // object, and not on every frame.
        if (cursorActivo) {
          Cursor.SetCursor (null, Vector2.zero, cursorMode);
          cursorActivo = false;
        }
      }
  }

    public void OnMouseDown () {
        pulsaHInicio = Input.mousePosition.x;
        // dispara holds what Update last found under the pointer; zero means nothing clickable.
        if (dispara != 0) {
          mensajes();
        }
    }

    public void OnMouseDrag () {
      bocadillo.SetActive (false);
      bocadilloayuda.SetActive (false);
			pulsaHDrag = Input.mousePosition.x;
			// Uses the pointer delta since the last drag frame; Shift or a second touch multiplies
			// it by ten. Scaled by the frame time of the 30 fps that g sets, not the measured one,
			// so it moves as far at any frame rate.
			float mov = (pulsaHDrag - pulsaHInicio) * desplazamiento;
			mov /= 30.0f;
			camara.Translate (Vector3.right * -mov, Space.World);
			auxV3 = camara.position;
      // Limits the camera to 520.1..600, the span that the epoch bands in actualizaNombresEpocas
      // cover; the clamped x goes back through auxV3 for actualizaAño and the sky.
      auxV3.x = Mathf.Clamp (auxV3.x, 520.1f, 600.0f);
      camara.position = auxV3;
			// Saved so Start can restore this position.
			g.camaraRoma = camara.position.x;
      actualizaNombresEpocas ();
      actualizaPunteroCivilizaciones ();
      actualizaPunteroEpocas ();
			actualizaAño ();
			actualizaPunteroMetales ();
			actualizaCieloEstrellado ();
			pulsaHInicio = pulsaHDrag;
    }
    //-------------------------------------------
    public void actualizaNombresEpocas () {
      // From 520.1 to 524.7 the range is 0..0, which holds no reachable camera x, so
      // actualizaPunteroEpocas leaves its pointer at 0.
      if (camara.position.x >= 520.1f && camara.position.x < 524.7f) {
        epocaInicio = 0f;
        epocaFinal = 0f;

        epocaDuracion = epocaFinal - epocaInicio;
        incEpoca = 600f/epocaDuracion;
        GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Jatorria:" ;
        GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Etruriarrak, K.a. 800-400";
     } else if (camara.position.x >= 524.7f && camara.position.x < 549f){
        epocaInicio = 524.7f;
        epocaFinal = 549f;

        epocaDuracion = epocaFinal - epocaInicio;
        incEpoca = 600f/epocaDuracion;
        GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Erroma, K.a. 753-K.o. 476" ;
        GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Monarkia, K.a. 753-509";
     } else if (camara.position.x >= 549f && camara.position.x < 597.5f){
        epocaInicio = 549f;
        epocaFinal = 597.5f;

        epocaDuracion = epocaFinal - epocaInicio;
        incEpoca = 600f/epocaDuracion;
        GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Erroma, K.a. 753-K.o. 476" ;
        GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Errepublika, K.a. 509-27 " ;
      } else if (camara.position.x >= 597.5f && camara.position.x <= 600.0f) {
        epocaInicio = 597.5f;
        epocaFinal = 647.6f;

        epocaDuracion = epocaFinal - epocaInicio;
        incEpoca = 600f/epocaDuracion;
        GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Erroma, K.a. 753-K.o. 476" ;
        GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Inperioa, K.a. 27 - K.o. 476";
      }
    }

    //-------------------------------------------
    public void actualizaPunteroCivilizaciones(){
      float incremento;
      Vector3 auxV3z = GameObject.Find ("puntero1").transform.localPosition;
      // Maps camera x across 525..647.6 onto 0..600; x = 586.3 gives 61.3 * 4.894, about 300.
      // Below 525 the pointer sits at 0, and the separate ifs cannot both match.
      if (camara.position.x >= civilizacionInicio && camara.position.x <= civilizacionFinal) {
          incremento = 600f/(civilizacionFinal-civilizacionInicio);
          auxV3z.x = (camara.position.x - civilizacionInicio) * incremento;
      } if (camara.position.x < civilizacionInicio) {
        auxV3z.x = 0f;
      } if (camara.position.x > civilizacionFinal) {
        auxV3z.x = 600f;
      }
      GameObject.Find ("puntero1").transform.localPosition = auxV3z;
    }

    //-------------------------------------------
    public void actualizaPunteroEpocas () {
      float incremento;
      Vector3 auxV3z = GameObject.Find ("puntero2").transform.localPosition;
      // Uses the band that actualizaNombresEpocas chose; in the 549..597.5 band, x = 573.25 gives
      // 24.25 * 600 / 48.5 = 300.
      if (camara.position.x >= epocaInicio && camara.position.x <= epocaFinal){
        incremento = 600f/(epocaFinal-epocaInicio);
        auxV3z.x = (camara.position.x - epocaInicio)*incremento;
      } else {
        auxV3z.x = 0f;
      }
      GameObject.Find ("puntero2").transform.localPosition = auxV3z;
    }

    //-------------------------------------------
    public void actualizaPunteroMetales () {
      Vector3 auxV3z = GameObject.Find ("puntero3").transform.localPosition;
      // The pointer's local x copies the camera's world x one to one.
      auxV3z.x = camara.position.x;
      GameObject.Find ("puntero3").transform.localPosition = auxV3z;
    }

    //-------------------------------------------
    public void actualizaAño () {
      anio = 6000;
      // Reads auxV3, not the camera, so callers must load auxV3 with the camera position first; x
      // = 549.9 truncates to 549 and shows 6000 - 5490 = 510.
      int dif = (int)auxV3.x;
      anio -= dif*10;

      GameObject.Find ("tano").GetComponent<Text> ().text = anio.ToString();
    }

    public void actualizaCieloEstrellado () {
    	// Parallax: the sky moves left by one seventieth of the camera x, so x = 560 shifts it 8
    	// units from posCielo.
    	inc = auxV3.x/70.0f;
    	// Overwrites auxV3 with the sky position, which is why this method runs after
    	// actualizaAño.
    	auxV3 = GameObject.Find ("cieloEstrellado").transform.localPosition;
    	auxV3.x = posCielo - inc;
    	GameObject.Find ("cieloEstrellado").transform.localPosition = auxV3;
    }

    public void mensajes () {
      string texto = "";
      // A number with no case leaves the text empty, but the bubble is still shown.
      switch (dispara) {
        case 1:  // ETRUSCOS
          texto =  "Etruriarrak hiri independienteetan bizi ziren, greziar polisen parekoetan. Muinoen gainean eraikitzen zituzten.\n\nErromatarrek, etruriar hiriak konkistatzean, etruriarren ohitura asko bereganatu zituzten, erromatar kulturaren oinarri izango zirenak.\n\nEtruriar emakumeek guztizko askatasuna zuten. Gizonen ekintza berdinetan aritzen ziren, oturuntzetan eta gimnastikako jokoetan parte-hartzea barne.";
          break;
        case 2:  // ROMA
          texto =  "Elezaharrak dioenez, Romulo eta Remo bikiek sortu zuten k.a. 753. urtean.\nSaski batean utzi zituzten ibai batean, baina bizirik iraun zuten otseme batek bularra eman zielako.\n\nHerrixka ezberdinak batu ziren '7 Muinoen Liga' osatuz, erromatarrak deiturikoa eta denborarekin, hiri-nukleo bat sortuko zuten: Erroma, zazpi muinoen hiria.\n\nErromatar kulturak maila guztietan jaso zuen etruriar eta greziar kulturaren eragina.";
          break;
        case 3:  // OSTIA
          texto =  "Ostia Tiber ibaiaren ahoan kokatuta dago. \n\nBere gatzagengatik, han kokatu ziren lehenengo erromatar gazitzeko (arrain kontserbak) eta garum saltsako faktoriak.\n\nHain zen gatza garrantzitsua, non soldadu eta funtzionario publikoei gatzarekin ordaintzen zitzaien. Handik dator gaztelerazko 'salario' hitza.";
          break;
        case 4:  // APIOVIA
          texto =  "Apio Claudiok Via Appia (galtzada armada azkar mugitzeko) eta Aqua Appia (lehenengo akueduktu erromatarra ura urrutitik ekartzeko) eraikitzeko agindua eman zuen.";
          break;
        case 5:  // PIRRO I
          texto =  "Gerra Pirrikoetan erromatar legioen nagusitasuna mazedoniar falangearen (greziar) aurka argi geratu zen, haien mugikortasun handiagoa zela medio.\n\nGainera, erromatarrek ikasi zuten greziar elefanteei aurka egiten, txerriak sutan botata: elefanteek beldurtuta korrika hasten ziren greziarrak zapalduz.";
          break;
        case 6:  // GERRAMARIOS
          texto =  "Gizon aberatsek ez zuten gerrara joan nahi, eta behartsuek ezin zituzten armak ordaindu, beraz, armada profesionalizatu zen: gizon guztiek izena eman zezaketen eta soldata ordaintzen zitzaien.\n\nErromari 25 urtez zerbitzua eman ondoren, erretiro hartzerakoan lurrak ematen zizkien.";
          break;
        case 7:  // CURIA HOSTILIA
          texto =  "Tulo Hostiliok Curia Hostilia eraiki zuen, eraikina zeinean senatua biltzen zen. \n\nErregeak adindunak osatutako kontseilu (senatua) bat zuen.";
          break;
        case 8:  // OCTAVIO
          texto =  "Octavio Augusto Erromako Enperadore bihurtu zen: Errepublikaren amaiera, Erromatar Inperioaren hasiera.";
          break;
        case 9:  // COLECTOR TARQUINO
          texto =  "Estolda Nagusiren eta Zirku Nagusiaren eraikuntza (k.a. 616 - 578).";
          break;
      }
 			bocadillo.SetActive (true);
 			GameObject.Find ("textoMasInfo").GetComponent<Text> ().text = texto;
    }
}
