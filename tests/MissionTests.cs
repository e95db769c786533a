using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 15 to 25: the rocket-launcher missions.</summary>
public class MissionTests : Scene
{
    static GameObject Rocket()
    {
        var rocket = EngineLoop.Prefab("rocket");
        rocket.tag = "Rocket";
        rocket.AddComponent<Rigidbody>();
        return rocket;
    }

    [Fact]
    public void Job18_AutoFire()
    {
        PlayerPrefs.SetInt("gunnumber", 2);
        AutoFire auto = null;
        EngineLoop.Load(() =>
        {
            auto = Add<AutoFire>("launcher");
            auto.Gun1 = Off("gun1"); auto.Gun2 = Off("gun2"); auto.Gun3 = Off("gun3"); auto.Gun4 = Off("gun4");
            auto.FirePosGun2 = new[] { Make("muzzleA", auto.Gun2.transform).transform, Make("muzzleB", auto.Gun2.transform).transform };
            auto.FirePosGun3 = new[] { Make("muzzleC", auto.Gun3.transform).transform };
            auto.Rocket = Rocket();
        });
        EngineLoop.Frame();
        Assert.True(auto.Gun2.activeSelf && !auto.Gun1.activeSelf);

        EngineLoop.Run(7.9f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Rocket"));
        EngineLoop.Run(0.2f);
        var volley = GameObject.FindGameObjectsWithTag("Rocket");
        Assert.Equal(2, volley.Length);
        Assert.Equal(1650f * 0.02f, volley[0].GetComponent<Rigidbody>().velocity.z, 3);

        auto.ChangeGuns(3);
        Assert.True(auto.Gun3.activeSelf && !auto.Gun2.activeSelf);
        EngineLoop.Run(10f);
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("Rocket").Length);
        auto.ChangeGuns(5);
        Assert.False(auto.Gun1.activeSelf || auto.Gun2.activeSelf || auto.Gun3.activeSelf || auto.Gun4.activeSelf);
    }
}
