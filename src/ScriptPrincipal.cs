/// <summary>
/// Controls speed. Sumar and Restar presses move ControlVelocidad one step within -4 to 4;
/// VelocidadFun turns that step plus ScriptGravedad's two flags into a target Velocidad, and
/// AceleracionFun ramps the static VelocidadAnimacion toward it in 0.02 steps. VelocidadAnimacion
/// is the shared output: other scripts read it as animation speed, and Update derives the wheel
/// speed and a fraction of 7 from it. Update also enables or disables the harness and motor buttons
/// from the speed, EstacionBol, Arneses, Entrada and Salida.
/// </summary>
public class ScriptPrincipal : UnityEngine.MonoBehaviour
  {
    public static bool Arneses;
    public static bool Entrada;
    public static bool Salida;
    /// <summary>
    /// Starts at 2 so the scene moves before start; on the first frame with InicioAni set, Update
    /// resets it to 0.
    /// </summary>
    public static float VelocidadAnimacion = 2f;
    public float ControlVelocidad;
    public static float Velocidad;
    public float VelocidadCongravedad;
    public float VelocidadActual;
    public bool Sumar;
    public bool Restar;
    public UnityEngine.UI.Text TextoVelocidad;
    public static bool InicioAni;
    public bool Iniciado;
    public static bool EstacionBol;
    public UnityEngine.UI.Button BotonArneses;
    public UnityEngine.UI.Button BotonMotor;
    public static float VelocidadPorcentaje;
    private bool Acelerando = false;

    private void Start()
      {
      }

    public void UiPresionarArnes()
      {
        ScriptPrincipal.Arneses = !ScriptPrincipal.Arneses;
      }

    public void UiPresionarEntrada()
      {
        ScriptPrincipal.Entrada = !ScriptPrincipal.Entrada;
      }

    public void UiPresionarSalida()
      {
        ScriptPrincipal.Salida = !ScriptPrincipal.Salida;
      }

    public void UiPresionarSumar()
      {
        this.Sumar = true;
      }

    public void UiPresionarRestar()
      {
        this.Restar = true;
      }

    private void Update()
      {
        // Speed magnitude as a fraction of 7: for -3.5 this gives 3.5 × 100 / 7 / 100 = 0.5.
        if ((double) ScriptPrincipal.VelocidadAnimacion >= 0.0)
          ScriptPrincipal.VelocidadPorcentaje = (float) ((double) ScriptPrincipal.VelocidadAnimacion * 100.0 / 7.0) / 100f;
        else
          ScriptPrincipal.VelocidadPorcentaje = (float) ((double) ScriptPrincipal.VelocidadAnimacion * 100.0 / 7.0) / 100f * -1f;
        // Wheels turn at 1000 times the animation speed, e.g. 2 becomes 2000 degrees per second in
        // ScriptRuedas.
        ScriptRuedas.VelocidadRuedas = (float) ((double) ScriptPrincipal.VelocidadAnimacion * 1000.0);
        this.VelocidadFun();
        // Starts a ramp coroutine after start whenever none is running; the running one follows
        // the current target, so no two ramps write VelocidadAnimacion at once.
        if (this.Iniciado && !this.Acelerando)
          this.StartCoroutine(this.AceleracionFun());
        this.VelocidadActual = ScriptPrincipal.VelocidadAnimacion;
        this.VelocidadCongravedad = ScriptPrincipal.Velocidad;
        this.TextoVelocidad.text = this.ControlVelocidad.ToString();
        // Runs once; the ramp check above has already run this frame, so the first ramp starts on
        // the next frame.
        if (!this.Iniciado && ScriptPrincipal.InicioAni)
        {
          ScriptPrincipal.VelocidadAnimacion = 0.0f;
          this.Iniciado = true;
        }
        // The harness button works only while stopped with EstacionBol set; its colour shows
        // EstacionBol even while disabled.
        if ((double) ScriptPrincipal.VelocidadAnimacion == 0.0 && ScriptPrincipal.EstacionBol)
          this.BotonArneses.interactable = true;
        else
          this.BotonArneses.interactable = false;
        if (ScriptPrincipal.EstacionBol)
          this.BotonArneses.image.color = UnityEngine.Color.white;
        else
          this.BotonArneses.image.color = UnityEngine.Color.red;
        // The motor button is locked while any of Arneses, Entrada or Salida is set.
        if (ScriptPrincipal.Arneses || ScriptPrincipal.Entrada || ScriptPrincipal.Salida)
          this.BotonMotor.interactable = false;
        else
          this.BotonMotor.interactable = true;
      }

    /// <summary>
    /// Consumes at most one pending press of each kind per frame, and a press past ±4 is dropped,
    /// not queued. Reverse steps mirror forward ones with the two flags swapped: step 2 gives 4.5,
    /// 2.2 or 3, and step -2 gives -2.2, -4.5 or -3.
    /// </summary>
    private void VelocidadFun()
      {
        if (this.Sumar && (double) this.ControlVelocidad < 4.0)
        {
          ++this.ControlVelocidad;
          this.Sumar = false;
        }
        else
          this.Sumar = false;
        if (this.Restar && (double) this.ControlVelocidad > -4.0)
        {
          --this.ControlVelocidad;
          this.Restar = false;
        }
        else
          this.Restar = false;
        // At step 0 only the flags move the target: Aceleracion gives 4.5 and Desaceleracion -4.5;
        // with both set the later check wins, giving -4.5.
        if ((double) this.ControlVelocidad == 0.0)
        {
          if (ScriptGravedad.Aceleracion)
            ScriptPrincipal.Velocidad = 4.5f;
          if (ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = -4.5f;
          if (!ScriptGravedad.Aceleracion && !ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = 0.0f;
        }
        // Step 1 ignores Desaceleracion and step -1 ignores Aceleracion, so step 1 with only
        // Desaceleracion set stays at 1.
        if ((double) this.ControlVelocidad == 1.0)
        {
          if (ScriptGravedad.Aceleracion)
            ScriptPrincipal.Velocidad = 4.5f;
          if (!ScriptGravedad.Aceleracion)
            ScriptPrincipal.Velocidad = 1f;
        }
        // Checks run in order, so with both flags set the Desaceleracion value overrides: step 2
        // gives 2.2.
        if ((double) this.ControlVelocidad == 2.0)
        {
          if (ScriptGravedad.Aceleracion)
            ScriptPrincipal.Velocidad = 4.5f;
          if (ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = 2.2f;
          if (!ScriptGravedad.Aceleracion && !ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = 3f;
        }
        if ((double) this.ControlVelocidad == 3.0)
        {
          if (ScriptGravedad.Aceleracion)
            ScriptPrincipal.Velocidad = 6f;
          if (ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = 3.5f;
          if (!ScriptGravedad.Aceleracion && !ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = 5f;
        }
        if ((double) this.ControlVelocidad == 4.0)
        {
          if (ScriptGravedad.Aceleracion)
            ScriptPrincipal.Velocidad = 7f;
          if (ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = 4.5f;
          if (!ScriptGravedad.Aceleracion && !ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = 6.5f;
        }
        if ((double) this.ControlVelocidad == -1.0)
        {
          if (ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = -4.5f;
          if (!ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = -1f;
        }
        if ((double) this.ControlVelocidad == -2.0)
        {
          if (ScriptGravedad.Aceleracion)
            ScriptPrincipal.Velocidad = -2.2f;
          if (ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = -4.5f;
          if (!ScriptGravedad.Aceleracion && !ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = -3f;
        }
        if ((double) this.ControlVelocidad == -3.0)
        {
          if (ScriptGravedad.Aceleracion)
            ScriptPrincipal.Velocidad = -3.5f;
          if (ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = -6f;
          if (!ScriptGravedad.Aceleracion && !ScriptGravedad.Desaceleracion)
            ScriptPrincipal.Velocidad = -5f;
        }
        if ((double) this.ControlVelocidad != -4.0)
          return;
        if (ScriptGravedad.Aceleracion)
          ScriptPrincipal.Velocidad = -4.5f;
        if (ScriptGravedad.Desaceleracion)
          ScriptPrincipal.Velocidad = -7f;
        if (ScriptGravedad.Aceleracion || ScriptGravedad.Desaceleracion)
          return;
        ScriptPrincipal.Velocidad = -6.5f;
      }

    /// <summary>
    /// Each 0.02 step waits 0.01 s (at least one frame) and rounds the result to two decimals,
    /// while the loop test re-reads Velocidad. Example: from 0 to 3 takes about 150 steps, so at
    /// lower frame rates the ramp takes longer.
    /// </summary>
    private System.Collections.IEnumerator AceleracionFun()
      {
        this.Acelerando = true;
        if ((double) ScriptPrincipal.Velocidad >= (double) ScriptPrincipal.VelocidadAnimacion)
        {
          for (float i = ScriptPrincipal.VelocidadAnimacion; (double) i <= (double) ScriptPrincipal.Velocidad; i += 0.02f)
          {
            yield return new UnityEngine.WaitForSeconds(0.01f);
            ScriptPrincipal.VelocidadAnimacion = i;
            ScriptPrincipal.VelocidadAnimacion = UnityEngine.Mathf.Round(ScriptPrincipal.VelocidadAnimacion * 100f) / 100f;
          }
        }
        if ((double) ScriptPrincipal.Velocidad <= (double) ScriptPrincipal.VelocidadAnimacion)
        {
          for (float i = ScriptPrincipal.VelocidadAnimacion; (double) i >= (double) ScriptPrincipal.Velocidad; i -= 0.02f)
          {
            yield return new UnityEngine.WaitForSeconds(0.01f);
            ScriptPrincipal.VelocidadAnimacion = i;
            ScriptPrincipal.VelocidadAnimacion = UnityEngine.Mathf.Round(ScriptPrincipal.VelocidadAnimacion * 100f) / 100f;
          }
        }
        this.Acelerando = false;
      }
  }
