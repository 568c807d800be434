/*
 * Checks the script named by the first argument, builds its scene, then runs each input line as a
 * command until input ends or the game quits.
 */
using System;
using UnityEngine;

string script = args.Length > 0 ? args[0] : string.Empty;
if (Array.IndexOf(Scenes.Names, script) < 0)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- SCRIPT, SCRIPT one of " + string.Join(", ", Scenes.Names));
    return 2;
}
Scenes.Build(script);
string line;
while (!Engine.QuitCalled && (line = Console.ReadLine()) != null)
{
    try
    {
        Scenes.Run(line);
    }
    catch (FormatException)
    {
        Console.WriteLine(Scenes.Commands);
    }
}
return 0;
