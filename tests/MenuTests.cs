using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void Job06_GoLoadsThePickedLevelAfterTwoSecondsOfGameTime()
    {
        MenuManager menu = Load<MenuManager>(0);
        menu.L3();
        Engine.Frame();
        menu.GO();
        Engine.Wait(1.9f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Engine.Wait(0.2f);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }
}
