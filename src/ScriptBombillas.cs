/// <summary>
/// Runs a repeating light show on eight lamps, each with red, blue and white materials. Programas
/// loops forever from Start, raising and dropping Bucle1 and Bucle2 and launching Programa1 to
/// Programa4 in turn; each pattern flips entries of Luz until its flag goes false, then clears them
/// all. Update only renders: with the static InterruptorLuz on, lamps whose Luz entry is true glow
/// white and the rest go black; with it off, everything goes black.
/// </summary>
public class ScriptBombillas : UnityEngine.MonoBehaviour
  {
    public static bool InterruptorLuz = true;
    /// <summary>
    /// Per-lamp state written by the pattern coroutines and read by Encender; the loops use indices
    /// 0 to 7, so this and the three material arrays need at least eight entries.
    /// </summary>
    public bool[] Luz = new bool[8];
    public UnityEngine.Material[] ShaderLuzRoja = new UnityEngine.Material[8];
    public UnityEngine.Material[] ShaderLuzAzul = new UnityEngine.Material[8];
    public UnityEngine.Material[] ShaderLuzBlanca = new UnityEngine.Material[8];
    public UnityEngine.Material LuzRoja;
    /// <summary>
    /// Bucle1 gates Programa1 and Programa3, Bucle2 gates Programa2 and Programa4; only Programas
    /// changes them.
    /// </summary>
    private bool Bucle1 = false;
    private bool Bucle2 = false;

    private void Start()
      {
        this.StartCoroutine(this.Programas());
      }

    private void Update()
      {
        // InterruptorLuz is static, so one toggle from ScriptMenuOtros switches every instance,
        // while the patterns keep changing Luz in the background.
        if (ScriptBombillas.InterruptorLuz)
          this.Encender();
        else
          this.Apagadas();
      }

    private void Encender()
      {
        this.LuzRoja.SetColor("_EmissionColor", UnityEngine.Color.white);
        for (int index = 0; index <= 7; ++index)
          {
            if (this.Luz[index])
              {
                this.ShaderLuzRoja[index].SetColor("_EmissionColor", UnityEngine.Color.white);
                this.ShaderLuzAzul[index].SetColor("_EmissionColor", UnityEngine.Color.white);
                this.ShaderLuzBlanca[index].SetColor("_EmissionColor", UnityEngine.Color.white);
              }
            else
              {
                this.ShaderLuzRoja[index].SetColor("_EmissionColor", UnityEngine.Color.black);
                this.ShaderLuzAzul[index].SetColor("_EmissionColor", UnityEngine.Color.black);
                this.ShaderLuzBlanca[index].SetColor("_EmissionColor", UnityEngine.Color.black);
              }
          }
      }

    private void Apagadas()
      {
        this.LuzRoja.SetColor("_EmissionColor", UnityEngine.Color.black);
        for (int index = 0; index <= 7; ++index)
          {
            this.ShaderLuzRoja[index].SetColor("_EmissionColor", UnityEngine.Color.black);
            this.ShaderLuzAzul[index].SetColor("_EmissionColor", UnityEngine.Color.black);
            this.ShaderLuzBlanca[index].SetColor("_EmissionColor", UnityEngine.Color.black);
          }
      }

    private System.Collections.IEnumerator Programas()
      {
        // One full cycle takes 4 × (0.5 + 7) + 1.7 = 31.7 s before it starts again with Programa1.
        while (true)
          {
            this.Bucle1 = true;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            this.StartCoroutine(this.Programa1());
            yield return new UnityEngine.WaitForSeconds(7f);
            this.Bucle1 = false;
            this.Bucle2 = true;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            this.StartCoroutine(this.Programa2());
            yield return new UnityEngine.WaitForSeconds(7f);
            this.Bucle2 = false;
            this.Bucle1 = true;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            this.StartCoroutine(this.Programa3());
            yield return new UnityEngine.WaitForSeconds(7f);
            // The extra 1.7 s here, one whole Programa3 sweep, lets Programa3 finish its current
            // sweep and clear the lights before Programa4 sets its initial pattern.
            this.Bucle1 = false;
            yield return new UnityEngine.WaitForSeconds(1.7f);
            this.Bucle2 = true;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            this.StartCoroutine(this.Programa4());
            yield return new UnityEngine.WaitForSeconds(7f);
            this.Bucle2 = false;
          }
      }

    /// <summary>
    /// Each pattern calls this on exit so the next pattern starts with all lamps off.
    /// </summary>
    private void Apagar()
      {
        for (int index = 0; index <= 7; ++index)
          this.Luz[index] = false;
      }

    private System.Collections.IEnumerator Programa1()
      {
        // The flag is tested only between full passes, so after Bucle1 drops the current 0.8 s
        // pass (eight 0.1 s steps) still finishes; each pass flips every lamp once, so lamps
        // alternately fill and empty.
        while (this.Bucle1)
          {
            for (int i = 0; i <= 7; ++i)
              {
                yield return new UnityEngine.WaitForSeconds(0.1f);
                this.Luz[i] = !this.Luz[i];
              }
          }
        this.Apagar();
      }

    private System.Collections.IEnumerator Programa2()
      {
        // Flips one lamp, holds 0.1 s, then flips it back, so a single changed spot runs from lamp
        // 0 to 7 every 0.8 s and the pattern is unchanged between passes.
        while (this.Bucle2)
          {
            for (int index = 0; index <= 7; ++index)
              {
                this.Luz[index] = !this.Luz[index];
                yield return new UnityEngine.WaitForSeconds(0.1f);
                this.Luz[index] = !this.Luz[index];
              }
          }
        this.Apagar();
      }

    private System.Collections.IEnumerator Programa3()
      {
        // From all off, the forward sweep lights lamps 0 to 7 and, after a 0.1 s pause, the
        // backward sweep turns them off from 7 down: 8 × 0.1 + 0.1 + 8 × 0.1 = 1.7 s per pass.
        while (this.Bucle1)
          {
            for (int index = 0; index <= 7; ++index)
              {
                yield return new UnityEngine.WaitForSeconds(0.1f);
                this.Luz[index] = !this.Luz[index];
              }
            yield return new UnityEngine.WaitForSeconds(0.1f);
            for (int index = 7; index >= 0; --index)
              {
                yield return new UnityEngine.WaitForSeconds(0.1f);
                this.Luz[index] = !this.Luz[index];
              }
          }
        this.Apagar();
      }

    private System.Collections.IEnumerator Programa4()
      {
        // Seeds lamps 0, 1, 4 and 5 on, then inverts all eight every 0.2 s, so the pairs 0-1/4-5
        // and 2-3/6-7 blink in alternation.
        this.Luz[0] = true;
        this.Luz[1] = true;
        this.Luz[4] = true;
        this.Luz[5] = true;
        while (this.Bucle2)
          {
            for (int index = 0; index <= 7; ++index)
              this.Luz[index] = !this.Luz[index];
            yield return new UnityEngine.WaitForSeconds(0.2f);
          }
        this.Apagar();
      }
  }
