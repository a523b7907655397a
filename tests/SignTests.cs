/*
 * Checks that the sign turns each frame toward the avatar at (2, 0, 2), a yaw of 45 degrees, and
 * adds modifyRotation, giving 55.
 */
using UnityEngine;
using Xunit;

public class SignTests
{
    [Fact]
    public void The_sign_faces_the_avatar_plus_its_offset_on_every_frame()
    {
        GameObject[] scene = Scene.Load();
        Transform sign = Scene.Find(scene, "Sign").transform;

        Assert.Equal("(0.0, 45.0, 0.0)", sign.eulerAngles.ToString());
        sign.GetComponent<LookAtTarget>().modifyRotation = new Vector3(0, 10, 0);
        Scene.Run(scene, "", "", "");
        Assert.Equal("(0.0, 55.0, 0.0)", sign.eulerAngles.ToString());
    }
}
