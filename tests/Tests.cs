/*
 * xUnit tests that derive from Level. Each test therefore runs against a newly built scene, since
 * xUnit constructs the class once per test. Each test advances frames, sends the same trigger and
 * collision messages Play uses, and asserts on positions, active flags and component state.
 */
using UnityEngine;
using Xunit;

public class Tests : Level
{
    /// <summary>
    /// Moves c to (x, 0, z), runs one frame and returns x + z, so one number checks motion along
    /// either axis.
    /// </summary>
    static float Step(Component c, float x, float z)
    {
        c.transform.position = new(x, 0, z);
        Engine.Frames(1);
        return c.transform.position.x + c.transform.position.z;
    }

    [Fact]
    public void CameraGlidesToTheRoomEntered()
    {
        // From x 0 the camera reaches 0.5, and after entering the next room it reaches 1.5. Each
        // is 5% of that room's x (10, then 30).
        Assert.Equal(0.5f, Step(Camera.main, 0, 0), 4);
        Assert.Equal(Time.time.ToString("F2"), gameMan.elapsedTime.text);
        // A Ground trigger is sent as well, yet the room index ends at 1 after the single
        // EnterRoom trigger.
        Trigger(gameMan, ground);
        Trigger(gameMan, enterRoom);
        Assert.True(gameMan.currentRoom == 1 && gameMan.rooms[1].activeSelf);
        Assert.Equal(1.5f, Step(Camera.main, 0, 0), 4);
    }

    [Fact]
    public void PlayThroughOpensEveryDoor()
    {
        Play();
        Assert.False(title.door.activeSelf || title.GetComponent<BoxCollider>().enabled || key.door.activeSelf || room8.door.activeSelf || door.porta.activeSelf);
    }

    [Fact]
    public void LanternsBurstUntilTheKeyAppears()
    {
        Trigger(gameMan, enterRoom);
        Hit(lanterns[0], gameMan);
        foreach (var lantern in lanterns)
        {
            Assert.False(key.gameObject.activeSelf);
            Hit(lantern, ground);
            Assert.True(lantern.childObject.GetComponent<Animator>().enabled && !lantern.GetComponent<MeshRenderer>().enabled);
            // 44 frames after the hit the lantern is still in the scene; by 46 frames (0.92 s) it
            // is gone.
            Engine.Frames(44);
            Assert.Contains(lantern.gameObject, Engine.scene);
            Engine.Frames(2);
            Assert.DoesNotContain(lantern.gameObject, Engine.scene);
        }
        Hit(key, ground);
        Assert.True(key.gameObject.activeSelf && key.door.activeSelf && room2.destroyedCount == 3);
    }

    [Fact]
    public void Room8BlackoutOnEntering()
    {
        // Ambient light stays at 1 before each of the first seven room entries; the eighth entry
        // follows the loop.
        for (int i = 1; i < 8; i++)
        {
            Engine.Frames(1);
            Assert.Equal(1, RenderSettings.ambientIntensity);
            Trigger(gameMan, enterRoom);
        }
        Trigger(gameMan, enterRoom);
        // 151 frames (3.02 s) after the last entry it is dark. After 714 more frames (865 in all)
        // the light is back with the door still shut, and one more frame opens it.
        Engine.Frames(151);
        Assert.False(room8.directionalLight.enabled || room8.bgMusic.isPlaying || RenderSettings.ambientIntensity > 0);
        Engine.Frames(714);
        Assert.True(room8.directionalLight.enabled && room8.door.activeSelf);
        Engine.Frames(1);
        Assert.False(room8.door.activeSelf);
    }

    [Fact]
    public void BatGhostAndViewMoveAndTurn()
    {
        // The ghost moves 0.1 toward the middle from either edge, matching the -2 and 2 bounds set
        // in Level. At slider speed 2, one frame moves the view 0.04 left, and from 112.5 it comes
        // out at 0.
        Assert.Equal(-0.1f, Step(bat, 0, 0), 4);
        Assert.Equal(-6.4f, Step(bat, 0, -6.5f), 4);
        Assert.Equal(1.9f, Step(ghost, 2, 0), 4);
        Assert.Equal(-1.95f, Step(ghost, -2.05f, 0), 4);
        scroll.speedSlider.value = 2;
        Assert.Equal(-0.04f, Step(scroll, 0, 0), 4);
        Assert.Equal(0, Step(scroll, 112.5f, 0));
    }
}
