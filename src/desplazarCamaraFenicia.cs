/*
 * Lets the user drag the camera sideways along the Phoenician timeline and derives the whole
 * timeline display from the camera's x. Each drag step moves the camera, clamps it between 450.1
 * and 585.4, and stores x in g.camaraFenicia. It then refreshes the era labels, two ruler
 * pointers, a marker, the year label and the star sky's parallax. A pre-settlement span is
 * followed by two eras, the last one ending at civilizacionFinal. Hovering a collider named "mi"
 * plus two digits and then pressing opens one of eight texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class desplazarCamaraFenicia : MonoBehaviour
{
    /// <summary>
    /// pulsaHInicio is the pointer x from the press or the last drag step, so each step moves by
    /// the increment since then. posCielo is the sky's starting local x.
    /// </summary>
    float pulsaHInicio, pulsaHDrag, posCielo;
    float inc;
    Transform camara;
    /// <summary>
    /// Replaced at the end of Start by the year derived from the camera x.
    /// </summary>
    int anio = 3400;
    /// <summary>
    /// epocaInicio and epocaFinal are written by actualizaNombresEpocas and read by
    /// actualizaPunteroEpocas, which therefore runs after it.
    /// </summary>
    float epocaInicio, epocaFinal, epocaDuracion, epocaDesplaza;
    float civilizacionInicio, civilizacionFinal, civilizacionDuracion, civilizacionDesplaza;
    float incCivilizacion, incEpoca;
    /// <summary>
    /// Holds the camera position after Start or a drag step. actualizaAño and
    /// actualizaCieloEstrellado read its x, and the latter then overwrites it with the sky's
    /// position.
    /// </summary>
    Vector3 auxV3;
    public Texture2D cursorMano;
    private CursorMode cursorMode = CursorMode.Auto;
    private Vector2 hotSpot = Vector2.zero;
    GameObject fondotactil;
    /// <summary>
    /// Marker number taken from the collider under the pointer this frame; 0 when there is none.
    /// </summary>
    int dispara;
    GameObject bocadillo;
    /// <summary>
    /// It is public, so the Inspector shows it, but Update overwrites it every frame with 1 or 10.
    /// </summary>
    public float desplazamiento;
    GameObject bocadilloayuda;
    /// <summary>
    /// Lets the default cursor be restored once when the pointer leaves a marker, not on every
    /// frame.
    /// </summary>
    bool cursorActivo;
    private void Awake()
    {
        bocadilloayuda = GameObject.Find("BocadilloAyuda");
    }
    // Use this for initialization
    void Start()

    {
        g.menuMesopotamia = false;      //para no volver al menu interactivo de Mesopotamia estando en otra civilizacion
        camara = GameObject.Find("mainCamera").transform;
        fondotactil = GameObject.Find("fondoTactil");
        bocadillo = GameObject.Find("Bocadillo");
        // The reference is kept because GameObject.Find does not return the bubble once it is
        // inactive.
        bocadillo.SetActive(false);
        GameObject.Find("tano").GetComponent<Text>().text = anio.ToString();
        //colocamos la cámara en la misma posición donde estaba cuando acabe de ver la civilización anterior
        auxV3 = camara.position;
        // Not clamped here; only drags clamp x.
        auxV3.x = g.camaraFenicia;
        camara.position = auxV3;

        posCielo = GameObject.Find("cieloEstrellado").transform.localPosition.x;
        //para la regla de medir los civilizaciones
        civilizacionInicio = 480.1f;
        civilizacionFinal = 585.4f; //finalFenicia
        civilizacionDuracion = civilizacionFinal - civilizacionInicio;
        incCivilizacion = 600f / civilizacionDuracion;
        // Same order as in OnMouseDrag: era bounds before the era pointer, and the year before the
        // sky update overwrites auxV3.
        actualizaNombresEpocas();
        actualizaPunteroCivilizaciones();
        actualizaPunteroEpocas();
        actualizaAño();
        actualizaPunteroMetales();
        actualizaCieloEstrellado();

    }
    // Update is called once per frame
    void Update()
    {
        // Cleared every frame, so a press acts only on a marker under the pointer now.
        string nombreDevuelto = "";
        g.nombre = "";
        dispara = 0;
        //acelerar desplazamiento
        if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            desplazamiento = 10f;
        else
            desplazamiento = 1f;
        //si se toca la pantalla con dos dedos se desplaza más rápido
        if (Input.touchCount > 1)
            desplazamiento = 10f;

        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            g.nombre = hit.collider.name;
            nombreDevuelto = g.nombre.Substring(0, 2);
        }
        if (nombreDevuelto == "mi")
        {
            // For example, a name beginning "mi03" gives marker 3.
            nombreDevuelto = g.nombre.Substring(2, 2);
            dispara = int.Parse(nombreDevuelto);
            Cursor.SetCursor(cursorMano, hotSpot, cursorMode);
            cursorActivo = true;
        }
        else
        {
            // Also taken when the ray hits a collider that is not a marker, or nothing at all.
            if (cursorActivo)
            {
                Cursor.SetCursor(null, Vector2.zero, cursorMode);
                cursorActivo = false;
            }
        }
    }

    public void OnMouseDown()
    {
        pulsaHInicio = Input.mousePosition.x;
        // A press starts a drag from this x, and opens the bubble only when a marker is under the
        // pointer.
        if (dispara != 0)
            mensajes();
    }


    public void OnMouseDrag()
    {
        //desplazar a la derecha o a la izquierda
        //quiero que al desplazar en horizontal se desplace a la velocidad igual que la posición del dedo
        //aplicación tactil
        bocadillo.SetActive(false);
        bocadilloayuda.SetActive(false);
        pulsaHDrag = Input.mousePosition.x;
        float tamañoMovimiento = pulsaHDrag - pulsaHInicio;
        tamañoMovimiento *= desplazamiento;      //si se toca con dos dedos 
        // Scaled by the frame time of the 30 fps that g sets, not the measured one, so the same
        // finger movement moves the camera as far at any frame rate.
        tamañoMovimiento /= 30f;
        // Negative, so dragging right moves the camera toward lower x and the scene follows the
        // finger.
        camara.Translate(Vector3.right * -tamañoMovimiento, Space.Self);
        auxV3 = camara.position;
        // The lower bound, 450.1, is where the first era range starts, so some range in
        // actualizaNombresEpocas always matches.
        auxV3.x = Mathf.Clamp(auxV3.x, 450.1f, civilizacionFinal);
        camara.position = auxV3;
        // Read back by Start to restore the view.
        g.camaraFenicia = camara.position.x;

        actualizaNombresEpocas();
        actualizaPunteroCivilizaciones();
        actualizaPunteroEpocas();
        actualizaAño();
        actualizaPunteroMetales();
        actualizaCieloEstrellado();
        pulsaHInicio = pulsaHDrag;
    }

    public void actualizaNombresEpocas()
    {
        // The 0/0 bounds keep puntero2 at 0 over this span. Because both values are floats, 600f /
        // 0 gives positive infinity rather than throwing.
        if (camara.position.x >= 450.1f && camara.position.x < 480.1f)
        {
            epocaInicio = 0f;
            epocaFinal = 0f;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600f / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Feniziarrak";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Lehenengo kokalekuak, K.a. 5000-1200";
        }
        if (camara.position.x >= 480.1f && camara.position.x < 518.6f)
        {
            epocaInicio = 480.1f;
            epocaFinal = 518.6f;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600f / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Feniziarrak, K.a. 1200-146";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Tiroko Garaia, K.a. 1200-700";
        }
        // The range is closed at civilizacionFinal, so the clamp maximum still falls in this era.
        if (camara.position.x >= 518.6f && camara.position.x <= civilizacionFinal)
        {
            epocaInicio = 518.6f;
            epocaFinal = civilizacionFinal;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600f / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Feniziarrak, K.a. 1200-146";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Kartagoko Kolonia, K.a. 814-146 ";
        }
    }

    /// <summary>
    /// Puts the pointer at 0 at civilizacionInicio and maps toward 600 using a width measured from
    /// 480. At x = 585.4 it gives 105.3 × 600 / 105.4 ≈ 599.4; below 480 it is 0.
    /// </summary>
    public void actualizaPunteroCivilizaciones()
    {
        float inc;
        Vector3 auxV3 = GameObject.Find("puntero1").transform.localPosition;
        if (camara.position.x >= 480f && camara.position.x <= civilizacionFinal)
        {
            inc = 600 / (civilizacionFinal - 480f);
            auxV3.x = (camara.position.x - civilizacionInicio) * inc;
        }
        if (camara.position.x < 480f)
            auxV3.x = 0f;
        if (camara.position.x > civilizacionFinal)
            auxV3.x = 600.0f;

        GameObject.Find("puntero1").transform.localPosition = auxV3;
    }

    /// <summary>
    /// Maps the camera's place inside the current era onto 0–600. For example, in the era from
    /// 480.1 to 518.6, x = 499.35 gives 19.25 × 600 / 38.5 = 300.
    /// </summary>
    public void actualizaPunteroEpocas()
    {
        float inc;
        Vector3 auxV3 = GameObject.Find("puntero2").transform.localPosition;
        if (camara.position.x >= epocaInicio && camara.position.x <= epocaFinal)
        {
            inc = 600f / (epocaFinal - epocaInicio);
            auxV3.x = (camara.position.x - epocaInicio) * inc;
        }
        else
            auxV3.x = 0f;

        GameObject.Find("puntero2").transform.localPosition = auxV3;
    }

    public void actualizaPunteroMetales()
    {
        Vector3 auxV3 = GameObject.Find("puntero3").transform.localPosition;
        // puntero3 follows the camera's world x unit for unit.
        auxV3.x = camara.position.x;
        GameObject.Find("puntero3").transform.localPosition = auxV3;
    }
    public void actualizaAño()
    {
        // The year is 6000 minus ten times the truncated camera x: x = 450.1 gives 1500, x = 518.6
        // gives 820, and x = 585.4 gives 150.
        anio = 6000;
        int desplaz = (int)auxV3.x;
        anio -= (desplaz * 10);
        GameObject.Find("tano").GetComponent<Text>().text = anio.ToString();
    }

    public void actualizaCieloEstrellado()
    {
        // The sky shifts left one unit per 70 camera units, using the camera x before the field is
        // overwritten.
        inc = auxV3.x / 70;
        auxV3 = GameObject.Find("cieloEstrellado").transform.localPosition;
        auxV3.x = posCielo - inc;
        GameObject.Find("cieloEstrellado").transform.localPosition = auxV3;
    }
    /// <summary>
    /// Texts exist for marker numbers 1 to 8. Any other number opens the bubble with empty text.
    /// </summary>
    public void mensajes()
    {
        string mensaje = "";
        switch (dispara)
        {
            case 1:
                mensaje = "Feniziarrek beste guztiei falta zitzaien zerbait zuten: zedrozko zura (itsasontziak eraikitzeko).\n\nZura papiro-orriengatik trukatzen zuten.\n\nGreziarrek Gebali Biblos izena eman zioten. K.a. 1200. urtean hiriburu feniziarra bihurtuko zen.";
                break;
            case 2:
                mensaje = "Feniziarrak ezagunak ziren lapagorrietatik ateratzen zituzten oihal koloregaiengatik.\n\nGrezieraz, molusku honen izena, phoinikes, molusku bera saltzen zuen herritik dator (feniziarrak).";
                break;
            case 3:
                mensaje = "Feniziar alfabetoa 22 hizkiz osatuta zegoen (kontsonanteak guztiak).\n\nHedatze azkarra izan zuen bere erraztasunagatik: ikur bakoitzak soinu bat errepresentatzen zuen, beste idazkera batzuk, ordea, hieroglifikoa bezala, ikasteko zailak ziren karaktere asko eta oso ezberdinak erabiltzen zituztelako.\n\nAlfabeto moderno batzuk honetatik eratorritakoak dira, esate baterako, arabiar, hebrear, etruriar, greziar edo latindar alfabetoak, etab.";
                break;
            case 4:
                mensaje = "Kartago Tiroko emigrante feniziarrek sortu zuten Afrikako iparraldean.\n\nGreziako eta Erromako hiririk garrantzitsuenekin lehiatu zen.\n\nBere sorrera Eneidan kontatzen da (Virgilio olerkari erromatarraren obra), zeinean Dido erreginari idi baten larruarekin estali ahal zuen bezainbeste lur eman zioten. Didok larrua tira oso finetan moztu zuen, lur-eremu handia lortuz eta Kartago hiria sortuz.";
                break;
            case 5:
                mensaje = "Feniziarrek gazitzeari ekin zioten Andaluziako hegoaldean, non arraina gatzari esker mantentzen lortzen zuten.\n\nArrainen erraiak erabiltzen zituzten (asteetan zehar irakitakoak usain-belar anitzekin) 'garum' izeneko saltsa bat lortzeko, erromatarrek asko estimatzen zutena eta jaki asko laguntzeko erabiltzen zutena (ketchuparen antzeko zerbait).";
                break;
            case 6:
                mensaje = "(K.a. 264 - 241) Erromaren eta Kartagoren arteko gerra. \n\nKartagok amore ematen du (Egada Uharteetako Gudua).";
                break;
            case 7:
                mensaje = "(K.a. 218 - 201) Hanibalek Alpeak zeharkatzen ditu elefanteekin eta Erromaraino iristen da.\n\nGerra galtzen du Zamako Guduan. Berriro borrokatzea debekatzen zaie.";
                break;
            case 8:
                mensaje = "(K.a. 149 - 146) Erromak eraso egiten die numidetatik denfendatzeagatik.\n\nKartagoren guztizko txikizioa, mendebaldeko feniziarren amaiera.";
                break;
        }
        // The bubble is shown before textoMasInfo is looked up, because GameObject.Find skips
        // inactive objects.
        bocadillo.SetActive(true);
        GameObject.Find("textoMasInfo").GetComponent<Text>().text = mensaje;
    }
}
