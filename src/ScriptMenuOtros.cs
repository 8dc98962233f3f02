/// <summary>
/// Handles the menu: public UiPresionar methods flip fields, and Update applies them every frame to
/// lights, skybox, ambient colour and cameras. ColorIndice carries the spotlight colour (0 white, 1
/// red, 2 yellow, 3 green, 4 blue), which FunFocosColores applies each frame. Update starts the
/// ProgramaFocos colour-cycling and Flashfun strobe coroutines, each guarded by its own Iniciar
/// flag so only one copy runs. Camera buttons first hide every camera through CamarasFun, then show
/// one; the first button also restores auto mode, where CambiarCamarasAuto follows ScriptGravedad's
/// Camara flags.
/// </summary>
[UnityEngine.RequireComponent(typeof (UnityEngine.AudioSource))]
public class ScriptMenuOtros : UnityEngine.MonoBehaviour
  {
    public UnityEngine.GameObject GlowGondola;
    public UnityEngine.GameObject GlowGondola2;
    public bool Dia = true;
    public UnityEngine.Light Sol;
    public UnityEngine.Color AmbienteDia;
    public UnityEngine.Color AmbienteNoche;
    public UnityEngine.Material SkyBox1;
    public UnityEngine.Material SkyBox2;
    public bool LucesFocos;
    public UnityEngine.Light LuzBase;
    public int ColorIndice;
    /// <summary>
    /// True while colour cycling is on; ProgramaFocos loops while it stays set, and the flash,
    /// single-colour and spotlight buttons clear it.
    /// </summary>
    private bool FocosColoresBoton;
    /// <summary>
    /// Cleared by ProgramaFocos while it runs so Update does not start a second copy; IniciarFlash
    /// does the same for Flashfun.
    /// </summary>
    public bool IniciarProgramaFocos = true;
    public bool Flash;
    public bool FlashFocos;
    public bool IniciarFlash = true;
    public bool Focos;
    public UnityEngine.Transform GlowBasefocos;
    /// <summary>
    /// Static so AnimacionesMenuSalida can read it directly; UiPresionarBotonX toggles it and
    /// UiCerrarBotonX clears it.
    /// </summary>
    public static bool AnimPresionarX = false;
    public bool Mute;
    /// <summary>
    /// CamarasFun walks all seven fixed and six rotating slots, so every slot must be filled.
    /// </summary>
    public UnityEngine.Transform[] Camara = new UnityEngine.Transform[7];
    public UnityEngine.Transform[] CamarasRotatorias = new UnityEngine.Transform[6];
    public bool CamaraAuto = true;
    public UnityEngine.Material LuzFarolas;
    public UnityEngine.Light Luzvagon1;
    public UnityEngine.Light Luzvagon2;

    private void Start()
      {
      }

    public void UiPresionarBombillas()
      {
        ScriptBombillas.InterruptorLuz = !ScriptBombillas.InterruptorLuz;
      }

    public void UiPresionarDia()
      {
        this.Dia = !this.Dia;
      }

    /// <summary>
    /// While flashing, a press only stops the flash, and Flashfun then restores LucesFocos from
    /// Focos; otherwise FunFocos toggles the spotlights.
    /// </summary>
    public void UiPresionarFocos()
      {
        if (this.Flash)
          this.Flash = false;
        else
          this.FunFocos();
      }

    /// <summary>
    /// Clearing FocosColoresBoton ends the ProgramaFocos loop after its current one-second wait.
    /// </summary>
    public void UiPresionarFlash()
      {
        this.Flash = !this.Flash;
        this.FocosColoresBoton = false;
      }

    public void UiPresionarFocosColores()
      {
        // Turns on colour cycling: Update sees FocosColoresBoton and starts ProgramaFocos unless
        // one is already running.
        this.Focos = true;
        this.Flash = false;
        this.FocosColoresBoton = true;
        this.LucesFocos = true;
      }

    public void UiPresionarFocosCambioColor()
      {
        this.Focos = true;
        this.Flash = false;
        this.FocosColoresBoton = false;
        // Steps through 1 to 4 and wraps, skipping white: 3 becomes 4, 4 becomes 1, and 0 becomes
        // 1.
        if (this.ColorIndice != 4)
          ++this.ColorIndice;
        else
          this.ColorIndice = 1;
        this.LucesFocos = true;
      }

    /// <summary>
    /// Only this camera button restores auto mode; CambiarCamarasAuto then overrides the rotating
    /// cameras from the ScriptGravedad flags.
    /// </summary>
    public void UiPresionarCamara1()
      {
        this.CamarasFun();
        this.CamarasRotatorias[0].gameObject.SetActive(true);
        this.CamaraAuto = true;
      }

    public void UiPresionarCamara2()
      {
        this.CamarasFun();
        this.Camara[0].gameObject.SetActive(true);
        this.CamaraAuto = false;
      }

    public void UiPresionarCamara3()
      {
        this.CamarasFun();
        this.Camara[1].gameObject.SetActive(true);
        this.CamaraAuto = false;
      }

    public void UiPresionarCamara4()
      {
        this.CamarasFun();
        this.Camara[2].gameObject.SetActive(true);
        this.CamaraAuto = false;
      }

    public void UiPresionarCamara5()
      {
        this.CamarasFun();
        this.Camara[3].gameObject.SetActive(true);
        this.CamaraAuto = false;
      }

    public void UiPresionarCamara6()
      {
        this.CamarasFun();
        this.Camara[4].gameObject.SetActive(true);
        this.CamaraAuto = false;
      }

    public void UiPresionarCamara7()
      {
        this.CamarasFun();
        this.Camara[5].gameObject.SetActive(true);
        this.CamaraAuto = false;
      }

    public void UiPresionarCamara8()
      {
        this.CamarasFun();
        this.Camara[6].gameObject.SetActive(true);
        this.CamaraAuto = false;
      }

    public void UiPresionarBotonX()
      {
        ScriptMenuOtros.AnimPresionarX = !ScriptMenuOtros.AnimPresionarX;
      }

    public void UiCerrarBotonX()
      {
        ScriptMenuOtros.AnimPresionarX = false;
      }

    public void UICerrarJuego()
      {
        UnityEngine.Application.Quit();
      }

    /// <summary>
    /// Muting sets the global AudioListener.volume, so it silences all audio, not just this
    /// object's AudioSource.
    /// </summary>
    public void UiPresionarMute()
      {
        if (this.Mute)
          {
            UnityEngine.AudioListener.volume = 1f;
            this.Mute = false;
          }
        else
          {
            UnityEngine.AudioListener.volume = 0.0f;
            this.Mute = true;
          }
      }

    public void UiPresionarSimulador()
      {
        UnityEngine.Application.OpenURL("market://search?q=pub:WelriBex");
      }

    public void UiPresionarTest()
      {
        UnityEngine.Application.OpenURL("fb://page/1000000000000000");
      }

    private void Update()
      {
        // LucesFocos switches the base light, its glow, both wagon lights and the LuzFarolas
        // emission together; Flashfun toggles it every 0.05 s to strobe them all.
        if (this.LucesFocos)
          {
            this.LuzBase.gameObject.SetActive(true);
            this.GlowBasefocos.gameObject.SetActive(true);
            this.LuzFarolas.SetColor("_EmissionColor", UnityEngine.Color.white);
            this.Luzvagon1.gameObject.SetActive(true);
            this.Luzvagon2.gameObject.SetActive(true);
          }
        else
          {
            this.LuzBase.gameObject.SetActive(false);
            this.GlowBasefocos.gameObject.SetActive(false);
            this.LuzFarolas.SetColor("_EmissionColor", UnityEngine.Color.black);
            this.Luzvagon1.gameObject.SetActive(false);
            this.Luzvagon2.gameObject.SetActive(false);
          }
        if (ScriptBombillas.InterruptorLuz)
          {
            this.GlowGondola.SetActive(true);
            this.GlowGondola2.SetActive(true);
          }
        else
          {
            this.GlowGondola.SetActive(false);
            this.GlowGondola2.SetActive(false);
          }
        this.CambiarSkyBox();
        this.FunFocosColores();
        this.CambiarCamarasAuto();
        // Each coroutine clears its Iniciar flag on entry and sets it back on exit, so at most one
        // of each runs.
        if (this.FocosColoresBoton && this.IniciarProgramaFocos)
          this.StartCoroutine(this.ProgramaFocos());
        if (!this.Flash || !this.IniciarFlash)
          return;
        this.StartCoroutine(this.Flashfun());
      }

    /// <summary>
    /// Hides all 7 + 6 cameras so that the single camera the caller then activates is the only view
    /// shown.
    /// </summary>
    private void CamarasFun()
      {
        for (int index = 0; index <= 6; ++index)
          this.Camara[index].gameObject.SetActive(false);
        for (int index = 0; index <= 5; ++index)
          this.CamarasRotatorias[index].gameObject.SetActive(false);
      }

    /// <summary>
    /// If a colour is selected, a press resets to white and keeps the spotlights on; only when
    /// white is already selected does a press toggle them. Example: ColorIndice 3 with Focos false
    /// gives Focos true, white.
    /// </summary>
    private void FunFocos()
      {
        this.FocosColoresBoton = false;
        if (this.ColorIndice != 0)
          {
            this.Focos = true;
            this.ColorIndice = 0;
          }
        else
          this.Focos = !this.Focos;
        this.LucesFocos = this.Focos;
      }

    /// <summary>
    /// Maps 0 to 4 to white, red, yellow, green and blue; any other value leaves LuzBase's colour
    /// unchanged.
    /// </summary>
    private void FunFocosColores()
      {
        if (this.ColorIndice == 0)
          this.LuzBase.color = UnityEngine.Color.white;
        if (this.ColorIndice == 1)
          this.LuzBase.color = UnityEngine.Color.red;
        if (this.ColorIndice == 2)
          this.LuzBase.color = UnityEngine.Color.yellow;
        if (this.ColorIndice == 3)
          this.LuzBase.color = UnityEngine.Color.green;
        if (this.ColorIndice != 4)
          return;
        this.LuzBase.color = UnityEngine.Color.blue;
      }

    /// <summary>
    /// The first step happens at once, e.g. from 0 straight to red, then the colour advances every
    /// second through 1 to 4 and back to 1.
    /// </summary>
    private System.Collections.IEnumerator ProgramaFocos()
      {
        this.IniciarProgramaFocos = false;
        while (this.FocosColoresBoton)
          {
            if (this.ColorIndice != 4)
              {
                ++this.ColorIndice;
                yield return new UnityEngine.WaitForSeconds(1f);
              }
            else
              {
                this.ColorIndice = 1;
                yield return new UnityEngine.WaitForSeconds(1f);
              }
          }
        this.IniciarProgramaFocos = true;
      }

    /// <summary>
    /// Forces white, then toggles LucesFocos about every 0.05 s, roughly ten flashes a second,
    /// until Flash is cleared; on exit LucesFocos returns to Focos so the steady state resumes.
    /// </summary>
    private System.Collections.IEnumerator Flashfun()
      {
        this.IniciarFlash = false;
        this.ColorIndice = 0;
        while (this.Flash)
          {
            this.FlashFocos = !this.FlashFocos;
            this.LucesFocos = this.FlashFocos;
            yield return new UnityEngine.WaitForSeconds(0.05f);
          }
        this.IniciarFlash = true;
        this.LucesFocos = this.Focos;
      }

    private void CambiarSkyBox()
      {
        // Dia picks skybox, sun visibility and ambient colour as one set each frame.
        if (this.Dia)
          {
            UnityEngine.RenderSettings.skybox = this.SkyBox1;
            this.Sol.gameObject.SetActive(true);
            UnityEngine.RenderSettings.ambientLight = this.AmbienteDia;
          }
        else
          {
            UnityEngine.RenderSettings.skybox = this.SkyBox2;
            this.Sol.gameObject.SetActive(false);
            UnityEngine.RenderSettings.ambientLight = this.AmbienteNoche;
          }
      }

    private void CambiarCamarasAuto()
      {
        if (!this.CamaraAuto)
          return;
        // In auto mode each rotating camera is active exactly while its Camara flag is true.
        this.CamarasRotatorias[0].gameObject.SetActive(ScriptGravedad.Camara1bol);
        this.CamarasRotatorias[1].gameObject.SetActive(ScriptGravedad.Camara2bol);
        this.CamarasRotatorias[2].gameObject.SetActive(ScriptGravedad.Camara3bol);
        this.CamarasRotatorias[3].gameObject.SetActive(ScriptGravedad.Camara4bol);
        this.CamarasRotatorias[4].gameObject.SetActive(ScriptGravedad.Camara5bol);
        this.CamarasRotatorias[5].gameObject.SetActive(ScriptGravedad.Camara6bol);
      }
  }
