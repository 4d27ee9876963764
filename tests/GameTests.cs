using System.Collections;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

public class GameTests
{
    private static Scene Play()
    {
        Host.scene.Clear();
        Input.axes.Clear();
        NetworkServer.Reset();
        GameController.largeSpaceShips.Clear();
        foreach (FieldInfo list in typeof(TemplateManager).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
            ((IList)list.GetValue(null)).Clear();
        var scene = new Scene();
        Host.Frame();
        return scene;
    }

    [Fact]
    public void StartRegistersCameraTemplatesAndShipAndSwitchesTheNetworkOn()
    {
        Scene scene = Play();
        Assert.Same(scene.camera, GameController.mainCamera);
        Assert.Equal("eva0", TemplateManager.getEVA(0).name);
        Assert.Contains(scene.ship, GameController.largeSpaceShips);
        Assert.True(scene.network.activeSelf);
    }

    [Fact]
    public void CharacterWalksTurnedByTheShipFacesItsWayAndTheCameraFollows()
    {
        Scene scene = Play();
        Input.axes["Vertical"] = 1;
        Scene.Frames(3);
        Transform character = scene.character.transform, camera = scene.camera.transform;
        Assert.Equal(-1.5f, character.position.x, 3);
        Assert.Equal(180, character.rotation.eulerAngles.z, 3);
        Assert.Equal((Vector2)character.position, (Vector2)camera.position);
        Assert.Equal(90, camera.rotation.eulerAngles.z, 3);
    }

    [Fact]
    public void CommandModuleTakesOverTurnsAndThrustsTheShipAndGivesBack()
    {
        Scene scene = Play();
        var command = scene.command.GetComponent<CommandController>();
        var walker = scene.character.GetComponent<CharController>();
        scene.character.SendMessage("OnTriggerEnter2D", scene.controller.GetComponent<Collider2D>());
        Host.Frame("e");
        Assert.True(command.enabled);
        Assert.False(walker.enabled);
        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = 1;
        Scene.Frames(3);
        Rigidbody2D ship = scene.collider.GetComponent<Rigidbody2D>();
        Assert.Equal(-3, ship.angularVelocity);
        Assert.Equal(0.3f, ship.velocity.y, 2);
        Assert.Equal(scene.collider.transform.position, scene.internals.transform.position);
        Assert.Equal(scene.collider.transform.rotation, scene.internals.transform.rotation);
        Host.Frame("e");
        Assert.False(command.enabled);
        Assert.True(walker.enabled);
    }

    [Fact]
    public void EDoesNothingWithoutAControllerClose()
    {
        Scene scene = Play();
        var command = scene.command.GetComponent<CommandController>();
        Host.Frame("e");
        scene.character.SendMessage("OnTriggerEnter2D", scene.collider.GetComponent<PolygonCollider2D>());
        Host.Frame("e");
        scene.character.SendMessage("OnTriggerEnter2D", scene.controller.GetComponent<Collider2D>());
        scene.character.SendMessage("OnTriggerExit2D", scene.controller.GetComponent<Collider2D>());
        Host.Frame("e");
        Assert.False(command.enabled);
        Assert.True(scene.character.GetComponent<CharController>().enabled);
    }

    [Fact]
    public void SpaceTakesTheCharacterOutAsAnEVAWithTheShipsVelocity()
    {
        Scene scene = Play();
        scene.collider.GetComponent<Rigidbody2D>().velocity = new Vector2(1, 2);
        var log = new StringWriter();
        System.Console.SetOut(log);
        Host.Frame("space");
        GameObject eva = Scene.FindEVA();
        Assert.Equal(scene.character.transform.position, eva.transform.position);
        Assert.Equal(new Vector2(1, 2), eva.GetComponent<Rigidbody2D>().velocity);
        Assert.DoesNotContain(scene.character, Host.scene);
        Assert.Contains("Kapoue", log.ToString());
    }

    [Fact]
    public void EVAThrustsAwayAndBoardsOnlyInsideTheShip()
    {
        Scene scene = Play();
        Host.Frame("space");
        GameObject eva = Scene.FindEVA();
        Input.axes["Vertical"] = 1;
        Scene.Frames(20);
        Assert.Equal(-1, eva.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.Equal(180, eva.transform.rotation.eulerAngles.z, 3);
        Host.Frame("space");
        Assert.Contains(eva, Host.scene);
        Input.axes["Vertical"] = -1;
        for (int frame = 0; frame < 100 && Host.scene.Contains(eva); frame++)
            Host.Frame("space");
        Assert.DoesNotContain(eva, Host.scene);
        Assert.NotNull(scene.internals.transform.FindChild("Characters/char0"));
    }

    [Fact]
    public void PlayerConnectsIsReadyGetsEVAsAndHasItsMessageRelayed()
    {
        Play();
        var log = new StringWriter();
        System.Console.SetOut(log);
        var player = new NetworkClient();
        player.RegisterHandler(PacketCode.Message, Actions.writeMessage);
        player.Connect("127.0.0.1", 21343);
        Scene.Frames(2);
        Assert.True(NetworkServer.connections[0].isReady);
        Assert.Equal(2, NetworkServer.spawned.Count);
        Assert.DoesNotContain(TemplateManager.getEVA(0), NetworkServer.spawned);
        var request = new RequestMessageBuffer();
        request.message = "Bonjour";
        player.Send(request.getID(), request);
        Assert.Equal(3, log.ToString().Split("Bonjour").Length);
    }
}
