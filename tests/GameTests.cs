/*
 * These tests load the Game scene through Host and run one empty frame so that its components
 * start. Each test then reaches the Spawner and Score directly and drives the rest with typed
 * commands. Those commands pick targets by listing index: Game is 0, the Score, Difficult and
 * Highscore texts are 1 to 3, the Ability button is 4, and spawned enemies follow from 5. Scene
 * contents, coroutines, the clock and Application.quit are static, so they carry over between
 * tests; LoadScene clears only the scene list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    Spawner spawner;
    Score score;
    public GameTests()
    {
        Host.Register();
        SceneManager.LoadScene("Game");
        Host.Run("");
        spawner = MonoBehaviour.FindObjectOfType<Spawner>();
        score = MonoBehaviour.FindObjectOfType<Score>();
    }
    static GameObject[] Enemies()
    {
        // Only active objects tagged Enemy count here; the removed template never does.
        return GameObject.FindGameObjectsWithTag("Enemy");
    }
    [Fact]
    public void MenuPlaysAndExits()
    {
        SceneManager.LoadScene("Menu");
        // On the menu, index 1 is the Play button, and index 2 below is Exit.
        Assert.Contains("Score 0", Host.Run("press 1"));
        SceneManager.LoadScene("Menu");
        Host.Run("press 2");
        Assert.True(Application.quit);
    }
    [Fact]
    public void DifficultyRisesTenTimesASecond()
    {
        Assert.Contains("Difficult 11", Host.Run("wait 1"));
    }
    [Fact]
    public void WavesComeEveryCreateSecAtSpawnPoints()
    {
        Host.Run("wait 11");
        Assert.All(Enemies(), e => Assert.Contains(spawner.spawnPoints, p => p.position.Equals(e.transform.position)));
        Host.Run("wait 10");
        Assert.Equal(20, Enemies().Length);
    }
    [Fact]
    public void EnemyTakesItsSpawnDifficultyInClicks()
    {
        spawner.SpawnEnemies();
        Host.Run("wait 1");
        Host.Run("click 6");
        Host.Run("click 7");
        Assert.Contains("Score 1", Host.Run("click 7"));
        Assert.Equal(9, Enemies().Length);
    }
    [Fact]
    public void AbilitySpendsFivePointsToClearEnemies()
    {
        spawner.SpawnEnemies();
        score.score = 4;
        Host.Run("press 4");
        Assert.Equal(10, Enemies().Length);
        score.score = 5;
        Assert.Contains("Score 0", Host.Run("press 4"));
        Assert.Empty(Enemies());
    }
    [Fact]
    public void LoseScreenShowsAtTenEnemies()
    {
        spawner.amountEnemies = 9;
        spawner.SpawnEnemies();
        Assert.DoesNotContain("You lose", Host.Run(""));
        spawner.amountEnemies = 1;
        spawner.SpawnEnemies();
        Assert.Contains("You lose", Host.Run(""));
    }
    [Fact]
    public void HighscoreKeepsTheBest()
    {
        int best = PlayerPrefs.GetInt("highcore") + 5;
        score.score = best;
        Host.Run("");
        Host.Run("press 4");
        // The trailing newline makes the match end at the number, so a longer value that starts
        // with the same digits cannot pass.
        Assert.Contains("Highscore " + best + "\n", Host.Run(""));
    }
}
