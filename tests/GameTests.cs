/*
 * Each test runs Program.Main with "Play" and "1" in front, so the Menu's Play button is pressed
 * and one frame passes before the test's own words. Further words go through Program.Play, and the
 * checks read the state of the bird, pillars, clouds and score. Console output is captured so that
 * lines such as "Beard: sound" can be searched. Scenes, objects, pending invokes and the quit flag
 * live in static state that every run shares.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class GameTests
{
    StringWriter output = new();
    Beard bird;
    Vector2 Speed => bird.GetComponent<Rigidbody2D>().velocity;
    Pilar[] Pilars => Object.FindObjectsOfType<Pilar>();
    object Direction => bird.animator.parameters["Direction"];

    void Play(params string[] words)
    {
        Console.SetOut(output);
        // Quit sets this static flag, and if it stayed true from an earlier test, Main would play
        // no words.
        Application.hasQuit = false;
        Program.Main(["Play", "1", .. words]);
        bird = Object.FindObjectOfType<Beard>();
    }

    static void Run(params string[] words) => words.ToList().ForEach(Program.Play);
    /// <summary>
    /// Clones the inactive pillar template held by Spawn into an active copy at (x, y).
    /// </summary>
    static void Pillar(float x, float y) => Object.Instantiate(Object.FindObjectOfType<Spawn>().spawn, new Vector3(x, y), Quaternion.identity);

    [Fact]
    public void BirdWaitsForSpaceThenJumpsAndFlies()
    {
        Play("50", "H");
        Assert.Equal(new Vector3(), bird.transform.position);
        Run("Space", "Space");
        Assert.InRange(Speed.y, bird.JumpForce, bird.MaxSpeed);
        // 60 frames at 0.02 s each is 1.2 s of game time.
        Run("60", "H");
        Assert.True(!bird.tutorial.activeSelf && Speed.y < 0 && Speed.x == 30 && output.ToString().Contains("Beard: sound"));
    }

    [Fact]
    public void PillarsAndCloudsComeAndGo()
    {
        Play("99");
        var pilar = Assert.Single(Pilars).transform;
        var cloud = Assert.Single(Object.FindObjectsOfType<Cloud>()).transform;
        Pillar(-15, 0);
        Object.Instantiate(Object.FindObjectOfType<CloudSpawner>().Spawner, new Vector3(-15, 0), Quaternion.identity);
        Run("50");
        Assert.True(Object.FindObjectsOfType<Cloud>().Length == 2 && cloud.position is { x: >= -6 and < 7, y: >= 1 and <= 7 });
        Run("50");
        Assert.Single(Pilars);
        Run("50");
        Assert.True(Pilars.Length == 2 && pilar.position.x is > 5.99f and < 6.01f);
    }

    [Fact]
    public void PassingAGapScores()
    {
        Play();
        Pillar(1.5f, 0);
        Run("100");
        Assert.True(Object.FindObjectOfType<Score_text>().Score.text == "Score: 1" && !bird.EE.activeSelf);
        // The static count is set directly so that a single further frame can show EE.
        Score_text.ScoreCount = 21;
        Run("1");
        Assert.True(bird.EE.activeSelf);
    }

    [Fact]
    public void CrashStopsTheGameThenRetryAndMenuShow()
    {
        Play();
        Pillar(3, 5);
        Run("Space", "H", "10");
        Assert.True(Direction is 2 && Assert.Single(Pilars).PilarSpeed == 0);
        Run("90");
        Assert.True(Speed.x == 0 && Pilars.Length == 1 && !bird.button1.activeSelf);
        Run("110");
        Assert.True(bird.button1.activeSelf && bird.button2.activeSelf && Direction is 3 && output.ToString().Contains("Ground: sound"));
        Run("Retry");
        // Looked up again so that the later checks use the bird that exists after Retry.
        bird = Object.FindObjectOfType<Beard>();
        Assert.True(bird.tutorial.activeSelf);
        Pillar(0, -0.8f);
        Run("Space", "105", "Menu", "Quit");
        Assert.True(Direction is 1 && Object.FindObjectOfType<Beard>() == null && Application.hasQuit);
    }
}
