/*
 * Drives the level's part scripts through the Level host, one scenario per test: limbs attach only
 * at their own socket, the head sets the monster on the player, the heart calls it off and later
 * changes scene, the kill box returns parts, and Restart loads the end scene. xUnit builds a new
 * LevelTests, and so a new Level, for each test, but SceneManager.scene is static and carries over
 * between tests.
 */
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests
{
    readonly Level level = new();

    [Fact]
    public void LimbsAttachAtTheirOwnSocketOnly()
    {
        level.Touch(0, "ArmRTrigger");
        Assert.True(level.items[0] && !level.items[1].activeSelf);
        for (int i = 0; i < 4; i++)
        {
            level.Touch(i, Level.triggers[i]);
            Assert.True(level.ani.GetBool(Level.bools[i]) && level.pieces[i].activeSelf && !level.items[i] && level.items[i + 1].activeSelf);
        }
    }

    [Fact]
    public void HeadSetsTheMonsterOnThePlayer()
    {
        level.player.transform.position = new Vector3(1, 0, 2);
        level.Touch(4, "HeadTrigger");
        level.monster.SendMessage("Update");
        Assert.Equal(level.player.transform.position, level.follow.follow.destination);
        Assert.True(!level.music.isPlaying && level.scream.isPlaying && level.ani.GetBool("Head"));
    }

    [Fact]
    public void HeartCallsTheMonsterOffThenLoadsScne2()
    {
        level.Touch(4, "HeadTrigger");
        level.Touch(5, "HeartTrigger");
        Assert.True(!level.follow.enabled && level.music.isPlaying && !level.scream.isPlaying && SceneManager.scene != "scne2");
        // The scene change arrives later through Invoke, so the test polls for up to five seconds
        // rather than checking once.
        Assert.True(SpinWait.SpinUntil(() => SceneManager.scene == "scne2", 5000));
    }

    [Fact]
    public void KillBoxSendsPartsBackToTheRespawnPoint()
    {
        for (int i = 0; i < 6; i++)
        {
            level.Touch(i, "KillBox");
            Assert.Equal(level.respawn.transform.position, level.items[i].transform.position);
        }
    }

    [Fact]
    public void RestartLoadsTheEndScene()
    {
        new GameObject().AddComponent<Restart>().Done();
        Assert.Equal("scne2 1", SceneManager.scene);
    }
}
