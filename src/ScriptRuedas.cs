/// <summary>
/// Spins two motor wheels at VelocidadRuedas degrees per second and 88 other wheels 1.5 times
/// faster, about each one's local Z axis; ScriptPrincipal sets the static rate every frame.
/// </summary>
public class ScriptRuedas : UnityEngine.MonoBehaviour
  {
    public static float VelocidadRuedas = 0.0f;
    public UnityEngine.Transform[] RuedaMotor = new UnityEngine.Transform[2];
    public UnityEngine.Transform[] Ruedas = new UnityEngine.Transform[88];

    private void Start()
      {
      }

    private void Update()
      {
        this.RuedaMotor[0].transform.Rotate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * ScriptRuedas.VelocidadRuedas);
        this.RuedaMotor[1].transform.Rotate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * ScriptRuedas.VelocidadRuedas);
        for (int index = 0; index <= 87; ++index)
          this.Ruedas[index].transform.Rotate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * ScriptRuedas.VelocidadRuedas * 1.5f);
      }
  }
