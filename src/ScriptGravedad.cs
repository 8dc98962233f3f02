/// <summary>
/// Holds static flags that public methods toggle and that ScriptPrincipal and ScriptMenuOtros read.
/// Aceleracion and Desaceleracion choose which target speed ScriptPrincipal.VelocidadFun picks for
/// a given step, and the six Camara flags choose which rotating camera ScriptMenuOtros shows while
/// in auto mode.
/// </summary>
public class ScriptGravedad : UnityEngine.MonoBehaviour
  {
    public static bool Camara1bol = true;
    public static float Gravedad;
    public static bool Desaceleracion;
    public static bool Aceleracion;
    public static bool Camara2bol;
    public static bool Camara3bol;
    public static bool Camara4bol;
    public static bool Camara5bol;
    public static bool Camara6bol;

    /// <summary>
    /// PrimeraSubida and SegundaSubida both flip Desaceleracion, so two calls of either return it
    /// to where it was.
    /// </summary>
    public void PrimeraSubida()
      {
        ScriptGravedad.Desaceleracion = !ScriptGravedad.Desaceleracion;
      }

    public void PrimeraBajada()
      {
        ScriptGravedad.Aceleracion = !ScriptGravedad.Aceleracion;
      }

    public void SegundaSubida()
      {
        ScriptGravedad.Desaceleracion = !ScriptGravedad.Desaceleracion;
      }

    /// <summary>
    /// Each CamaraN flips its own flag and the previous one (Camara1 wraps to 6), so calling them
    /// in order hands the view along a ring: from only Camara1bol true, Camara2 leaves only
    /// Camara2bol true.
    /// </summary>
    public void Camara1()
      {
        ScriptGravedad.Camara1bol = !ScriptGravedad.Camara1bol;
        ScriptGravedad.Camara6bol = !ScriptGravedad.Camara6bol;
      }

    public void Camara2()
      {
        ScriptGravedad.Camara2bol = !ScriptGravedad.Camara2bol;
        ScriptGravedad.Camara1bol = !ScriptGravedad.Camara1bol;
      }

    public void Camara3()
      {
        ScriptGravedad.Camara3bol = !ScriptGravedad.Camara3bol;
        ScriptGravedad.Camara2bol = !ScriptGravedad.Camara2bol;
      }

    public void Camara4()
      {
        ScriptGravedad.Camara4bol = !ScriptGravedad.Camara4bol;
        ScriptGravedad.Camara3bol = !ScriptGravedad.Camara3bol;
      }

    public void Camara5()
      {
        ScriptGravedad.Camara5bol = !ScriptGravedad.Camara5bol;
        ScriptGravedad.Camara4bol = !ScriptGravedad.Camara4bol;
      }

    public void Camara6()
      {
        ScriptGravedad.Camara6bol = !ScriptGravedad.Camara6bol;
        ScriptGravedad.Camara5bol = !ScriptGravedad.Camara5bol;
      }

    public void Inicio()
      {
        ScriptPrincipal.InicioAni = true;
      }

    public void Estacion()
      {
        ScriptPrincipal.EstacionBol = !ScriptPrincipal.EstacionBol;
      }

    private void Update()
      {
      }
  }
