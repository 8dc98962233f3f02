/*
 * Drives the camera handlers, the LookAt script and the particle stopper a frame at a time, then
 * checks the results through CamarasActivas, transform.forward and isPlaying.
 */
using Xunit;

/// <summary>
/// Cameras, LookAt and the particles; then the automatic camera chain.
/// </summary>
public class Camaras : Prueba
  {
    [Fact]
    public void UiPresionarCamara_MuestraUnaVistaYOcultaLasDemas()
      {
        this.Fotograma();
        // After the first frame, exactly one view shows: rotating camera 0.
        Assert.Equal(new[] { "CamarasRotatorias[0]" }, this.Escena.CamarasActivas());
        this.Escena.MenuOtros.UiPresionarCamara3();
        this.Fotograma();
        Assert.Equal(new[] { "Camara[1]" }, this.Escena.CamarasActivas());
        this.Escena.MenuOtros.UiPresionarCamara1();
        this.Fotograma();
        Assert.Equal(new[] { "CamarasRotatorias[0]" }, this.Escena.CamarasActivas());
        this.Escena.Gravedad.Camara2();
        this.Fotograma();
        Assert.Equal(new[] { "CamarasRotatorias[1]" }, this.Escena.CamarasActivas());
      }

    [Fact]
    public void CamarasAuto_LaCadenaPasaLaVistaYUnaFijaLaDetiene()
      {
        // Animation event names in the order they fire. Each moves the view to the next rotating
        // camera, and Camara1 at index 5 wraps to (5 + 1) % 6 = 0.
        string[] eventos = { "Camara2", "Camara3", "Camara4", "Camara5", "Camara6", "Camara1" };
        for (int index = 0; index <= 5; ++index)
          {
            this.Escena.Presionar(eventos[index]);
            this.Fotograma();
            Assert.Equal(new[] { "CamarasRotatorias[" + (index + 1) % 6 + "]" }, this.Escena.CamarasActivas());
          }
        // Once fixed view 8 is chosen, a later Camara2 event leaves Camara[6] showing instead of
        // moving the view.
        this.Escena.MenuOtros.UiPresionarCamara8();
        this.Escena.Gravedad.Camara2();
        this.Fotograma();
        Assert.Equal(new[] { "Camara[6]" }, this.Escena.CamarasActivas());
      }

    [Fact]
    public void LookAt_MiraAlObjetivoCadaFotograma()
      {
        this.Fotograma();
        UnityEngine.Vector3 mirada = this.Escena.LookAt.transform.forward;
        // The camera at (0, 5, 0) aims at (0, 0, 20): the offset is (0, -5, 20), of length √425 ≈
        // 20.62. Then the target moves to (-10, 5, 0), which gives yaw atan2(-10, 0) = -90°,
        // wrapped to 270°, so forward is (-1, 0, 0).
        float largo = System.MathF.Sqrt(5f * 5f + 20f * 20f);
        Assert.Equal(0.0f, mirada.x, 4);
        Assert.Equal(-5f / largo, mirada.y, 4);
        Assert.Equal(20f / largo, mirada.z, 4);
        this.Escena.LookAt.target.position = new UnityEngine.Vector3(-10f, 5f, 0.0f);
        this.Fotograma();
        mirada = this.Escena.LookAt.transform.forward;
        Assert.Equal(-1f, mirada.x, 4);
        Assert.Equal(0.0f, mirada.y, 4);
        Assert.Equal(0.0f, mirada.z, 4);
      }

    [Fact]
    public void PararParticulas_LasParaElPrimerSegundoYLuegoLasDeja()
      {
        // Playing from the constructor, the particles are stopped on the first frame. A Play half
        // a second later is stopped again. A Play a little over a second after the first frame
        // keeps going.
        UnityEngine.ParticleSystem particulas = this.Escena.PararParticulas.particles;
        Assert.True(particulas.isPlaying);
        this.Fotograma();
        Assert.False(particulas.isPlaying);
        this.Escena.Esperar(0.5f);
        particulas.Play();
        this.Fotograma();
        Assert.False(particulas.isPlaying);
        this.Escena.Esperar(0.6f);
        particulas.Play();
        this.Escena.Esperar(0.5f);
        Assert.True(particulas.isPlaying);
      }
  }
