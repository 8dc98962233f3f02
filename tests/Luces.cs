/*
 * Drives the bulb, spotlight and day/night handlers over timed frames. It reads the results from
 * the bulb array Luz, material emission colors, light colors, active flags and RenderSettings.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Bulbs, spotlights, day and night; then the bulb pattern and the spotlight rules.
/// </summary>
public class Luces : Prueba
  {
    /// <summary>
    /// The stub Material gives default Color (0, 0, 0, 0) for a name never set, which is neither
    /// white nor black, so matching either shows the script wrote it.
    /// </summary>
    private static UnityEngine.Color Emision(UnityEngine.Material material)
      {
        return material.GetColor("_EmissionColor");
      }

    [Fact]
    public void Bombillas_EncendidasSegunLuzYElInterruptorLasApagaTodas()
      {
        ScriptBombillas bombillas = this.Escena.Bombillas;
        // 72 frames in, the row is partly lit. Luz is copied because the bulbs keep changing.
        this.Escena.Esperar(1.2f);
        bool[] luz = (bool[]) bombillas.Luz.Clone();
        Assert.Contains(true, luz);
        Assert.Contains(false, luz);
        // Emission colors are compared with the pattern copied before this frame: white for a lit
        // bulb, black for an unlit one.
        this.Fotograma();
        for (int index = 0; index <= 7; ++index)
          {
            UnityEngine.Color esperado = luz[index] ? UnityEngine.Color.white : UnityEngine.Color.black;
            Assert.Equal(esperado, Luces.Emision(bombillas.ShaderLuzRoja[index]));
            Assert.Equal(esperado, Luces.Emision(bombillas.ShaderLuzAzul[index]));
            Assert.Equal(esperado, Luces.Emision(bombillas.ShaderLuzBlanca[index]));
          }
        // The first press blacks out LuzRoja and every bulb material and hides both gondola glows;
        // the second press brings LuzRoja and the glow back.
        this.Escena.MenuOtros.UiPresionarBombillas();
        this.Fotograma();
        Assert.Equal(UnityEngine.Color.black, Luces.Emision(bombillas.LuzRoja));
        Assert.All(bombillas.ShaderLuzRoja.Concat(bombillas.ShaderLuzAzul).Concat(bombillas.ShaderLuzBlanca), material => Assert.Equal(UnityEngine.Color.black, Luces.Emision(material)));
        Assert.False(this.Escena.MenuOtros.GlowGondola.activeSelf);
        Assert.False(this.Escena.MenuOtros.GlowGondola2.activeSelf);
        this.Escena.MenuOtros.UiPresionarBombillas();
        this.Fotograma();
        Assert.Equal(UnityEngine.Color.white, Luces.Emision(bombillas.LuzRoja));
        Assert.True(this.Escena.MenuOtros.GlowGondola.activeSelf);
        // At 30 fps too, Programa3's last sweep ends before Programa4 seeds its alternating pairs.
        while (UnityEngine.Time.time < 30f)
          {
            UnityEngine.Engine.PlayFrame(1f / 30f);
            // Time.time is the engine's running total, so this loop plays 1/30 s frames until 30 s
            // in all; past 26 s every frame must show one of the two alternating-pair patterns.
            if (UnityEngine.Time.time > 26f)
              Assert.Contains(string.Concat(bombillas.Luz.Select(luz => luz ? 1 : 0)), new[] { "11001100", "00110011" });
          }
      }

    [Fact]
    public void Programa1_LlenaYVaciaLaFilaDeUnaEnUna()
      {
        // Records each distinct pattern in turn, starting from all off, over 150 frames (2.5 s).
        System.Collections.Generic.List<string> estados = new System.Collections.Generic.List<string> { "00000000" };
        for (int index = 0; index < 150; ++index)
          {
            this.Fotograma();
            string estado = string.Concat(this.Escena.Bombillas.Luz.Select(luz => luz ? 1 : 0));
            if (estado != estados.Last())
              estados.Add(estado);
          }
        // The row fills from the left, then empties from the left: 17 states.
        string[] esperados =
          {
            "00000000", "10000000", "11000000", "11100000", "11110000", "11111000", "11111100", "11111110", "11111111",
            "01111111", "00111111", "00011111", "00001111", "00000111", "00000011", "00000001", "00000000"
          };
        // Only the first 17 recorded states are compared; anything after them is ignored.
        Assert.Equal(esperados, estados.Take(esperados.Length));
      }

    [Fact]
    public void Focos_Encienden_CambianDeColor_CicloYFlash()
      {
        ScriptMenuOtros menu = this.Escena.MenuOtros;
        // The spotlights start off.
        this.Fotograma();
        Assert.False(menu.LuzBase.gameObject.activeSelf);
        menu.UiPresionarFocos();
        this.Fotograma();
        Assert.True(menu.LuzBase.gameObject.activeSelf);
        Assert.True(menu.GlowBasefocos.gameObject.activeSelf);
        Assert.True(menu.Luzvagon1.gameObject.activeSelf);
        Assert.True(menu.Luzvagon2.gameObject.activeSelf);
        // Switching them on lights the lamp material and leaves LuzBase white.
        Assert.Equal(UnityEngine.Color.white, Luces.Emision(menu.LuzFarolas));
        Assert.Equal(UnityEngine.Color.white, menu.LuzBase.color);
        menu.UiPresionarFocosCambioColor();
        this.Fotograma();
        Assert.Equal(UnityEngine.Color.red, menu.LuzBase.color);
        // Through the cycle: yellow at 0.5 s, green at 1.5 s, red at 3.5 s.
        menu.UiPresionarFocosColores();
        this.Escena.Esperar(0.5f);
        Assert.Equal(UnityEngine.Color.yellow, menu.LuzBase.color);
        this.Escena.Esperar(1f);
        Assert.Equal(UnityEngine.Color.green, menu.LuzBase.color);
        this.Escena.Esperar(2f);
        Assert.Equal(UnityEngine.Color.red, menu.LuzBase.color);
        // Within 12 frames of the flash, LuzBase must be seen both on and off; afterwards its
        // color is white.
        menu.UiPresionarFlash();
        System.Collections.Generic.HashSet<bool> vistos = new System.Collections.Generic.HashSet<bool>();
        for (int index = 0; index < 12; ++index)
          {
            this.Fotograma();
            vistos.Add(menu.LuzBase.gameObject.activeSelf);
          }
        Assert.Equal(2, vistos.Count);
        Assert.Equal(UnityEngine.Color.white, menu.LuzBase.color);
      }

    [Fact]
    public void UiPresionarFocos_TrasUnColorVuelveABlancoYSigueEncendido()
      {
        ScriptMenuOtros menu = this.Escena.MenuOtros;
        // A color change followed by Focos still ends white and lit; a second Focos press switches
        // the spotlights off.
        menu.UiPresionarFocosCambioColor();
        menu.UiPresionarFocos();
        this.Fotograma();
        Assert.True(menu.LucesFocos);
        Assert.Equal(UnityEngine.Color.white, menu.LuzBase.color);
        menu.UiPresionarFocos();
        this.Fotograma();
        Assert.False(menu.LuzBase.gameObject.activeSelf);
      }

    [Fact]
    public void Flash_AlTerminarVuelveAlEstadoDeFocos()
      {
        ScriptMenuOtros menu = this.Escena.MenuOtros;
        menu.UiPresionarFocos();
        menu.UiPresionarFlash();
        this.Escena.Esperar(0.3f);
        // Focos is pressed again while the flash runs; half a second in, Flash has ended and the
        // spotlights are on.
        menu.UiPresionarFocos();
        this.Escena.Esperar(0.2f);
        Assert.False(menu.Flash);
        Assert.True(menu.LucesFocos);
        Assert.True(menu.LuzBase.gameObject.activeSelf);
      }

    [Fact]
    public void FocosColores_ElCicloParaCuandoOtroBotonLoLimpia()
      {
        ScriptMenuOtros menu = this.Escena.MenuOtros;
        menu.UiPresionarFocosColores();
        this.Escena.Esperar(1.5f);
        // Focos at 1.5 s into the cycle. 2.5 s later the index is 0, the light is white and
        // IniciarProgramaFocos is set.
        menu.UiPresionarFocos();
        this.Escena.Esperar(2.5f);
        Assert.Equal(0, menu.ColorIndice);
        Assert.Equal(UnityEngine.Color.white, menu.LuzBase.color);
        Assert.True(menu.IniciarProgramaFocos);
      }

    [Fact]
    public void UiPresionarDia_CambiaCieloSolYAmbiente()
      {
        ScriptMenuOtros menu = this.Escena.MenuOtros;
        // The first frame sets daytime in the static RenderSettings; UiPresionarDia switches sky,
        // sun and ambient to night.
        this.Fotograma();
        Assert.Same(menu.SkyBox1, UnityEngine.RenderSettings.skybox);
        Assert.True(menu.Sol.gameObject.activeSelf);
        Assert.Equal(menu.AmbienteDia, UnityEngine.RenderSettings.ambientLight);
        menu.UiPresionarDia();
        this.Fotograma();
        Assert.Same(menu.SkyBox2, UnityEngine.RenderSettings.skybox);
        Assert.False(menu.Sol.gameObject.activeSelf);
        Assert.Equal(menu.AmbienteNoche, UnityEngine.RenderSettings.ambientLight);
      }
  }
