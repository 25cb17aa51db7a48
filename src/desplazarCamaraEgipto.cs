/*
 * Lets the user drag the camera sideways along the Egyptian timeline and keeps the timeline's UI
 * in step with the camera's x position. Each drag step moves and clamps the camera, saves its x in
 * g.camaraEgipto, and then runs the six actualiza methods. Those methods turn that x into the era
 * labels, two ruler pointers, a third marker, the year label and a parallax offset for the star
 * sky. Every frame, Update raycasts under the pointer: a collider named "mi" plus two digits sets
 * dispara and shows the hand cursor, and a press while dispara is set opens the speech bubble with
 * that marker's text. Start restores the saved x and runs the same refresh, so the view reopens
 * where it was left.
 */
using UnityEngine;
using UnityEngine.UI;

public class desplazarCamaraEgipto : MonoBehaviour
{
    /// <summary>
    /// pulsaHInicio holds the pointer x from the press or from the previous drag step, so each drag
    /// step moves by the increment since then, not since the press. posCielo is the sky's local x
    /// captured in Start and is the base for the parallax offset.
    /// </summary>
    float pulsaHInicio, pulsaHDrag, posCielo;
    float inc;
    /// <summary>
    /// Found by name in Start; every refresh method reads its world x.
    /// </summary>
    Transform camara;
    /// <summary>
    /// Start shows 4000 first, but the actualizaAño call at the end of Start replaces it with the
    /// year derived from the camera x.
    /// </summary>
    int anio = 4000;
    /// <summary>
    /// Bounds of the era that holds the camera x. actualizaNombresEpocas writes them and
    /// actualizaPunteroEpocas reads them, so the first must run before the second.
    /// </summary>
    float epocaInicio, epocaFinal, epocaDuracion, epocaDesplaza ;
    float civilizacionInicio, civilizacionFinal, civilizacionDuracion, civilizacionDesplaza;
    float incCivilizacion, incEpoca;
    /// <summary>
    /// Scratch vector. After Start or a drag step it holds the camera position, and actualizaAño
    /// and actualizaCieloEstrellado read its x as the camera x. The pointer methods declare a local
    /// auxV3 that shadows this field, so they leave it alone.
    /// </summary>
    Vector3 auxV3;
    public Texture2D cursorMano;
    private CursorMode cursorMode = CursorMode.Auto;
    private Vector2 hotSpot = Vector2.zero;
    GameObject fondotactil;
    /// <summary>
    /// Marker number parsed from the collider under the pointer this frame; 0 means no marker.
    /// </summary>
    int dispara;
    /// <summary>
    /// Kept as a reference because Start deactivates the bubble, and GameObject.Find returns only
    /// active objects, so it could not be looked up again to reopen it.
    /// </summary>
    GameObject bocadillo;
    /// <summary>
    /// Drag multiplier, 1 or 10, recomputed every frame in Update.
    /// </summary>
    float desplazamiento;
    GameObject bocadilloayuda;
    /// <summary>
    /// True while the hand cursor is set, so the default cursor is restored once on leaving a
    /// marker rather than on every frame.
    /// </summary>
    bool cursorActivo;
    private void Awake()
    {
        // Looked up in Awake, while it is still active in the scene; after a drag hides it,
        // GameObject.Find could no longer return it.
        bocadilloayuda = GameObject.Find("BocadilloAyuda");
    }
    // Use this for initialization
    void Start()

    {
        g.menuMesopotamia = false;      //para no volver al menu interactivo de Mesopotamia estando en otra civilizacion
        camara = GameObject.Find("mainCamera").transform;
        fondotactil = GameObject.Find("fondoTactil");
        bocadillo = GameObject.Find("Bocadillo");
        // Found before being hidden; it stays hidden until a marker is pressed.
        bocadillo.SetActive(false);
        GameObject.Find("tano").GetComponent<Text>().text = anio.ToString();
        //colocamos la cámara en la misma posición donde estaba cuando acabe de ver la civilización anterior
        auxV3 = camara.position;
        // Only drags clamp x, so the saved value is used here as it is.
        auxV3.x = g.camaraEgipto;
        camara.position = auxV3;

        posCielo = GameObject.Find("cieloEstrellado").transform.localPosition.x;
        //para la regla de medir los civilizaciones
        civilizacionInicio = 220f;
        civilizacionFinal = 597f; //finalEgipto                  
        civilizacionDuracion = civilizacionFinal - civilizacionInicio;
        incCivilizacion = 600f / civilizacionDuracion;
        // Same refresh sequence and order as in OnMouseDrag. actualizaNombresEpocas must run
        // before actualizaPunteroEpocas, and actualizaAño before actualizaCieloEstrellado, which
        // overwrites auxV3.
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
        // Reset every frame, so g.nombre and dispara describe only what is under the pointer in
        // this frame.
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
            // Only the first two characters of the hit collider's name decide whether it is a
            // marker.
            nombreDevuelto = g.nombre.Substring(0, 2);
        }
        if (nombreDevuelto == "mi")
        {
            // Characters 2 and 3 give the marker number; for example, a name beginning "mi07"
            // gives "07", which int.Parse turns into 7.
            nombreDevuelto = g.nombre.Substring(2, 2);
            dispara = int.Parse(nombreDevuelto);
            Cursor.SetCursor(cursorMano, hotSpot, cursorMode);
            cursorActivo = true;
        }
        else
        {
            // The cursor is restored when the pointer leaves the marked objects, whether it is over
            // another collider, such as the touch background, or over nothing.
            if (cursorActivo)
            {
                Cursor.SetCursor(null, Vector2.zero, cursorMode);
                cursorActivo = false;
            }
        }
    }

    /// <summary>
    /// Unity calls this when a press lands on this object's collider. Recording the x here makes
    /// the first drag step measure from the press point.
    /// </summary>
    public void OnMouseDown()
    {
        pulsaHInicio = Input.mousePosition.x;
        // The bubble opens only if the pointer is over a marker in the current frame.
        if (dispara != 0)
            mensajes();
    }


    /// <summary>
    /// Unity calls this every frame while the button stays held after a press on this object's
    /// collider.
    /// </summary>
    public void OnMouseDrag()
    {
        //desplazar a la derecha o a la izquierda
        //quiero que al desplazar en horizontal se desplace a la velocidad igual que la posición del dedo
        //aplicación tactil
        bocadillo.SetActive(false);
        // Any drag hides both the info bubble and the help bubble.
        bocadilloayuda.SetActive(false);
        pulsaHDrag = Input.mousePosition.x;
        float tamañoMovimiento = pulsaHDrag - pulsaHInicio;
        tamañoMovimiento *= desplazamiento;
        // Scaled by the frame time of the 30 fps that g sets, not the measured one, so the same
        // finger movement moves the camera as far at any frame rate. For example, a 30 px move at
        // ×10 moves the camera 10 units.
        tamañoMovimiento /= 30f;
        // The sign is negative so the scene follows the finger: dragging right moves the camera
        // toward lower x, along its own local right axis.
        camara.Translate(Vector3.right * -tamañoMovimiento, Space.Self);
        auxV3 = camara.position;
        // The bounds 100.1 and 597 (civilizacionFinal) match the first and last ranges in
        // actualizaNombresEpocas, so some era block always applies.
        auxV3.x = Mathf.Clamp(auxV3.x, 100.1f, civilizacionFinal);
        camara.position = auxV3;
        // Saved so that Start can put the camera back here the next time this view opens.
        g.camaraEgipto = camara.position.x;

        actualizaNombresEpocas();
        actualizaPunteroCivilizaciones();
        actualizaPunteroEpocas();
        actualizaAño();
        actualizaPunteroMetales();
        actualizaCieloEstrellado();
        // The next drag step measures from this point.
        pulsaHInicio = pulsaHDrag;
    }

    /// <summary>
    /// The ranges are half-open and contiguous from 100 to 597, and the last one also holds x ==
    /// 597, the clamp maximum, so at most one block applies.
    /// </summary>
    public void actualizaNombresEpocas()
    {
        if (camara.position.x >= 100f && camara.position.x < 200.1f)
        {
            // With both bounds at 0, the range test in actualizaPunteroEpocas fails for every x of
            // at least 100.1, so puntero2 sits at 0 throughout this span before the civilization.
            epocaInicio = 0f;
            epocaFinal = 0f;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Lehendabiziko kokalekuak, K.a. 6000-4000";
        }
        // tepocas1 gets the same text in every block; only tepocas2 names the era.
        if (camara.position.x >= 200.1f && camara.position.x < 270.1f)
        {
            epocaInicio = 200.1f;
            epocaFinal = 270.1f;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Aro Aurredinastikoa, K.a. 4000-3300";
        }
        if (camara.position.x >= 270.1f && camara.position.x < 290.1f)
        {
            epocaInicio = 270.1f;
            epocaFinal = 290.1f;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600 / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Aro Protodinastikoa, K.a. 3300-3100";
        }
        if (camara.position.x >= 290.1f && camara.position.x < 330.1f)
        {
            epocaInicio = 290.1f;
            epocaFinal = 330.1f;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600 / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Aro Arkaikoa, K.a. 3100-2700";
        }
        if (camara.position.x >= 330.1f && camara.position.x < 381.1f)
        {
            epocaInicio = 330.1f;
            epocaFinal = 381.1f;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600 / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Inperio Zaharra, K.a. 2700-2190";
        }
        if (camara.position.x >= 381.1f && camara.position.x < 396.02f)
        {
            epocaInicio = 381.1f;
            epocaFinal = 396.02f;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600 / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Tarteko Lehen Aroa, K.a. 2190-2040";
        }
        if (camara.position.x >= 396.02f && camara.position.x < 425.1f)
        {
            epocaInicio = 396.02f;
            epocaFinal = 425.1f;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600 / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Inperio Ertaina, K.a. 2040-1750";
        }
        if (camara.position.x >= 425.1f && camara.position.x < 445.1f)
        {
            epocaInicio = 425.1f;
            epocaFinal = 445.1f;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600 / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Tarteko Bigarren Aroa, K.a. 1750-1550";
        }
        if (camara.position.x >= 445.1f && camara.position.x < 493.1f)
        {
            epocaInicio = 445.1f;
            epocaFinal = 493.1f;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600 / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Inperio Berria, K.a. 1550-1070";
        }
        if (camara.position.x >= 493.1f && camara.position.x < 535.1f)
        {
            epocaInicio = 493.1f;
            epocaFinal = 535.1f;
            epocaDuracion = epocaFinal - epocaInicio;
            incEpoca = 600 / epocaDuracion;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Tarteko Hirugarren Aroa, K.a. 1070-650";
        }
        if (camara.position.x >= 535.1f && camara.position.x < 566.8f)
        {
            epocaInicio = 535.1f;
            epocaFinal = 566.8f;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Aro Berantiarra, K.a. 650-332";
        }
        if (camara.position.x >= 566.8f && camara.position.x <= 597f)
        {
            epocaInicio = 566.8f;
            epocaFinal = 597f;
            GameObject.Find("tepocas1").GetComponent<Text>().text = "Egiptoko Zibilizazioa, K.a. 4000-30";
            GameObject.Find("tepocas2").GetComponent<Text>().text = "Aro Helenistikoa, K.a. 332-30";
        }
    }

    /// <summary>
    /// Maps camera x linearly from 200.1–597 onto 0–600. For example, x = 398.55 gives 198.45 × 600
    /// / 396.9 = 300. The two later tests pin the pointer at 0 or 600 outside that span.
    /// </summary>
    public void actualizaPunteroCivilizaciones()
    {
        float inc;
        // This local shadows the auxV3 field, which keeps the camera position for actualizaAño.
        Vector3 auxV3 = GameObject.Find("puntero1").transform.localPosition;
        if (camara.position.x >= 200.1f && camara.position.x <= civilizacionFinal)
        {
            inc = 600 / (civilizacionFinal - 200.1f);
            auxV3.x = (camara.position.x - 200.1f) * inc;
        }
        if (camara.position.x < 200.1f)
            auxV3.x = 0f;
        if (camara.position.x > civilizacionFinal)
            auxV3.x = 600.0f;

        GameObject.Find("puntero1").transform.localPosition = auxV3;
    }

    /// <summary>
    /// Maps the camera's place inside the current era onto 0–600. For example, in the era from
    /// 290.1 to 330.1, x = 310.1 gives 20 × 15 = 300.
    /// </summary>
    public void actualizaPunteroEpocas()
    {
        float inc;
        Vector3 auxV3 = GameObject.Find("puntero2").transform.localPosition;
        if (camara.position.x >= epocaInicio && camara.position.x <= epocaFinal)
        {
            // Reached only when epocaInicio ≤ x ≤ epocaFinal; the 0/0 bounds fail that test, so
            // the divisor is never zero here.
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
        // puntero3 takes the camera's world x directly, one unit for each camera unit.
        auxV3.x = camara.position.x;
        GameObject.Find("puntero3").transform.localPosition = auxV3;
    }
    public void actualizaAño()
    {
        // The year is 6000 minus ten times the truncated camera x. Over the clamp range, x = 100.1
        // gives 5000 and x = 597 gives 30.
        anio = 6000;
        // This reads the field, so it must run after the field has been set to the camera position
        // and before actualizaCieloEstrellado replaces it.
        int desplaz = (int)auxV3.x;
        anio -= (desplaz * 10);
        GameObject.Find("tano").GetComponent<Text>().text = anio.ToString();
    }

    public void actualizaCieloEstrellado()
    {
        // The sky moves one unit left for every 70 camera units; for example, x = 140 shifts it 2
        // units from posCielo. This reads the camera x before the next line overwrites the field.
        inc = auxV3.x / 70;
        auxV3 = GameObject.Find("cieloEstrellado").transform.localPosition;
        auxV3.x = posCielo - inc;
        GameObject.Find("cieloEstrellado").transform.localPosition = auxV3;
    }
    /// <summary>
    /// Fills the bubble with the text for marker numbers 1 to 11. Any other number leaves the text
    /// empty but still opens the bubble.
    /// </summary>
    public void mensajes()
    {
        string mensaje = "";
        switch (dispara)
        {
            case 1:
                mensaje = "Egiptoarrak Niloren ur-goraldiei begira bizi ziren.\n\nNilometroa eraikuntza mailakatu edo putzu bat zen eta bere funtzioa ibaiaren uren maila neurtzea zen.\n\nHorrek aukera ematen zuen lurrak lantzeko une egokia jakiteko, uzta oneko urtea izango zen jakiteko eta zergen ordainketa zehazteko.";
                break;
            case 2:
                mensaje = "Narmer (edo Menes), lehen faraoi handia izan zen. Bere agintaldian, Goi eta Behe Egiptoko lurraldeak bateratu zituen. Bere ikurrean bi eskualdeetako koroen batasuna agertzen zen. \n\nArmada boteretsu bat sortu zuen nomadengandik babesteko.\n\nMenfis hiria fundatu zuen (hiriburu gisa) eta Krokodilopolis ere bai. Hiri hau krokodilo bat gurtzeko eraiki zuen (tradizioaren arabera, krokodilo batek Narmerri bizia salbatu zion, geroago liztor baten ziztadagatik hil zen arren).";
                break;
            case 3:
                mensaje = "Egiptoko artean, forma sinplifikatu eta profilezko marrazkiak erablitzen ziren. Gizonezkoen irudiak okre gorriz margotuak ziren eta emakumezkoenak, alderantziz, okre horiz.\n\nIrudien tamaina handienetik txikienera aldatzen zen, hierarkiaren arabera: faraoia, basailuak, esklaboak.\n\nEseritako estatuetan eskuek belaunen gainean beti egon behar zuten.";
                break;
            case 4:
                mensaje = "Hilen Liburua testu erlijioso eta magikoen sorta bat zen, heriotzaren ondoren azken epaiketa gainditu eta zeruan sartzen laguntzen zuena.\n\nHil eta gero, hildakoa bere bihotzaren pisuaren arabera epaitzen zen, bekaturik ez zuela egin zin egiten zuen bitartean (ez hiltzea, ez lapurtzea, adulteriorik ez egitea, jainkoa gurtzea, etab.).";
                break;
            case 5:
                mensaje = "Ramses II.a (K.a. 1279-1213), Egiptoko azken faraoi handia izan zen. Gutxienez, 152 seme-alaba eduki zituen (90 urterekin hil zen).\n\nBere gudurik garrantzitsuena, hititen aurkako Kadeshko gudua izan zen. Han, berdindu egin zuten eta, ondorioz, bake itun bat sinatu zuten. Gerrako berriemailekin lehenbiziko gudua izan zen eta gerra-gurdi kopururik handiena mugitu zen (5000 baino gehiago).";
                break;
            case 6:
                mensaje = "Niloren Deltako gudua (K.a. 1178) historiako lehendabiziko itsas gudu erregistratua izan zen. Gudu horretan, Ramses III.ak itsasoko herriak geldiarazi zituen, diseinu berriko itsasontziak izateari esker (arieteak brankan eta borrokarako kofa mastaren goialdean).";
                break;
            case 7:
                mensaje = "K.a. 1152an, historiako lehenbiziko greba egin zen, Erregeen araneko artisauek lan egiteari uko egin ziotenean. Haien kexa zen ez jasotzea behar zuten janaririk edo arroparik.\n\nPromesak ez ziren bete eta grebak aurrera jarraitu zuen, langileen herria desagertu zen arte.";
                break;
            case 8:
                mensaje = "Gudu hau erabakigarria izan zen persiarrek Egipto bereganatzeko.\n\nPelusio hiriaren setioan, Kanbises II-ei egiptoar erresistentzia menderatzeko amarru bat bururatu zitzaion: : Egipton katuak sakratuak zirenez, soldaduei agindu zien harrapatzeko eta katapultekin hirirantz jaurtitzeko. Animaliak hiltzeko arriskuan zeudela ikustean, biztanleek amore eman zuten, erresistentziarik eman gabe.";
                break;
            case 9:
                mensaje = "Ptolomeo II.ak Alexandriako itsasargia (Munduko Zazpi Mirarietako bat) eraiki zuen Faros uhartean.\n\nAlexandriako Liburutegia ere sortu zuen (Museidon deitua musen omenez). Ia milioi bat liburu daude liburutegian.\n\nEuklides (geometria), Aristarko (astronomia) eta Eratostenes (lurraren diametroa kalkulatu zuena), jakintsu handien garaia izan zen.";
                break;
            case 10:
                mensaje = "Rosetta harria antzinako Egiptoko harri bat da non dekretu baten inskripzioa hiru idazkera ezberdinetan agertzen den: hieroglifikoan, demotikoan eta antzinako grekoan. \n\nHorri esker, 1822an Jean-François Champollionek egiptoar testu hieroglifikoak deszifratzea lortu zuen.";
                break;
            case 11:
                mensaje = "Kleopatra ospetsua izan zen kultura handiko emakumea eta oso erakargarria izateagatik. \n\nEgiptoko erregina izatea lortu zuen bere 12 urteko anaia Ptolomeo XIII.arekin ezkonduz (geroago Ptolomeo hil egin zen). Julio Zesar limurtu zuen (baina gero hil egin zen), bere 10 urteko beste anaia Ptolomeo XIV.arekin ezkondu zen (geroago, senarra hiltzeko agindua eman zuen) eta, azkenean, Marko Antonio erromatar kontsularekin ezkondu zen.\n\nMarko Antonioren heriotzaren ostean, Kleopatrak bere buruaz beste egin zuen eta Egipto Erromako probintzia bihurtu zen.";
                break;
        }
        // The bubble is activated before the text lookup. GameObject.Find skips inactive objects,
        // so a label inside the hidden bubble would not be found if the order were reversed.
        bocadillo.SetActive(true);
        GameObject.Find("textoMasInfo").GetComponent<Text>().text = mensaje;
    }
}
