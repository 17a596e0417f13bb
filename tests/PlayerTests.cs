/*
 * Runs scenes from Scene.Load through frames and checks Player's state. GullWave expects the
 * second prey to start a gull wave that switches the music, hides the prey and ends the game, and
 * EndGullWave to undo it. Shells checks the steps of Repel and that the last shell leaves no
 * active Player.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void GullWave()
    {
        Player player = Scene.Load();
        player.currPreyCount = 1;
        GameObject.Run(1);
        Assert.False(player.gullsActive);
        player.currPreyCount = 2;
        GameObject.Run(1);
        Assert.True(player.gullsActive && player.bgmDark.isPlaying && !player.bgmCalm.isPlaying);
        Assert.False(Object.FindObjectOfType<PreySpawner>().prey[0].activeSelf);
        // At 500 units a second and 1/60 of a second a frame, 100 frames let a gull cover about
        // 833 canvas units.
        GameObject.Run(100);
        Assert.True(player.gameOverPage.activeSelf);
        player.EndGullWave();
        Assert.True(player.bgmCalm.isPlaying && !player.bgmDark.isPlaying);
        Assert.Null(Object.FindObjectOfType<Gull>());
    }

    [Fact]
    public void Shells()
    {
        Player player = Scene.Load();
        player.Repel(new Vector3(1, 0, 0), new Vector3(3, 0, 0), 5).MoveNext();
        // A single MoveNext is expected to move x by 5 times deltaTime, which is one sixtieth of a
        // second at the stub rate.
        Assert.Equal(5 * Time.deltaTime, player.transform.position.x);
        player.Repel(new Vector3(1, 0, 0), new Vector3(9, 0, 0), 5).MoveNext();
        Assert.Equal(5 * Time.deltaTime, player.transform.position.x);
        player.shellNdx = player.maxNumShells - 1;
        GameObject.Run(1);
        Assert.Null(Object.FindObjectOfType<Player>());
    }
}
