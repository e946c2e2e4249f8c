/*
 * Integration tests for the game's level 6, the score submit and registration form, and level 5,
 * the high-score table, run against a real score server. The constructor starts a server for each
 * test on a free loopback port, and Dispose removes it again. Tests feed "field", "click" and
 * "frames" commands to a session, then read the text GUI drew. Accounts registered earlier in a
 * test are what its later submits are checked against.
 */
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Each test gets its own score server on a loopback port; http_proxy points the scripts' addresses at it.</summary>
public sealed class ScoreServerTests : IDisposable
{
    /// <summary>
    /// Port 0 lets the OS pick a free port. The bound address is read back from Urls.
    /// </summary>
    readonly WebApplication server = ScoreServer.Build(new[] { "--urls", "http://127.0.0.1:0" });

    public ScoreServerTests()
    {
        // Waiting for the start is needed before reading Urls, because the real port is known only
        // once the server is bound.
        server.StartAsync().Wait();
        Environment.SetEnvironmentVariable("http_proxy", server.Urls.First());
    }

    public void Dispose()
    {
        // Clearing the proxy keeps a later test from reaching this stopped server.
        Environment.SetEnvironmentVariable("http_proxy", null);
        server.StopAsync().Wait();
    }

    static string Submit(string email, string password, int highScore)
    {
        // The form submits the HighScore held in PlayerPrefs, so it is seeded here. The $$ raw
        // string interpolates {{highScore}} and keeps the single braces as JSON.
        var form = Start(6, $$"""{"HighScore":{{highScore}}}""");
        form.Run("field 1 " + email);
        form.Run("field 2 " + password);
        form.Run("click SUBMIT");
        // The server's answer is the last label drawn, such as "Successfully Submitted!".
        return GUI.drawn.Last(e => e.kind == "Label").text;
    }

    static void Register(Session form, string name, string email, string password)
    {
        form.Run("click CREATE ACCOUNT");
        form.Run("field 1 " + name);
        form.Run("field 2 " + email);
        form.Run("field 3 " + password);
        form.Run("click REGISTER");
    }

    [Fact]
    public void Register_then_submit_goes_on_to_the_high_scores_which_list_it()
    {
        var form = Start(6, """{"HighScore":1234}""");
        Register(form, "Ann", "ann@example.org", "pw");
        Assert.True(Shows("Registration successful!"));
        form.Run("click Continue");
        form.Run("field 1 ann@example.org");
        form.Run("field 2 pw");
        // A successful submit also calls the ad plugin, which shows up in Run's output.
        Assert.Contains("AndroidPlugIn.ShowFullAD", form.Run("click SUBMIT"));
        Assert.True(Shows("Successfully Submitted!"));
        Assert.Equal(5, Engine.loadedLevel);
        form.Run("frames 2");
        Assert.True(Shows("Ann") && Shows("1234"));
    }

    [Fact]
    public void Submit_answers_login_failure_held_scores_and_updates()
    {
        Register(Start(6), "Bo", "bo@example.org", "secret");
        Assert.Equal("Username or Password incorrect", Submit("bo@example.org", "wrong", 10));
        Assert.Equal("Username or Password incorrect", Submit("nobody@example.org", "secret", 10));
        Assert.Equal("Successfully Submitted!", Submit("bo@example.org", "secret", 10));
        // The same email with the same score 10 is refused, while 11 below counts as an update.
        Assert.Equal("User already submited this high score!", Submit("bo@example.org", "secret", 10));
        Assert.Equal("Successfully Updated!", Submit("bo@example.org", "secret", 11));
    }

    [Fact]
    public void The_forms_ask_for_their_fields_refuse_a_second_registration_and_cancel()
    {
        var form = Start(6);
        form.Run("click SUBMIT");
        Assert.True(Shows("Please Fill Fields"));
        form.Run("click CREATE ACCOUNT");
        form.Run("click REGISTER");
        Assert.True(Shows("Fill form properly"));
        form.Run("click CANCEL");
        Register(form, "Cy", "cy@example.org", "pw");
        form.Run("click Continue");
        Register(form, "Cy", "cy@example.org", "pw");
        Assert.True(Shows("Already Registered!"));
        form.Run("click CANCEL");
        form.Run("click CANCEL");
        // The first cancel leaves registration and the second leaves the form for level 0.
        Assert.Equal(0, Engine.loadedLevel);
    }

    [Fact]
    public void High_scores_show_the_top_five_best_first_and_my_best()
    {
        var scores = new[] { 50, 700, 300, 10, 900, 20 };
        for (int i = 0; i < scores.Length; i++)
        {
            Register(Start(6), "player" + i, $"p{i}@example.org", "pw");
            Submit($"p{i}@example.org", "pw", scores[i]);
        }
        var table = Start(5, """{"HighScore":77}""");
        table.Run("frames 1");
        var rows = GUI.drawn.Where(e => e.text.StartsWith("player")).Select(e => e.text);
        // Sorted best first, the top five are 900, 700, 300, 50 and 20, so player3's 10 drops out
        // as sixth.
        Assert.Equal(new[] { "player4", "player1", "player2", "player0", "player5" }, rows);
        // 77 is the local HighScore, shown as my best.
        Assert.True(Shows("900") && Shows("77") && !Shows("10") && !Shows("Network Error!"));
        table.Run("click Submit");
        Assert.Equal(6, Engine.loadedLevel);
        Start(5).Run("click Back");
        Assert.Equal(0, Engine.loadedLevel);
    }

    [Fact]
    public void High_scores_say_network_error_when_the_server_cannot_be_reached()
    {
        // The test expects requests sent through this proxy address to fail.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:1");
        Start(5).Run("frames 1");
        Assert.True(Shows("Network Error!"));
    }
}
