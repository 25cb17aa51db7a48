// dotnet run --project example -- STEP...: starts a script's scene and carries out the steps in
// order, printing the scene's state after each one (see Ejecutor).
using System;
Ejecutor ejecutor = new Ejecutor();
foreach (string paso in args) {
	Console.Write(ejecutor.Paso(paso));
}
