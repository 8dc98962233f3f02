/// <summary>
/// Each frame copies the static toggle ScriptMenuOtros.AnimPresionarX into the "Abrir" bool of this
/// object's Animator.
/// </summary>
public class AnimacionesMenuSalida : UnityEngine.MonoBehaviour
  {
    public UnityEngine.Animator Animacion;
    private void Start()
      {
        this.Animacion = this.GetComponent<UnityEngine.Animator>();
      }

    private void Update()
      {
        this.Animacion.SetBool("Abrir", ScriptMenuOtros.AnimPresionarX);
      }
  }
