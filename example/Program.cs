// The start: one battle of CH2-a played through the game's own classes, the host's part done here.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

FieldScene scene = new FieldScene();
Host.Step();
Console.WriteLine($"Scene {UnityEngine.SceneManagement.SceneManager.GetActiveScene().name}; health {scene.Health}; field theme playing: {scene.fieldTheme.isPlaying}");

// The player holds the pointer on the right half of the screen and walks into the enemy trigger.
Input.mousePosition = new Vector3(Screen.width * 0.9f, Screen.height / 2f);
// CharaController moves only while buttonHeld is set; the pointer at x = 0.9 × 1920 = 1728 lies
// right of 960, so the direction is +1.
Input.buttonHeld = true;
while (scene.player.transform.position.x < scene.spawn.transform.position.x) Host.Step();
Input.buttonHeld = false;
Console.WriteLine($"Tae walked to x = {scene.player.transform.position.x:F2}");
// The stub colliders have no bounds, so walking in triggers nothing by itself; Touch sends
// OnTriggerEnter2D both ways by hand.
FieldScene.Touch(scene.player, scene.spawn.gameObject);
Host.Step();
Console.WriteLine($"Enemy: {scene.enemyName.text}; protect ring shown: {scene.ring.activeSelf}; Tae can move: {scene.chara.canControl}");
Console.WriteLine($"Battle theme playing: {scene.battleTheme.isPlaying}; field theme playing: {scene.fieldTheme.isPlaying}");

HashSet<GameObject> seen = new HashSet<GameObject>();
GameObject waiting = null;
bool wrongDone = false;
// Stops once no active object is tagged Enemy, or after 6000 frames at most.
for (int frame = 0; frame < 6000 && GameObject.FindWithTag("Enemy") != null; frame++)
{
    Host.Step();
    // seen.Add is true only the first time a circle shows up, so each circle is listed once.
    GameObject[] circles = UnityEngine.Object.FindObjectsOfType<OnDestroyHealth>().Select(c => c.gameObject).Where(seen.Add).ToArray();
    if (circles.Length > 0)
    {
        Console.WriteLine($"Round: circles {string.Join(", ", circles.Select(FieldScene.Colour))}; health {scene.Health}");
    }
    if (frame % 6 != 0) continue;
    GameObject active = GameObject.FindWithTag("ActiveHealth");
    // A circle is pressed only when it was also the ActiveHealth at the previous sixth-frame
    // check; a new or missing one just becomes the one waited on.
    if (active == null || active != waiting)
    {
        waiting = active;
        continue;
    }
    NormalEnemy enemy = GameObject.FindWithTag("Enemy").GetComponent<NormalEnemy>();
    // The first press uses the circle's own colour and later ones use the segment Circles pairs
    // with it, so a Red circle gets "Red" first and "Cyan" after.
    string colour = FieldScene.Colour(active), segment = wrongDone ? FieldScene.Segment(active) : colour;
    int before = scene.self.healthRed + scene.self.healthGreen + scene.self.healthBlue;
    scene.Press(segment);
    Host.Step();
    // A drop in the summed health marks the press as wrong.
    int after = scene.self.healthRed + scene.self.healthGreen + scene.self.healthBlue;
    Console.WriteLine($"Pressed {segment} on the {colour} circle: " +
        (after < before ? $"wrong, Tae loses one health (red {scene.self.healthRed}, green {scene.self.healthGreen}, blue {scene.self.healthBlue})"
                        : $"hit, enemy health {enemy.trueHealth}"));
    wrongDone = true;
}

Console.WriteLine($"Battle over: enemy gone: {GameObject.FindWithTag("Enemy") == null}; name \"{scene.enemyName.text}\"; protect ring shown: {scene.ring.activeSelf}; Tae can move: {scene.chara.canControl}");
Host.Run(0.5f);
Console.WriteLine($"Health {scene.Health}; field theme playing: {scene.fieldTheme.isPlaying}; battle theme playing: {scene.battleTheme.isPlaying}");
