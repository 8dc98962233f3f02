// The start: one handler name or 'wait SECONDS' a line from standard input; after each line at
// least one frame is played and the state printed. UICerrarJuego or the end of input ends it.
System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
bool cerrado = false;
UnityEngine.Application.quitting += () =>
  {
    System.Console.WriteLine("Application.quitting");
    cerrado = true;
  };
Escena escena = new Escena();
string linea;
while (!cerrado && (linea = System.Console.ReadLine()) != null)
  {
    linea = linea.Trim();
    if (linea.Length == 0)
      continue;
    System.Console.WriteLine("> " + linea);
    if (linea.StartsWith("wait ") && float.TryParse(linea.Substring(5), out float segundos))
      escena.Esperar(segundos);
    else
      {
        string aviso = escena.Presionar(linea);
        if (aviso != null)
          System.Console.WriteLine(aviso);
        if (cerrado)
          break;
        escena.Esperar(0.0f);
      }
    System.Console.WriteLine(escena.Estado());
  }
