// The start: dotnet run --project example [-- LEVEL], then one command a line on standard input.
using System;
using UnityEngine;

int level = args.Length > 0 ? int.Parse(args[0]) : 0;
var session = new Session(level, Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.json");
Console.Write(Session.Screen());
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
    Console.Write(session.Run(line));
PlayerPrefs.Save();
