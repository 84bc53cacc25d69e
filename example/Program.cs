/*
 * Builds one scene of the game's objects and wires their fields by hand. It then drives the frame
 * loop through Run, setting input flags and calling trigger methods between runs, and prints what
 * changed. The steps run in order: flashlight pickup and flicker, putting out the generator fire,
 * the door fall, two blood hits, the interact hint, and the credits level.
 */
using System;
using UnityEngine;

GameObject player = new GameObject("Player");
player.tag = "Player";
Collider playerCollider = player.AddComponent<Collider>();

GameObject flashlight = new GameObject("Flashlight");
Light flashlightLight = flashlight.AddComponent<Light>();
flashlightLight.enabled = false;
GotFlashlight got = flashlight.AddComponent<GotFlashlight>();
got.actualLight = flashlightLight;
got.flickerscript = flashlight.AddComponent<flickerscript>();

GameObject pickup = new GameObject("flashlight pickup");
pickup.AddComponent<AudioSource>();
flashlightgrab grab = pickup.AddComponent<flashlightgrab>();
grab.worldModel = new GameObject("flashlight model");
grab.soundTurnOn = new AudioClip { name = "click" };
grab.texthelp = true;
grab.GotLightScript = got;

GameObject noiseZone = new GameObject("pickup noise");
noiseZone.AddComponent<AudioSource>();
flashlightpickupnoise noise = noiseZone.AddComponent<flashlightpickupnoise>();
noise.Sound = new AudioClip { name = "flashlight pickup" };

GameObject generator = new GameObject("generator");
generator.AddComponent<ParticleSystem>();
generatorFire fire = generator.AddComponent<generatorFire>();
new GameObject("GENERATOR").AddComponent<Light>();
new GameObject("extinguisherFoam").AddComponent<AudioSource>();
GameObject fireTrigger = new GameObject("fire trigger");
fireTrigger.tag = "Fire1";
Collider fireCollider = fireTrigger.AddComponent<Collider>();
GameObject extinguisher = new GameObject("extinguisher");
extinguisher.AddComponent<ParticleSystem>();
extinguisher.AddComponent<AudioSource>();
fireExtinguisher spray = extinguisher.AddComponent<fireExtinguisher>();
spray.FoamNoise = new AudioClip { name = "spray" };
spray.FireScript = generator;
spray.firebarrier = new GameObject("fire barrier");
spray.unlocked = true;

GameObject door = new GameObject("door");
door.AddComponent<Animation>();
door.AddComponent<AudioSource>();
doorfall fall = door.AddComponent<doorfall>();
fall.Noise = new AudioClip { name = "door slam" };

GameObject blood = new GameObject("blood overlay");
bloodeffect effect = blood.AddComponent<bloodeffect>();
effect.myGUItexture = blood.AddComponent<GUITexture>();
bloodhelpscript hits = blood.AddComponent<bloodhelpscript>();
hits.bloodeffect = effect;

GameObject interact = new GameObject("interact");
interact.AddComponent<GUIText>();
interact.AddComponent<Renderer>();
guiinteract hint = interact.AddComponent<guiinteract>();
hint.color = new Color { r = 1, g = 0.8f, b = 0, a = 1 };

Run(1);
// Called directly, while the noise zone goes through Engine.Trigger, which reaches only behaviours
// on that object and only through a public method taking a Collider.
grab.OnTriggerEnter(playerCollider);
Engine.Trigger("OnTriggerEnter", noiseZone, playerCollider);
Run(1);
// Engine.Frame clears keyDown at the end of every frame, so this press is seen only by the
// OnTriggerStay call below and by the first frame of the next run.
Input.keyDown = "e";
Engine.Trigger("OnTriggerStay", noiseZone, playerCollider);
Run(2);
Console.WriteLine("flashlight on: " + flashlightLight.enabled);
while (flashlightLight.enabled) Run(0.1f);
Console.WriteLine("flashlight flickers at " + Time.time.ToString("0.0") + " s");

spray.doorjam = false;
Input.mouseDown = true;
Run(0.1f);
// The mouse press in the frame before has turned the spray on and the door is now unjammed, so the
// fire goes out about a second later, which the 1.2 s run covers; the mouse release below turns
// the spray off again.
spray.OnTriggerStay(fireCollider);
Run(1.2f);
Input.mouseUp = true;
Run(0.1f);
Console.WriteLine("generator on fire: " + fire.onfire + ", power: " + spray.powerswitch);

fall.fallplay = true;
Run(1);

hits.firsthit();
Console.WriteLine("blood overlay alpha: " + effect.myGUItexture.color.a.ToString("0.0"));
Run(7);
hits.secondhit();
Console.WriteLine("blood overlay alpha: " + effect.myGUItexture.color.a.ToString("0.0"));
Run(7);
Console.WriteLine("blood overlay alpha after fading: " + effect.myGUItexture.color.a.ToString("0.0"));

hint.guion = true;
Run(0.1f);
Console.WriteLine("interact text shown: " + hint.guiText.enabled);
hint.guion = false;
Run(0.1f);
Console.WriteLine("interact text shown: " + hint.guiText.enabled);

// Marks every object and component destroyed and empties the object list, so only the credits
// object added next takes part in later frames.
Application.LoadLevel(1);
new GameObject("credits").AddComponent<endtext>();
Run(90);
Input.anyKey = true;
Run(0.1f);

// Steps 0.1 s frames, so Run(1) does ten and Run(0.1f) one; the 0.01 margin keeps accumulated
// float error from adding an extra frame.
static void Run (float seconds) {
	for (float t = 0; t < seconds - 0.01f; t += 0.1f) Engine.Frame(0.1f);
}
