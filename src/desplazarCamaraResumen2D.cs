/*
 * Pans the camera over a summary timeline and drives a map whose animation frame, year label and
 * sliding summary panel all follow the camera x. Update only records the collider under the
 * pointer in g.nombre, while OnMouseDown and OnMouseDrag move the camera. The map animator is
 * frozen at speed 0, and actualizaMapa scrubs it using the year that actualizaAño computes.
 * mapaAl100, mapaAl50 and mapaAl0 switch the map between opaque, faint and hidden, and show only
 * the buttons for the other modes.
 */
using UnityEngine;
using UnityEngine.UI;

public class desplazarCamaraResumen2D : MonoBehaviour {
    private float pulsaHInicio;
    private float pulsaHDrag;
    private float anio;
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
    private float desplazamiento;
    private Vector2 hotSpot = Vector2.zero;
    public GameObject panelresumen;
    private int esca = 15;
    public GameObject bmapa50;
    public GameObject bmapa100;
    public GameObject bresumen;
    public GameObject panelmapa;
    private float mianio;
    private int mapavisible;
    private Animator mianimator;
    private int ano;

    void Awake() {
    }

    // Use this for initialization
    void Start () {
      camara = GameObject.Find ("mainCamera").transform;
      fondotactil = GameObject.Find ("fondoTactil");
      mianimator = GameObject.Find ("PanelMapa").GetComponent<Animator> ();
      // Speed 0 freezes the animation, so the visible frame is set only by the normalized time
      // that actualizaMapa passes to Play.
      mianimator.speed = 0.0f;
      GameObject.Find ("tano").GetComponent<Text> ().text = anio.ToString() + "ka";
      bresumen.SetActive (false);
      bmapa50.SetActive (true);
      bmapa100.SetActive (true);
      panelmapa.SetActive (false);

      civilizacionInicio = 0f;
      civilizacionFinal  = 600f;

      civilizacionDuracion = civilizacionFinal - civilizacionInicio;
      incCivilizacion = 600.0f / civilizacionDuracion;
      // auxV3 is still zero here, so the year starts at 6000 and the map at normalized time 0.
      actualizaAño ();
      actualizaPunteroMetales ();
    }

    // Update is called once per frame
    void Update () {
        string texto = "";
        g.nombre = "otro";
        RaycastHit hit;
        if ( Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) ) {
          g.nombre = hit.collider.name;  // objeto pulsado
        }
        // Substring needs a name of at least two characters; "otro" stands when the ray hits
        // nothing.
        texto = g.nombre.Substring (0, 2);
        desplazamiento = 1;
    }

    public void OnMouseDown () {
      pulsaHInicio = Input.mousePosition.x;
    }

    public void OnMouseDrag () {
			pulsaHDrag = Input.mousePosition.x;
			float mov = (pulsaHDrag - pulsaHInicio) * desplazamiento;
			// The frame time of the 30 fps that g sets, not the measured one, so the same drag
			// moves as far at any frame rate.
			mov /= 30.0f;

			camara.Translate (Vector3.right * -mov, Space.World);
			auxV3 = camara.position;


      // The clamp to the 0..600 civilization range is narrowed to 0..40 by the next checks, so 40
      // is the real end of the pan.
      auxV3.x = Mathf.Clamp (auxV3.x, civilizacionInicio, civilizacionFinal);
      if (auxV3.x < 0f) {
        auxV3.x = 0f;
      }
      if (auxV3.x > 40.0f) {
        auxV3.x = 40.0f;
      }

      camara.position = auxV3;

			// Runs while auxV3.x still holds the clamped camera x, before the lines below reuse
			// auxV3 for the panel position.
			actualizaAño ();
      mianio = 6000.0f;
      // esca 15 turns each camera unit into 150 years, and the panel x follows from that: camera x
      // 20 gives mianio 3000, cOeste 6000 - 1998 = 4002 and panel x 2, while x 0 puts the panel at
      // 2000.
      mianio -= auxV3.x * 10f * esca;
      float cOeste =  6000f-mianio*0.666f;
      auxV3.x = 4004f - cOeste;
      auxV3.y = 16.2f;
      auxV3.z = 0f;
      panelresumen.transform.localPosition = auxV3;
			actualizaPunteroMetales ();

			pulsaHInicio = pulsaHDrag;
    }

//-------------------------------------------
    public void actualizaPunteroMetales () {
      Vector3 auxV3z = GameObject.Find ("puntero3").transform.localPosition;
      // Scaled by esca, so the 0..40 camera range spans 0..600 on the bar.
      auxV3z.x = camara.position.x*esca;
      GameObject.Find ("puntero3").transform.localPosition = auxV3z;
    }

    //-------------------------------------------------
    public virtual void mapaAl100() {
        panelmapa.SetActive (true);
        actualizaMapa();
        // actualizaMapa runs before the alpha change, so the map shows the current year's frame as
        // soon as it appears.
        Color auxC = panelmapa.GetComponent<Image> ().color;
        auxC.a = 1f;
        panelmapa.GetComponent<Image> ().color = auxC;
        bresumen.SetActive(true);
        bmapa50.SetActive (true);
        bmapa100.SetActive (false);
    }
    //-------------------------------------------------
    public virtual void mapaAl50() {
        panelmapa.SetActive (true);
        actualizaMapa();
        Color auxC = panelmapa.GetComponent<Image> ().color;
        auxC.a = 0.2f;
        panelmapa.GetComponent<Image> ().color = auxC;
        bresumen.SetActive(true);
        bmapa50.SetActive (false);
        bmapa100.SetActive (true);
    }
    //--------------------------------------------------
    public virtual void mapaAl0() {
        panelmapa.SetActive (false);
        bresumen.SetActive(false);
        bmapa50.SetActive (true);
        bmapa100.SetActive (true);
    }

    //-------------------------------------------
    public void actualizaAño () {
      anio = 6000f;
      anio -= auxV3.x*10f*esca;
      ano = (int)anio;
      // Integer division drops the last digit: camera x 13.37 gives 3994.5, which is cast to 3994
      // and shown as 3990.
      ano = ano / 10 * 10;
      GameObject.Find ("tano").GetComponent<Text> ().text = ano.ToString();
      actualizaMapa();
    }
    //------------------------------------------
    public void actualizaMapa () {
      // ano / 10 is integer division; the result runs from 0 at year 6000 to 1 at year 0, for
      // example 3990 gives (600 - 399) / 600 = 0.335.
      float incremento = (600f-ano/10)/600f;
      mianimator.Play ("panelMapaGeografico", 0, incremento);
    }
}
