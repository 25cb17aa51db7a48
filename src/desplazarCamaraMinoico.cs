/*
 * Lets the player drag horizontally to pan the main camera along a timeline, and keeps the
 * on-screen readouts in step with the camera's x position. Each frame, Update raycasts under the
 * pointer, sets the speed for Shift or a two-finger touch, and marks colliders whose names start
 * with "mi" as clickable; OnMouseDown then opens the matching text in a speech bubble. OnMouseDrag
 * moves and clamps the camera, stores its x in g so Start can restore it, and reruns the update
 * chain that Start runs. auxV3 is shared: actualizaAño reads the camera x left in it, and
 * actualizaCieloEstrellado then overwrites it, so that order must hold.
 */
using UnityEngine;
using UnityEngine.UI;

public class desplazarCamaraMinoico : MonoBehaviour {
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
    private int dispara;
    private int anio = 4000;
    private GameObject bocadillo;
    public float desplazamiento;
    private GameObject bocadilloayuda;
    private bool cursorActivo;
    private Vector2 hotSpot = Vector2.zero;

    void Awake() {
      // Looked up in Awake because GameObject.Find only returns active objects; the drag later
      // hides this bubble through the stored reference.
      bocadilloayuda = GameObject.Find ("BocadilloAyuda");
    }

    // Use this for initialization
    void Start () {
      g.menuMesopotamia = false;
      camara = GameObject.Find ("mainCamera").transform;
      fondotactil = GameObject.Find ("fondoTactil");
      bocadillo = GameObject.Find ("Bocadillo");
      // Hidden only after its reference is taken, since Find could not locate it once inactive;
      // mensajes reactivates it through this reference.
      bocadillo.SetActive (false);
      GameObject.Find ("tano").GetComponent<Text> ().text = anio.ToString();

      auxV3 = camara.position;
			// Restores the camera x that OnMouseDrag last saved in g, so coming back to this scene
			// resumes at the same point.
			auxV3.x = g.camaraMinoico;
			camara.position = auxV3;
      // Base x of the star sky; actualizaCieloEstrellado offsets from this stored value, not from
      // the sky's current position, so the shift does not accumulate between calls.
      posCielo = GameObject.Find ("cieloEstrellado").transform.localPosition.x;
      civilizacionInicio = 340.0f;
      civilizacionFinal  = 490f;
      civilizacionDuracion = civilizacionFinal - civilizacionInicio;
      // With 340 to 490 the span is 150, so this is 4 pointer units per camera unit.
      incCivilizacion = 600.0f / civilizacionDuracion;
      // actualizaNombresEpocas goes first because it sets epocaInicio and epocaFinal, which
      // actualizaPunteroEpocas reads; actualizaAño must come before actualizaCieloEstrellado,
      // which replaces the camera x held in auxV3.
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
        // Cleared every frame so a target found in an earlier frame cannot open a message after
        // the pointer has left it.
        g.nombre = "";
        dispara = 0;
        if (Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift)) {
          desplazamiento = 10.0f;
        } else {
          desplazamiento = 1;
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
        if (texto == "mi") {
          // Characters three and four hold the message number, so a collider named mi03 gives
          // dispara 3, the third case in mensajes.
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
			// Speed follows the pointer delta since the last drag frame times the frame time of the
			// 30 fps that g sets, not the measured one, so it moves as far at any frame rate;
			// pulsaHInicio is advanced at the end so deltas do not pile up.
			float mov = (pulsaHDrag - pulsaHInicio) * desplazamiento;
			mov /= 30.0f;
			camara.Translate (Vector3.right * -mov, Space.World);
			auxV3 = camara.position;
      // Keeps the camera between 320 and the civilization end at 490; the result goes back through
      // auxV3, so actualizaAño and the sky read the clamped x.
      auxV3.x = Mathf.Clamp (auxV3.x, 320, civilizacionFinal);
      camara.position = auxV3;
			// Saved so Start can restore this position.
			g.camaraMinoico = camara.position.x;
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
      // Below 340.1 the epoch range is set to 0..0, which excludes every camera x the clamp
      // allows, so actualizaPunteroEpocas puts its pointer at 0.
      if (camara.position.x < 340.1f) {
        epocaInicio = 0f;
        epocaFinal = 0f;
        GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Zibilizazioa Minoikoa, K.a. 2600-1100" ;
        GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Lehendabiziko kokalekuak, K.a. 6000-2600";
      } else if (camara.position.x >= 340.1f && camara.position.x < 400.1f){
        epocaInicio = 340.1f;
        epocaFinal = 400.1f;

        GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Zibilizazioa Minoikoa, K.a. 2600-1100" ;
        GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Antzinako Minoikoa edo Jauregiaurrekoa, K.a. 2600-2000" ;
      } else if (camara.position.x >= 400.1f && camara.position.x < 430.1f){
        epocaInicio = 400.1f;
        epocaFinal = 430.1f;

        epocaDuracion = epocaFinal - epocaInicio;
        incEpoca = 600.0f/epocaDuracion;
        GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Zibilizazioa Minoikoa, K.a. 2600-1100" ;
        GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Minoiko Erdikoa edo Protojauregikoa, K.a. 2000-1700";
      } else if (camara.position.x >= 430.1f && camara.position.x < 462.1f) {
        epocaInicio = 430.1f;
        epocaFinal = 462.1f;

        epocaDuracion = epocaFinal - epocaInicio;
        incEpoca = 600.0f/epocaDuracion;
        GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Zibilizazioa Minoikoa, K.a. 2600-1100" ;
        GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Minoiko Erdikoa - Jauregiberrikoa, K.a. 1700-1350";
      } else if (camara.position.x >= 462.1f && camara.position.x <= 490f) {
        epocaInicio = 462.1f;
        epocaFinal = 490f;

        epocaDuracion = epocaFinal - epocaInicio;
        incEpoca = 600.0f/epocaDuracion;
        GameObject.Find ("tepocas1").GetComponent<Text> ().text = "Zibilizazioa Minoikoa, K.a. 2600-1100" ;
        GameObject.Find ("tepocas2").GetComponent<Text> ().text = "Jauregiondoko Garaia, K.a. 1350-1100";
      }
    }

    //-------------------------------------------
    public void actualizaPunteroCivilizaciones(){
      float incremento;
      Vector3 auxV3z = GameObject.Find ("puntero1").transform.localPosition;
      // Maps camera x linearly onto 0..600 across 340..490; for example x = 415 gives (415 - 340)
      // * 4 = 300. The three ifs are separate, but their ranges do not overlap, so only one
      // assigns.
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
      // Uses the band that actualizaNombresEpocas chose; in the 400.1..430.1 band, x = 415.1 gives
      // 15 * 20 = 300, the middle of the 600-unit bar.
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
      // = 415.7 truncates to 415 and shows 6000 - 4150 = 1850.
      int dif = (int)auxV3.x;
      anio -= dif*10;

      GameObject.Find ("tano").GetComponent<Text> ().text = anio.ToString();
    }

    public void actualizaCieloEstrellado () {
    	// Parallax: the sky moves left by one seventieth of the camera x, so x = 420 shifts it 6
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
        case 1:  // Palacio de Knossos
          texto =  "Knossosko jauregia K.a. 1950 inguruan eraiki zen eta, hainbat lurrikara jasan ondoren, berreraiki zuten. \n\nBere egitura oso konplexua izategatik eta gela eta korridore ugari egotegatik Kretako labirinto mitikoarekin parekatzen da.\n\nBi ahoko aizkora (labris) ugariz apaindua zegoen eta hortik dator “labirinto” izena.";
          break;
        case 2:  // toros labrys
          texto =  "Zezenaren kultura zibilizazio minoikoarekin lotzen da.\n\nHaientzat, zezenak indarra eta emankortasuna irudikatzen zituen. Zezen-ikuskizunen bitartez jaiak ospatzen zituzten.\n\nMinotauroaren labirintoaren elezaharra ere Kretatik dator.";
          break;
        case 3:  // Thera
          texto =  "Thera sumendiaren eztandak (Kretatik gertu) Krakatoa sumendiak baino 10 aldiz indar handiagoa izan zuen eta, ondorioz, tsunami bat sortu zuen, Kreta uhartea suntsitu zuena.\n\nAditu askok Atlantidaren amaiera tsunami honekin lotzen dute.";
          break;
        case 4:  // Pueblos del Mar
          texto =  "Itsasoko herriak, itsasotik ekialdera iritsi zen tribu talde bat da. Bidean aurkitzen zituzten herri guztiak arpilatuz, mizenastarrak eta hititak bezalako zibilizazio eta inperioak desagerrarazi zituzten.\n\nEgiptoarrei ere eraso zieten, baina Deltako guduan menderatuak izan ziren.";
          break;
      }
 			bocadillo.SetActive (true);
 			GameObject.Find ("textoMasInfo").GetComponent<Text> ().text = texto;
    }
}
