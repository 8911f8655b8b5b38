// The player program: dotnet run --project stubs/Player -- [--lang English] [--screen 1080x1920]
// [--data DIR] [--seed N] [SCRIPT]. Commands come from SCRIPT, or from standard input.
using System;
using System.IO;

public static class Program
{
  public static int Main(string[] args)
  {
    string script = args.Length % 2 == 1 ? args[args.Length - 1] : null;
    Scene scene = Scene.Build(args);
    TextReader input = script != null ? new StreamReader(script) : Console.In;
    scene.Wait(0.1f);
    string line;
    while ((line = input.ReadLine()) != null) {
      if (!scene.Run(line)) break;
    }
    return 0;
  }
}
