// Each test goes through the example's runner (Ejecutor), as the example joins the scripts. The
// engine's state and g's fields are static, so the tests of this one class run one at a time.
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Reads the scripts' effects only through Ejecutor's steps and the stub's scene list, looking
/// objects up by name after each step.
/// </summary>
public class PruebasEscenas {
	/// <summary>
	/// Unlike GameObject.Find this also returns inactive objects, so hidden panels can be checked;
	/// it throws if no object has the name, which fails the test.
	/// </summary>
	private static GameObject Objeto(string nombre) => GameObject.objetosEscena.First(o => o.name == nombre);
	private static float X(string nombre) => Objeto(nombre).transform.position.x;
	/// <summary>
	/// Only tano, tepocas1, tepocas2 and textoMasInfo get a Text in Ejecutor.Construir; any other
	/// name throws here.
	/// </summary>
	private static string Texto(string nombre) => Objeto(nombre).GetComponent<Text>().text;
	private static bool Activo(string nombre) => Objeto(nombre).activeSelf;

	[Fact]
	public void LaPresentacionPasaAlMenuTrasDosSegundosYMedio(){
		// Both values are set opposite to what is asserted afterwards, so the asserts show that
		// the script set them.
		Application.targetFrameRate = 0;
		QualitySettings.vSyncCount = 1;
		// The wait is real time: the stub's StartCoroutine sleeps through each WaitForSeconds
		// inside the step, and 2.45 leaves a little margin under two and a half seconds.
		Stopwatch reloj = Stopwatch.StartNew();
		new Ejecutor().Paso("g");
		Assert.True(reloj.Elapsed.TotalSeconds >= 2.45);
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(0, QualitySettings.vSyncCount);
		// Loading 11menuIni during the step makes Paso's loop build iniciaMenuIni's objects in the
		// same step. LoadScene drops every object not marked to survive, so MUSICA is found only
		// if it was marked.
		Assert.Equal("11menuIni", SceneManager.escenaCargada);
		Assert.True(Activo("MUSICA"));
		Assert.True(Activo("panelMenu"));
	}

	[Fact]
	public void ElMenuMuestraElPanelDeMenuYOcultaLaIntroduccion(){
		// Set true first so that the assert below shows the menu's start cleared it.
		g.menuMesopotamia = true;
		new Ejecutor().Paso("iniciaMenuIni");
		Assert.True(Activo("panelMenu"));
		Assert.False(Activo("panelIntroduccion"));
		Assert.False(g.menuMesopotamia);
	}

	[Fact]
	public void LasComparacionesEmpiezanSinEleccion(){
		// g's fields are static and outlive each Ejecutor, so they are dirtied here to show that
		// the scene's start resets them.
		g.civSel[0] = "Egipto";
		g.civSel[1] = "Roma";
		g.seleccion[9] = true;
		g.rpulsado = 1;
		g.rrpulsado = 2;
		new Ejecutor().Paso("inicioComparaciones");
		// Toggles start on, since isOn defaults to true, so every one of the eight being off shows
		// that the script switched them.
		Assert.All(Enumerable.Range(0, 8), i => Assert.False(Objeto(i.ToString()).GetComponent<Toggle>().isOn));
		Assert.False(Activo("bcomparar"));
		Assert.Equal(new[] {"", ""}, g.civSel);
		Assert.DoesNotContain(true, g.seleccion);
		Assert.Equal(9, g.rpulsado);
		Assert.Equal(9, g.rrpulsado);
		Assert.Equal("13comparaciones", g.regreso);
	}

	[Fact]
	public void LasComparacionesSoloCarganLaNuevaAlPedirla(){
		Ejecutor ejecutor = new Ejecutor();
		ejecutor.Paso("inicioComparaciones");
		// click sends Update and then OnMouseDown; the scene must not change without the refresh
		// flag.
		ejecutor.Paso("click");
		Assert.Equal("13comparaciones", SceneManager.escenaCargada);
		// 89comparaciones is in neither of Ejecutor's tables, so Paso builds nothing for it and
		// only the name changes.
		ejecutor.Paso("refresh");
		Assert.Equal("89comparaciones", SceneManager.escenaCargada);
		Assert.False(g.necesarioActualizar);
	}

	[Theory]
	[InlineData("Sumeria", 0f, 7965, 265.5f, "3350", 280.95f, 303.33f, "Sumertar Zibilizazioa, K.a. 3800-2334", "Uruk Aroa, K.a. 3800-2900")]
	[InlineData("Egipto", 100.1f, 6012, 300.5f, "3000", 151.78f, 156f, "Egiptoko Zibilizazioa, K.a. 4000-30", "Aro Arkaikoa, K.a. 3100-2700")]
	[InlineData("Fenicia", 450.1f, 1512, 500.5f, "1000", 116.13f, 317.92f, "Feniziarrak, K.a. 1200-146", "Tiroko Garaia, K.a. 1200-700")]
	[InlineData("Grecia", 440.1f, 2712, 530.5f, "700", 373.30f, 172.36f, "Antzinako Grezia, K.a. 776-146", "Aro Arkaikoa, K.a. 776-500")]
	[InlineData("Hititas", 435.1f, 762, 460.5f, "1400", 338.67f, 88.70f, "Hititar Inperioa, K.a. 1650-1200", "Erresuma Berria, K.a. 1430-1200")]
	[InlineData("Minoico", 320f, 2865, 415.5f, "1850", 302f, 308f, "Zibilizazioa Minoikoa, K.a. 2600-1100", "Minoiko Erdikoa edo Protojauregikoa, K.a. 2000-1700")]
	[InlineData("Roma", 520.1f, 1212, 560.5f, "400", 173.74f, 142.27f, "Erroma, K.a. 753-K.o. 476", "Errepublika, K.a. 509-27 ")]
	public void ArrastrarSituaLaLineaDeTiempoYSeRetomaAlVolver(string civ, float inicio, int pixeles, float x, string anio, float puntero1, float puntero2, string epoca1, string epoca2){
		Ejecutor ejecutor = new Ejecutor();
		ejecutor.Paso("desplazarCamara" + civ);
		// A drag far past the end stops the camera at the row's starting x.
		ejecutor.Paso("drag:100000");
		Assert.Equal(inicio, X("mainCamera"), 0.01f);
		// The rows move 30 pixels a unit: 7965 px from 0 gives 265.5, and 6012 px from 100.1 gives
		// 300.5.
		ejecutor.Paso("drag:-" + pixeles);
		Assert.Equal(x, X("mainCamera"), 0.01f);
		Assert.Equal(anio, Texto("tano"));
		Assert.Equal(epoca1, Texto("tepocas1"));
		Assert.Equal(epoca2, Texto("tepocas2"));
		Assert.Equal(puntero1, X("puntero1"), 0.01f);
		Assert.Equal(puntero2, X("puntero2"), 0.01f);
		Assert.Equal(x, X("puntero3"), 0.01f);
		Assert.Equal(-x / 70f, X("cieloEstrellado"), 0.01f);
		// Loading the menu drops these objects and the camera is rebuilt at x 0, so getting x back
		// again shows that the script keeps the position outside the scene's objects.
		ejecutor.Paso("iniciaMenuIni");
		ejecutor.Paso("desplazarCamara" + civ);
		Assert.Equal(x, X("mainCamera"), 0.01f);
		Assert.Equal(anio, Texto("tano"));
	}

	[Theory]
	[InlineData("Sumeria", 0f, 567f)]
	[InlineData("Egipto", 100.1f, 597f)]
	[InlineData("Fenicia", 450.1f, 585.4f)]
	[InlineData("Grecia", 440.1f, 585.4f)]
	[InlineData("Hititas", 435.1f, 480.1f)]
	[InlineData("Minoico", 320f, 490f)]
	[InlineData("Roma", 520.1f, 600f)]
	public void LaCamaraSeParaEnLosExtremosYVaDiezVecesMasRapidaConShiftODosDedos(string civ, float inicio, float final){
		// final is the stop at the far end of each timeline.
		Ejecutor ejecutor = new Ejecutor();
		ejecutor.Paso("desplazarCamara" + civ);
		ejecutor.Paso("drag:-100000");
		Assert.Equal(final, X("mainCamera"), 0.01f);
		ejecutor.Paso("drag:100000");
		Assert.Equal(inicio, X("mainCamera"), 0.01f);
		ejecutor.Paso("shift");
		ejecutor.Paso("drag:-30");
		// 30 px is one unit at plain speed, so ten times as fast gives inicio + 10.
		Assert.Equal(inicio + 10f, X("mainCamera"), 0.01f);
		// Shift is released before the two touches so that the next +10 comes from the touches
		// alone.
		ejecutor.Paso("noshift");
		ejecutor.Paso("touches:2");
		ejecutor.Paso("drag:-30");
		Assert.Equal(inicio + 20f, X("mainCamera"), 0.01f);
		ejecutor.Paso("touches:0");
		ejecutor.Paso("drag:-30");
		Assert.Equal(inicio + 21f, X("mainCamera"), 0.01f);
	}

	[Theory]
	[InlineData("Sumeria", "mi17", "Ur-Nammu jeneral bat")]
	[InlineData("Egipto", "mi11", "Kleopatra ospetsua")]
	[InlineData("Fenicia", "mi02", "Feniziarrak ezagunak ziren")]
	[InlineData("Grecia", "mi10", "Greziar mitologiaren arabera, Pandora")]
	[InlineData("Hititas", "mi02", "Borroka-orga arina")]
	[InlineData("Minoico", "mi03", "Thera sumendiaren")]
	[InlineData("Roma", "mi08", "Octavio Augusto")]
	public void UnaMarcaAbreSuBocadilloYSoloLasMarcasMi(string civ, string marca, string mensaje){
		Ejecutor ejecutor = new Ejecutor();
		ejecutor.Paso("desplazarCamara" + civ);
		// The box is put 10 units ahead of the camera on z, at the pointer, so the Update in this
		// step can find it with the ray test.
		ejecutor.Paso("over:" + marca);
		Assert.NotNull(Cursor.actual);
		ejecutor.Paso("click");
		Assert.True(Activo("Bocadillo"));
		Assert.StartsWith(mensaje, Texto("textoMasInfo"));
		ejecutor.Paso("drag:-3600");
		Assert.False(Activo("Bocadillo"));
		Assert.False(Activo("BocadilloAyuda"));
		Assert.Null(Cursor.actual);
		// Same number with another prefix: the asserts check that it opens no bubble.
		ejecutor.Paso("over:xx" + marca.Substring(2));
		ejecutor.Paso("click");
		Assert.False(Activo("Bocadillo"));
	}

	[Fact]
	public void ElResumenSigueLaCamaraEntre0Y40(){
		Ejecutor ejecutor = new Ejecutor();
		ejecutor.Paso("desplazarCamaraResumen2D");
		// One drag of 31 px sets the year text, the summary panel, the pointer and the map
		// animation's time, all checked below.
		ejecutor.Paso("drag:-31");
		Assert.Equal("5840", Texto("tano"));
		Assert.Equal(1896.77f, X("panelresumen"), 0.01f);
		Assert.Equal(15.5f, X("puntero3"), 0.01f);
		Assert.Equal(16f / 600f, Objeto("PanelMapa").GetComponent<Animator>().tiempoNormalizado, 0.0001f);
		ejecutor.Paso("drag:100000");
		// The camera stops at 0 and at 40 however far the drag goes, and at 40 the year reads 0.
		Assert.Equal(0f, X("mainCamera"));
		ejecutor.Paso("drag:-100000");
		Assert.Equal(40f, X("mainCamera"));
		Assert.Equal("0", Texto("tano"));
	}

	[Fact]
	public void LosBotonesDelMapaCambianSuTransparenciaYLosBotonesVisibles(){
		Ejecutor ejecutor = new Ejecutor();
		ejecutor.Paso("desplazarCamaraResumen2D");
		// map:N sends mapaAlN to the script's object, as the map buttons' clicks would.
		ejecutor.Paso("map:50");
		Assert.True(Activo("PanelMapa"));
		// The stub's Image starts at alpha 1, so 0.2 was set by mapaAl50.
		Assert.Equal(0.2f, Objeto("PanelMapa").GetComponent<Image>().color.a);
		Assert.Equal(new[] {true, false, true}, new[] {Activo("bresumen"), Activo("bmapa50"), Activo("bmapa100")});
		ejecutor.Paso("map:100");
		Assert.Equal(1f, Objeto("PanelMapa").GetComponent<Image>().color.a);
		Assert.Equal(new[] {true, true, false}, new[] {Activo("bresumen"), Activo("bmapa50"), Activo("bmapa100")});
		// Each row's three values are, in order, bresumen, bmapa50 and bmapa100.
		ejecutor.Paso("map:0");
		Assert.False(Activo("PanelMapa"));
		Assert.Equal(new[] {false, true, true}, new[] {Activo("bresumen"), Activo("bmapa50"), Activo("bmapa100")});
	}
}
