/*
 * Checks how the speed step, the slope flags and time set the scripts' static speeds, reading them
 * after frames played through Prueba's helpers. The step in ControlVelocidad and the flags
 * ScriptGravedad.Desaceleracion and Aceleracion pick a target in ScriptPrincipal.Velocidad.
 * VelocidadAnimacion then ramps toward that target, and the animator, the percentage and the wheel
 * spin follow it.
 */
using Xunit;

/// <summary>
/// Start, speed control, slopes, the ride animation and the wheels; then the speed
/// rules.
/// </summary>
public class Velocidad : Prueba
  {
    [Fact]
    public void Inicio_BajaLaVelocidadDe2A0YEmpiezaLaRampa()
      {
        this.Fotograma();
        // Before Inicio the animation runs at 2; the Inicio call on the next frame drops it to 0.
        Assert.Equal(2f, ScriptPrincipal.VelocidadAnimacion);
        this.Escena.Gravedad.Inicio();
        this.Fotograma();
        Assert.True(this.Escena.Principal.Iniciado);
        Assert.Equal(0.0f, ScriptPrincipal.VelocidadAnimacion);
        this.Escena.Principal.UiPresionarSumar();
        this.Escena.Esperar(0.5f);
        Assert.True(ScriptPrincipal.VelocidadAnimacion > 0.0f);
      }

    [Fact]
    public void SumarYRestar_CambianElPasoYLaRampaSigueAlObjetivo()
      {
        this.Arrancar(3);
        // Three presses give step 3, shown as "3"; the table below gives 5 for step 3 on the flat.
        Assert.Equal("3", this.Escena.Principal.TextoVelocidad.text);
        Assert.Equal(5f, ScriptPrincipal.Velocidad);
        float antes = ScriptPrincipal.VelocidadAnimacion;
        this.Escena.Esperar(10 * Escena.Fotograma);
        // Ten frames' worth of time moves the ramp up by 0.2, so about 0.02 a frame.
        Assert.Equal(antes + 0.2f, ScriptPrincipal.VelocidadAnimacion, 3);
        this.Escena.Esperar(5f);
        Assert.Equal(5f, ScriptPrincipal.VelocidadAnimacion);
        // 5 out of 7, the largest target in the table.
        Assert.Equal(5f / 7f, ScriptPrincipal.VelocidadPorcentaje, 5);
        // 1000 times the speed of 5, as the wheel test's 2000 matches the starting 2.
        Assert.Equal(5000f, ScriptRuedas.VelocidadRuedas);
        this.Escena.Principal.UiPresionarRestar();
        this.Fotograma();
        // One Restar takes step 3 to 2, whose flat target is 3.
        Assert.Equal("2", this.Escena.Principal.TextoVelocidad.text);
        Assert.Equal(3f, ScriptPrincipal.Velocidad);
        // At 120 fps a ramp wakes every other frame; the speed still only falls toward the target.
        float anterior = ScriptPrincipal.VelocidadAnimacion;
        // 300 frames of 1/120 s are 2.5 s of play, enough for the ramp to settle at 3.
        for (int index = 0; index < 300; ++index)
          {
            UnityEngine.Engine.PlayFrame(1f / 120f);
            Assert.True(ScriptPrincipal.VelocidadAnimacion <= anterior);
            anterior = ScriptPrincipal.VelocidadAnimacion;
          }
        Assert.Equal(3f, anterior);
      }

    [Fact]
    public void Pendientes_CambianLasBanderasYElObjetivo()
      {
        this.Arrancar(3);
        // Each slope call flips a flag: uphill moves step 3 from 5 to 3.5, the second ascent
        // clears it back to 5, and the first descent gives 6.
        this.Escena.Gravedad.PrimeraSubida();
        this.Fotograma();
        Assert.True(ScriptGravedad.Desaceleracion);
        Assert.Equal(3.5f, ScriptPrincipal.Velocidad);
        this.Escena.Gravedad.SegundaSubida();
        this.Fotograma();
        Assert.False(ScriptGravedad.Desaceleracion);
        Assert.Equal(5f, ScriptPrincipal.Velocidad);
        this.Escena.Gravedad.PrimeraBajada();
        this.Fotograma();
        Assert.True(ScriptGravedad.Aceleracion);
        Assert.Equal(6f, ScriptPrincipal.Velocidad);
      }

    [Fact]
    public void AnimacionTokaido_SigueVelocidadAnimacion()
      {
        this.Fotograma();
        Assert.Equal(2f, this.Escena.AnimacionTokaido.Animacion.GetFloat("Velocidad"));
        this.Escena.Gravedad.Inicio();
        this.Fotograma();
        Assert.Equal(0.0f, this.Escena.AnimacionTokaido.Animacion.GetFloat("Velocidad"));
      }

    [Fact]
    public void Ruedas_GiranConVelocidadRuedasLasDeLaViaUnaVezYMedia()
      {
        this.Fotograma();
        // At the starting animation speed of 2, the drive wheels turn 2000 degrees a second, so
        // one frame gives 2000 times its length.
        float motor = 2000f * Escena.Fotograma;
        Assert.Equal(motor, this.Escena.Ruedas.RuedaMotor[0].eulerAngles.z, 3);
        Assert.Equal(motor, this.Escena.Ruedas.RuedaMotor[1].eulerAngles.z, 3);
        Assert.Equal(motor * 1.5f, this.Escena.Ruedas.Ruedas[0].eulerAngles.z, 3);
        Assert.Equal(motor * 1.5f, this.Escena.Ruedas.Ruedas[87].eulerAngles.z, 3);
      }

    [Fact]
    public void VelocidadFun_TablaDePasosEnLlanoSubidaYBajada()
      {
        // Rows are steps -4 to 4 at index paso + 4; columns are flat, uphill and downhill. For
        // example, step -1 uphill reads row 3, column 1: -4.5.
        float[,] tabla =
          {
            { -6.5f, -7f, -4.5f },
            { -5f, -6f, -3.5f },
            { -3f, -4.5f, -2.2f },
            { -1f, -4.5f, -1f },
            { 0.0f, -4.5f, 4.5f },
            { 1f, 1f, 4.5f },
            { 3f, 2.2f, 4.5f },
            { 5f, 3.5f, 6f },
            { 6.5f, 4.5f, 7f }
          };
        for (int paso = -4; paso <= 4; ++paso)
          for (int pendiente = 0; pendiente <= 2; ++pendiente)
            {
              this.Escena.Principal.ControlVelocidad = paso;
              ScriptGravedad.Desaceleracion = pendiente == 1;
              ScriptGravedad.Aceleracion = pendiente == 2;
              this.Fotograma();
              Assert.Equal(tabla[paso + 4, pendiente], ScriptPrincipal.Velocidad);
            }
      }

    [Fact]
    public void VelocidadFun_LimitesDe4YMenos4YDesaceleracionGana()
      {
        // At the limits of 4 and -4 a press changes nothing, and its Sumar or Restar flag ends up
        // false.
        this.Escena.Principal.ControlVelocidad = 4f;
        this.Escena.Principal.UiPresionarSumar();
        this.Fotograma();
        Assert.Equal(4f, this.Escena.Principal.ControlVelocidad);
        Assert.False(this.Escena.Principal.Sumar);
        this.Escena.Principal.ControlVelocidad = -4f;
        this.Escena.Principal.UiPresionarRestar();
        this.Fotograma();
        Assert.Equal(-4f, this.Escena.Principal.ControlVelocidad);
        Assert.False(this.Escena.Principal.Restar);
        // With both flags set, the uphill column is the one used: step 3 gives 3.5 and step 0
        // gives -4.5.
        ScriptGravedad.Aceleracion = true;
        ScriptGravedad.Desaceleracion = true;
        this.Escena.Principal.ControlVelocidad = 3f;
        this.Fotograma();
        Assert.Equal(3.5f, ScriptPrincipal.Velocidad);
        this.Escena.Principal.ControlVelocidad = 0.0f;
        this.Fotograma();
        Assert.Equal(-4.5f, ScriptPrincipal.Velocidad);
      }

    [Fact]
    public void Rampa_TerminaEnElObjetivoYElPorcentajeEsPositivoHaciaAtras()
      {
        this.Arrancar(1);
        this.Escena.Esperar(2f);
        Assert.Equal(1f, ScriptPrincipal.VelocidadAnimacion);
        // Two Restar presses take step 1 to -1, whose target is -1; the percentage still comes out
        // as a positive 1/7.
        this.Escena.Principal.UiPresionarRestar();
        this.Fotograma();
        this.Escena.Principal.UiPresionarRestar();
        this.Escena.Esperar(3f);
        Assert.Equal(-1f, ScriptPrincipal.VelocidadAnimacion);
        Assert.Equal(1f / 7f, ScriptPrincipal.VelocidadPorcentaje, 5);
      }
  }
