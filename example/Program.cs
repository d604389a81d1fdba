// The start: does the host's part for one short level, as a scene would hold it, built from the
// real scripts and run through the stand-in's frame loop.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

GameObject player = new GameObject("player") { tag = "Player" };
Collider2D playerCollider = player.AddComponent<Collider2D>();
player.AddComponent<Rigidbody2D>();
Animator playerAnimator = player.AddComponent<Animator>();
PlayerMovement movement = player.AddComponent<PlayerMovement>();
movement.controller = player.AddComponent<CharacterController2D>();
movement.animator = playerAnimator;
movement.runSpeed = 10f;

CameraMovement camera = new GameObject("camera").AddComponent<CameraMovement>();
camera.transform.position = new Vector3(0f, 0f, -10f);
camera.target = player.transform;
camera.smoothing = 0.1f;
camera.minPosition = new Vector2(0f, 0f);
camera.maxPosition = new Vector2(15f, 2f);

GameObject sign = new GameObject("sign");
sign.transform.position = new Vector3(6f, 0f, 0f);
collisionBubble bubble = sign.AddComponent<collisionBubble>();
bubble.animator = new GameObject("bubble").AddComponent<Animator>();

GameObject door = new GameObject("door");
door.transform.position = new Vector3(21f, 0f, 0f);
enterSceneTransition transition = door.AddComponent<enterSceneTransition>();
transition.transitionAnim = new GameObject("fade").AddComponent<Animator>();
transition.sceneNum = 1;

// The host's collision part: each trigger is 2 units wide; the player entering or leaving it
// gets the trigger's message sent.
GameObject[] triggers = { sign, door };
bool[] inside = new bool[triggers.Length];

Input.SetAxis("Horizontal", 1f);
Input.Press("Jump");
for (int frame = 1; frame <= 500 && SceneManager.loadedScene < 0; frame++)
{
    Engine.Step();
    for (int i = 0; i < triggers.Length; i++)
    {
        bool now = Math.Abs(player.transform.position.x - triggers[i].transform.position.x) <= 1f;
        if (now != inside[i])
        {
            inside[i] = now;
            triggers[i].SendMessage(now ? "OnTriggerEnter2D" : "OnTriggerExit2D", playerCollider);
        }
    }
    if (frame % 25 == 0)
    {
        Console.WriteLine($"frame {frame}: player {player.transform.position} moving {playerAnimator.GetBool("moving")}, "
            + $"camera {camera.transform.position}, esci {bubble.animator.GetBool("esci")}");
    }
}
