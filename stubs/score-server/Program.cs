// Starts the score server: dotnet run --project stubs/score-server -- --urls http://127.0.0.1:5080
ScoreServer.Build(args).Run();
