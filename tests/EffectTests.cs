using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectTests
{
    [Fact]
    public void EffectsTintColourSwapFallChaseAndFollowThePointer()
    {
        var scene = new FieldScene();
        RingLerp hover = FieldScene.Make<RingLerp>("Segment hover");
        (hover.segment, hover.segmentB) = (FieldScene.Make<Image>("Segment"), FieldScene.Make<Image>("Segment B"));
        hover.segment.color = Color.red;
        SpriteRenderer random = FieldScene.Make<SpriteRenderer>("Random colour");
        random.gameObject.AddComponent<RandomColor>();
        SwapAnimations swap = FieldScene.Make<SwapAnimations>("Swap");
        swap.animations = new[] { new GameObject("Idle 1"), new GameObject("Idle 2"), new GameObject("Idle 3") };
        foreach (GameObject animation in swap.animations) animation.SetActive(false);
        FallSlowly fall = FieldScene.Make<FallSlowly>("Leaf");
        CatchUp chase = FieldScene.Make<CatchUp>("Shadow");
        MeshRenderer mesh = FieldScene.Make<MeshRenderer>("Sign");
        mesh.material.color = Color.blue;
        mesh.gameObject.AddComponent<HoverAction.OnMouseOverColor>();
        Host.Step();

        Assert.NotEqual(Color.white, random.color);
        hover.HoverOn();
        Assert.Equal(Color.Lerp(Color.white, Color.red, 0.3f), hover.segmentB.color);
        hover.HoverGone();
        Assert.Equal(Color.red, hover.segmentB.color);
        mesh.gameObject.SendMessage("OnMouseOver");
        Assert.Equal(Color.red, mesh.material.color);
        mesh.gameObject.SendMessage("OnMouseExit");
        Assert.Equal(Color.blue, mesh.material.color);

        bool swapped = false;
        for (int i = 0; i < 1800; i++, Host.Step())
        {
            Assert.True(swap.animations.Count(a => a.activeSelf) <= 1);
            swapped |= !swap.animations[0].activeSelf;
        }
        Assert.True(swapped);
        Assert.True(fall.transform.position.y < -1f && chase.transform.position.x < -1f);
        fall.gameObject.SendMessage("OnTriggerEnter");
        chase.gameObject.SendMessage("OnTriggerEnter");
        Vector3 fallen = fall.transform.position, chased = chase.transform.position;
        Host.Step();
        Assert.Equal((fallen, chased), (fall.transform.position, chase.transform.position));

        Input.mousePosition = new Vector3(Screen.width, Screen.height);
        Host.Run(1f);
        Transform cam = scene.mainCamera.transform;
        Assert.True(cam.position.x > 0.2f && cam.position.y > 0.2f);
        scene.mainCamera.GetComponent<MouseCam>().enabled = false;
        Vector3 held = cam.position;
        Input.mousePosition = new Vector3(0f, 0f);
        Host.Run(1f);
        Assert.Equal(held, cam.position);
    }
}
