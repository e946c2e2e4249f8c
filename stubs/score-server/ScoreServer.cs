// Stand-in for the game's web service under /zyquedws/Service1.svc/, kept in memory. Its answers
// are JSON strings, quotes included, as the scripts compare them.
using System.Text.Json;

public static class ScoreServer
{
    sealed class User
    {
        public string Name, Password;
        public int? Score;
    }

    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.Create(args);
        var users = new Dictionary<string, User>();
        var plain = new JsonSerializerOptions();
        var service = app.MapGroup("/zyquedws/Service1.svc");

        service.MapGet("/registeruser", (string email, string name, string password) =>
        {
            lock (users)
                return Results.Json(users.TryAdd(email, new User { Name = name, Password = password }) ? "Registrationsuccess" : "AlreadyRegistered");
        });

        service.MapGet("/submittornadoScore", (int score, string email, string password) =>
        {
            lock (users)
            {
                if (!users.TryGetValue(email, out var user) || user.Password != password)
                    return Results.Json("loginFailed");
                if (user.Score >= score)
                    return Results.Json("HigherScore");
                var answer = user.Score == null ? "success" : "updated";
                user.Score = score;
                return Results.Json(answer);
            }
        });

        service.MapGet("/toptentornadoscores", () =>
        {
            lock (users)
                return Results.Json(users.Values.Where(u => u.Score != null).OrderByDescending(u => u.Score).Take(10)
                    .Select(u => new { u.Name, score = u.Score.Value }).ToList(), plain);
        });
        return app;
    }
}
