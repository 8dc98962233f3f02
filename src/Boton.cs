/// <summary>
/// UI callbacks flip or clear two local flags, and Update pushes them every frame into the Animator
/// bools "Boton" and "BotonCorto".
/// </summary>
public class Boton : UnityEngine.MonoBehaviour
  {
    /// <summary>
    /// Start does not fetch this, so it must be assigned before Update runs.
    /// </summary>
    public UnityEngine.Animator Animacion;
    public bool Presionar = false;
    public bool PresionarCorto = false;

    private void Start()
      {
      }

    public void UiPresionar()
      {
        this.Presionar = !this.Presionar;
      }

    public void UiPresionarCorto()
      {
        this.PresionarCorto = !this.PresionarCorto;
      }

    public void UiCerrar()
      {
        this.PresionarCorto = false;
        this.Presionar = false;
      }

    private void Update()
      {
        this.Animacion.SetBool("Boton", this.Presionar);
        this.Animacion.SetBool("BotonCorto", this.PresionarCorto);
      }
  }
