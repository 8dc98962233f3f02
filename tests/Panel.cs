/*
 * Drives the control panel's handlers, mostly directly and sometimes through Presionar to exercise
 * the button locks. It checks the Animator flags, the interactable states and the speed text.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Harnesses, gates, the exit menu, mute, the links and the panel button;
/// then the harness and motor locks.
/// </summary>
public class Panel : Prueba
  {
    /// <summary>
    /// Reads each harness Animator's "Boton" flag, Arnes0 to Arnes3 in order.
    /// </summary>
    private bool[] Arneses()
      {
        return this.Escena.Arneses.Select(arnes => arnes.Animacion.GetBool("Boton")).ToArray();
      }

    [Fact]
    public void UiPresionarArnes_CierraLosArnesesEnLaEstacionParada()
      {
        this.Escena.Gravedad.Estacion();
        this.Arrancar(0);
        Assert.True(this.Escena.Principal.BotonArneses.interactable);
        // Null means the handler ran, since BotonArneses was interactable.
        Assert.Null(this.Escena.Presionar("UiPresionarArnes"));
        this.Escena.Esperar(1f);
        Assert.True(ScriptPrincipal.Arneses);
        Assert.Equal(new[] { true, true, true, true }, this.Arneses());
      }

    [Fact]
    public void Arneses_SiguenElOrdenDeRetraso()
      {
        this.Escena.Gravedad.Estacion();
        this.Arrancar(0);
        this.Escena.Principal.UiPresionarArnes();
        // Each check falls between two delays: 0.1 s, 0.35 s, 0.6 s and 0.85 s each add one
        // harness.
        this.Escena.Esperar(0.1f);
        Assert.Equal(new[] { true, false, false, false }, this.Arneses());
        this.Escena.Esperar(0.25f);
        Assert.Equal(new[] { true, true, false, false }, this.Arneses());
        this.Escena.Esperar(0.25f);
        Assert.Equal(new[] { true, true, true, false }, this.Arneses());
        this.Escena.Esperar(0.25f);
        Assert.Equal(new[] { true, true, true, true }, this.Arneses());
      }

    [Fact]
    public void BotonArneses_SoloEnLaEstacionYParadoBlancoDentroRojoFuera()
      {
        UnityEngine.UI.Button boton = this.Escena.Principal.BotonArneses;
        // Away from the station, the harness button is red and locked. At the station before
        // Inicio it is white but still locked, so Presionar is refused and Arneses stays false.
        this.Fotograma();
        Assert.False(boton.interactable);
        Assert.Equal(UnityEngine.Color.red, boton.image.color);
        this.Escena.Gravedad.Estacion();
        this.Fotograma();
        Assert.False(boton.interactable);
        Assert.Equal(UnityEngine.Color.white, boton.image.color);
        Assert.NotNull(this.Escena.Presionar("UiPresionarArnes"));
        Assert.False(ScriptPrincipal.Arneses);
        this.Escena.Gravedad.Inicio();
        this.Fotograma();
        Assert.True(boton.interactable);
        // Once the ride has accelerated for 0.2 s, the harness button locks again.
        this.Escena.Principal.UiPresionarSumar();
        this.Escena.Esperar(0.2f);
        Assert.False(boton.interactable);
      }

    [Fact]
    public void Puertas_SiguenSusBanderasYBloqueanElMotor()
      {
        this.Fotograma();
        Assert.True(this.Escena.Principal.BotonMotor.interactable);
        // An open entrance gate locks the motor, and so does the exit gate; closing both unlocks
        // it.
        this.Escena.Principal.UiPresionarEntrada();
        this.Fotograma();
        Assert.True(this.Escena.Entrada.Animacion.GetBool("Boton"));
        Assert.False(this.Escena.Principal.BotonMotor.interactable);
        this.Escena.Principal.UiPresionarEntrada();
        this.Escena.Principal.UiPresionarSalida();
        this.Fotograma();
        Assert.False(this.Escena.Entrada.Animacion.GetBool("Boton"));
        Assert.True(this.Escena.Salida.Animacion.GetBool("Boton"));
        Assert.False(this.Escena.Principal.BotonMotor.interactable);
        this.Escena.Principal.UiPresionarSalida();
        this.Fotograma();
        Assert.True(this.Escena.Principal.BotonMotor.interactable);
      }

    [Fact]
    public void BotonMotor_BloqueadoConLosArnesesAbiertos()
      {
        this.Escena.Gravedad.Estacion();
        this.Arrancar(0);
        // After the harness press, the motor button is locked, Presionar refuses UiPresionarSumar,
        // and the speed text stays "0".
        this.Escena.Principal.UiPresionarArnes();
        this.Fotograma();
        Assert.False(this.Escena.Principal.BotonMotor.interactable);
        Assert.NotNull(this.Escena.Presionar("UiPresionarSumar"));
        this.Fotograma();
        Assert.Equal("0", this.Escena.Principal.TextoVelocidad.text);
      }

    [Fact]
    public void MenuSalida_AbreCierraYCerrarJuegoSale()
      {
        // The exit menu's "Abrir" flag follows open and close.
        this.Escena.MenuOtros.UiPresionarBotonX();
        this.Fotograma();
        Assert.True(this.Escena.MenuSalida.Animacion.GetBool("Abrir"));
        this.Escena.MenuOtros.UiCerrarBotonX();
        this.Fotograma();
        Assert.False(this.Escena.MenuSalida.Animacion.GetBool("Abrir"));
        // UICerrarJuego reaches the static Application.quitting event; in the stub, Quit raises
        // only that event.
        bool cerrado = false;
        UnityEngine.Application.quitting += () => cerrado = true;
        this.Escena.MenuOtros.UICerrarJuego();
        Assert.True(cerrado);
      }

    [Fact]
    public void UiPresionarMute_SilenciaYDevuelveElVolumen()
      {
        // Each press toggles the listener volume between 0 and 1.
        this.Escena.MenuOtros.UiPresionarMute();
        Assert.Equal(0.0f, UnityEngine.AudioListener.volume);
        this.Escena.MenuOtros.UiPresionarMute();
        Assert.Equal(1f, UnityEngine.AudioListener.volume);
      }

    [Fact]
    public void Enlaces_AbrenSusDirecciones()
      {
        // The stub's OpenURL prints, so standard output is captured and restored in finally even
        // if a handler throws.
        System.IO.TextWriter consola = System.Console.Out;
        System.IO.StringWriter salida = new System.IO.StringWriter();
        System.Console.SetOut(salida);
        try
          {
            this.Escena.MenuOtros.UiPresionarSimulador();
            this.Escena.MenuOtros.UiPresionarTest();
          }
        finally
          {
            System.Console.SetOut(consola);
          }
        // Each link handler must have printed its OpenURL line.
        Assert.Contains("OpenURL market://search?q=pub:WelriBex", salida.ToString());
        Assert.Contains("OpenURL fb://page/1000000000000000", salida.ToString());
      }

    [Fact]
    public void Boton_PresionarYCortoLosCambiaYCerrarLimpiaAmbos()
      {
        // Both flags set by their own handlers; UiCerrar clears both together.
        this.Escena.Boton.UiPresionar();
        this.Escena.Boton.UiPresionarCorto();
        this.Fotograma();
        Assert.True(this.Escena.Boton.Animacion.GetBool("Boton"));
        Assert.True(this.Escena.Boton.Animacion.GetBool("BotonCorto"));
        this.Escena.Boton.UiCerrar();
        this.Fotograma();
        Assert.False(this.Escena.Boton.Animacion.GetBool("Boton"));
        Assert.False(this.Escena.Boton.Animacion.GetBool("BotonCorto"));
      }
  }
